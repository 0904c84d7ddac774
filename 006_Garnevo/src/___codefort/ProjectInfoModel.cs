/*
 * Project information model serialized under the node name "ProjectInfo" and also under the
 * "LocalSettingsConfig" configuration. The static constructor takes the default name for dEi from
 * the translated BlankProjectName. Construction goes through the private name constructor, which
 * sets both Guid fields to Guid.Empty, stores the name in base.dEl and creates each sub-object
 * with this model as owner.
 */
using System;

namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "ProjectInfo"), Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "ProjectInfo", ConfigurationName="LocalSettingsConfig")]
    internal partial class ProjectInfoModel : EditionBase
    {
        static ProjectInfoModel()
        {
            dEi = Garnevo.Publisher2.Translations.Projects.ProjectBase.Info.ProjectInfo.BlankProjectName;
        }
        /// <summary>
        /// Marked obsolete with error set to true, so direct calls fail to compile while
        /// reflection-based serialization can still call it; it passes an empty name.
        /// </summary>
        [Obsolete("Do not use this constructor directly, it is only for serialization purposes.", true)]
        public ProjectInfoModel()
            : this(string.Empty)
        {
        }
        private ProjectInfoModel(string name)
        {
            bf = mjg;
            dEk = System.Guid.Empty;
            eBmp = System.Guid.Empty;
            base.dEl = name;
            // Built from dFx before the owner-linked parts that follow.
            dqF = new aco(dFx);
            cQS = EncodingCatalog.ejy(this);
            dFJ = PublicationInfo.kge(this);
            dFI = vy.jyx(this);
            dpv = FtpInfo.gvd(this);
            dFv = PublicationInfoData.osm(this);
        }
    }
}
