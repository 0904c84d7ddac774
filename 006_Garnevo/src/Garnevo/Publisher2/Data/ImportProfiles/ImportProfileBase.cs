/*
 * Describes an import profile that is read from and written to an XML tree through reflection
 * attributes: each SerializeNodeField property maps to a named node field, and Substrate is
 * written as a child tree node. Subclasses add their own fields, set the megapixel limits through
 * the protected setters and supply Clone. IsSameProfile compares content hashes, so two separate
 * objects holding the same values count as the same profile.
 */
using System;
using Garnevo.Utilities.Cryptography;
using ___codefort;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using SerializeNodeFieldAttribute
    = Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.
        SerializeNodeFieldAttribute;
using SerializeTreeNodeAttribute
    = Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.
        SerializeTreeNodeAttribute;
namespace Garnevo.Publisher2.Data.ImportProfiles {
    [SerializeTreeNode(
             TreeNodeName     = "ImportProfile" ,
             TypeFieldName    = "Type" ,
             NodeDescriptorType = typeof (ImportProfileDescriptor))]
    internal abstract class ImportProfileBase
        : FilterBase {
             /// <summary>
             /// Only subclasses can set IsPrebuild. Unlike the properties below, it carries no
             /// SerializeNodeField attribute.
             /// </summary>
             private bool ___isPrebuild;
 public bool IsPrebuild { get { return ___isPrebuild; } protected set { ___isPrebuild = value; } }
              private string ___id;
  /// <summary>
  /// Id is written as the "Id" node field. ImportProfile2.Clone does not copy it and gives each
  /// copy a newly generated one.
  /// </summary>
  [SerializeNodeField( 
            NodeFieldName = "Id")] public string Id { get { return ___id; } set { ___id = value; } }
private bool ___isCondition ; [SerializeNodeField(NodeFieldName="CreateMobileAndSEO" )]public bool CreateMobileAndSEO{
get{return ___isCondition ;}set{___isCondition =value;}}private bool ___isBoolean ;[SerializeNodeField(NodeFieldName="DetectWidePages")]public bool DetectWidePages {get{return ___isBoolean ;}set{___isBoolean =value;}}
private bool ___optimizePng ;[SerializeNodeField(NodeFieldName="OptimizePNG")]public bool OptimizePng{get{return ___optimizePng ;}set{___optimizePng =value;}}
private string __Description;[SerializeNodeField(NodeFieldName="Description")]public string Description{get{return __Description;}set{__Description=value;}}
private string __Name ;[SerializeNodeField(NodeFieldName="Name")]public string Name{get{return __Name;}set{__Name=value;}}
/// <summary>
/// All five megapixel limits have protected setters, so outside code can only read them. Subclasses
/// such as ImportProfile2 set them, for instance when copying values in Clone.
/// </summary>
private int __NormalMegapixels ;[SerializeNodeField(NodeFieldName="NormalMPx")]public int NormalMegapixels{get{return __NormalMegapixels ;}protected set{__NormalMegapixels =value;}}
private int __ZoomMegapixels ;[SerializeNodeField(NodeFieldName="ZoomMPx")]public int ZoomMegapixels{get{return __ZoomMegapixels ;}protected set{__ZoomMegapixels =value;}}
private int __SubstrateMegapixels ;[SerializeNodeField(NodeFieldName="SubstrateMPx")]public int SubstrateMegapixels{get{return __SubstrateMegapixels ;}protected set{__SubstrateMegapixels =value;}}
private int __MobileNormalMegapixels;[SerializeNodeField(NodeFieldName="MobileNormalMPx")]public int MobileNormalMegapixels{get{return __MobileNormalMegapixels;}protected set{__MobileNormalMegapixels=value;}}
private int __MobileZoomMegapixels;[SerializeNodeField(NodeFieldName="MobileZoomMPx")]public int MobileZoomMegapixels{get{return __MobileZoomMegapixels;}protected set{__MobileZoomMegapixels=value;}}
/// <summary>
/// IsReadOnly and LastUsed are serialized like the other fields, but ImportProfile2.Clone leaves
/// them at their default values on the copy.
/// </summary>
private bool __IsReadOnly ;[SerializeNodeField(NodeFieldName="IsReadOnly") ]public bool IsReadOnly{get{return __IsReadOnly ;}set{__IsReadOnly =value;}}
private DateTime __LastUsed;[SerializeNodeField(NodeFieldName="LastUsed") ]public DateTime LastUsed{get{return __LastUsed;}set{__LastUsed=value;}}
/// <summary>
/// The protected constructor creates this object, so a subclass can write its members right after
/// construction without a null check. The public setter still allows the whole object to be
/// replaced.
/// </summary>
private SubstrateSettings __Substrate;  [SerializeChildTreeNode]
 public SubstrateSettings Substrate
 { get { return __Substrate; } set { __Substrate = value; } } public virtual ProfileKind ProfileKind {
            // This returns Unknown unless a subclass overrides it. ImportProfile2 does not
            // override it, so its instances report Unknown.
            get {
                return ProfileKind .Unknown ;
            }
        }protected ImportProfileBase() {Substrate=new SubstrateSettings();}protected override bool IsAvailable {get {return true ;}}

        /// <summary>
        /// A null argument gives false, and the same instance gives true without computing any
        /// hash. Any other pair is the same profile when both GetContentHash strings are equal, and
        /// the == on strings compares their characters, not their references.
        /// </summary>
        public bool IsSameProfile(ImportProfileBase profile) {
            if(ReferenceEquals (null ,profile))return false;
            if(ReferenceEquals (this ,profile)) return true ;
                return GetContentHash () 
                    == profile.GetContentHash ();}

        // The hash of the profile's content, which IsSameProfile compares.
        internal string GetContentHash() { return ContentHash.Of(this); }

        // Each kind of profile makes its own copy.
        public abstract ImportProfileBase Clone();
    }
}
