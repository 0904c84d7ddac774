/*
 * Uses serialization attributes to map font descriptions and text items onto XML. Each FontInfo
 * node carries a name, size, unit height, bold and italic flags, color, family and styles, and a
 * FontsStorage node gathers them into a list. The classes hold no logic: each property is bound to
 * a node field by its attribute.
 */
using System;
using System.Drawing;
using System.Xml;
using log4net;
using App.Sharing;
using Garnevo.Publisher2.DAL.Xml.Text;
using JetBrains.Annotations;
using Resolution.TypeNames;
using Garnevo.Shared.Domain.DAL.Text;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.DAL.Xml.Text
{
    /// <summary>
    /// Name through Color have private setters and no code in the class sets them, so reflection is
    /// the only way they get values.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FontInfo")]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    internal class XmlFontInfo
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Size")]
        public decimal Size { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UnitHeight")]
        public decimal UnitHeight { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsBold")]
        public bool IsBold { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsItalic")]
        public bool IsItalic { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Color")]
        public Color Color { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Family")]
        public int Family { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Styles")]
        public string Styles { get; set; }
    }

    /// <summary>
    /// Fonts is likewise privately settable and never assigned here, so it is filled only through
    /// reflection.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FontsStorage" )]
    internal class XmlFontInfoRoot
    {
        /// <summary>
        /// список шрифтов
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNodeList]
        public System.Collections.Generic.List<XmlFontInfo> Fonts { get; private set; }


    }

    /// <summary>
    /// The Type field and TypeNameResolver are declared once here, so each derived item uses the
    /// TextItem node name.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TextItem", TypeFieldName = "Type", NodeDescriptorType = typeof(TypeNameResolver))]
    internal abstract class XmlTextItemBase
    {
        /// <summary>
        /// Matches the TreeNodeName given in the attribute, so changing one means changing the
        /// other.
        /// </summary>
        protected const string COMMON_NODE_NAME = "TextItem";
    }
}
