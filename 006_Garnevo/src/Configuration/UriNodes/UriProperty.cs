/*
 * Specialises the typed property for Uri values: it exports the Uri as is and imports it without
 * type conversion. Its default comes from the property name rather than from the value passed in.
 * For the coop-info QR code name, the default depends on the running software type, so it can
 * differ between installations, while every other name gets null.
 */
using Garnevo.Publication.DAL.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Configuration.Nodes;
using Filters;
using Runtime2;

namespace Configuration.UriNodes
{
    using EUriNames = IMetadataDataModel.EUriNames;

    internal partial class UriProperty : NodeProperty<Uri>
    {
        private static readonly IEnumerable<string> SupportedNames = new[] { Bootstrapper.GetResource(104906) };

        public UriProperty(string name) : base(name)
        {
        }

        /// <summary>
        /// Use with caution, this constructor is only for serialization.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public UriProperty()
        {
        }

        public virtual IEnumerable<string> GetSupportedNames()
        {
            return SupportedNames;
        }

        public override PropertyBase ExportValue() => new PropertyBase(Name, Value, ValueType);

        public override void ImportValue(PropertyBase storage)
        {
            // A plain cast, so the stored value must already be a Uri or null.
            Value = (Uri) storage.Value;
        }

        protected override Uri prepareDefaultValue(Uri raw)
        {
            // The raw argument is ignored, and the result depends only on Name and the software
            // type.
            switch (Name)
            {
                case nameof(EUriNames.QrCode_CoopInfo):
                    SoftwareTypes? id = ApplicationNames.VersionType.GetTypeNodeId();
                    // When no software type is known, the same address as for the first listed
                    // type is used.
                    if (id.HasValue)
                    {
                        switch (id.Value)
                        {
                            case SoftwareTypes.CoopCuba:
                                return new Uri(
                                    @"http://www.partner.example/index.php?att=prog&pays=cub_gs&smenu=coop_cuba");
                            case SoftwareTypes.CoopPm:
                                return new Uri(@"http://www.partner.example/index.php?att=prog&pays=mal&smenu=coop_mal");
                            // Any other software type makes setting the default for this name
                            // throw.
                            default: throw new Exception(
                                    "Unhandled application name in MoUriProperty.prepareDefaultValue called from ElteBexMetaDataInfo.coreFunc");
                        }
                    }
                    else
                    {
                        return new Uri(@"http://www.partner.example/index.php?att=prog&pays=cub_gs&smenu=coop_cuba");
                    }
                default: return null;
            }
        }

    }
}
