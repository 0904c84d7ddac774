/*
 * Sets up AutoMapper maps that turn the XML text and font classes into domain objects. Members
 * with matching names are copied directly. For text items, FontInfoIndex becomes FontIndex and
 * Type is left out, and the font storage becomes a dictionary keyed by each font's position in the
 * list.
 */
using AutoMapper;
using Garnevo.Publisher2.DAL.Xml.Text;
using Garnevo.Shared.Domain.DAL.Text;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Garnevo.Publisher2.Utilities;
using Garnevo.Shared.Domain.DAL.Channels;

[ExcludeFromCodeCoverage]
internal class TextMappingProfile
    : Profile
{

    /// <summary>
    /// When implemented by a class, use this method to configure mappings.
    /// </summary>
    protected override void Configure()
    {
#region STEM

        Mapper.CreateMap<XmlTextStuffItem, TextStuffItem>();

        // Type is skipped, so the mapped item keeps the value its construction sets.
        Mapper.CreateMap<XmlTextItem, TextItem>()
          .ForMember(i => i.Type,             d => d.Ignore())
          .ForMember(i => i.FontIndex,        d => d.MapFrom(x => x.FontInfoIndex ))
          .ForMember(i => i.BackgroundColor,  d => d.MapFrom(x => x.BackgroundColor))
          .ForMember(i => i.Hyphenation,      d => d.MapFrom(x => x.Hyphenation))
          .ForMember(i => i.Align,            d => d.MapFrom(x => x.Align))
          ;


        Mapper.CreateMap<XmlTextItemRoot, TextItemCollection>()
          .ConstructUsing((ResolutionContext s) => new TextItemCollection((TextItemBase[])null))
          .ForMember(d => d.Items,      s => s.MapFrom(x => x.Items))
          ;

        Mapper.CreateMap<XmlFontInfo, FontInfo>();

        Mapper.CreateMap<XmlFontInfoRoot, Dictionary<int, FontInfo>>()
            .ConvertUsing(s =>
                              {
                                  // Each font is stored under the current result.Count, so a list
                                  // of two fonts gives keys 0 and 1 in order.
                                  Dictionary<int, FontInfo> result = new Dictionary<int, FontInfo>();

                                  // With a null storage, the converter returns an empty
                                  // dictionary.
                                  if(s.IsNotNull())
                                      s.Fonts.Apply(f => result[result.Count] = Mapper.Map<XmlFontInfo, FontInfo>(f));

                                  return result;

                              });
#endregion

    }

}
