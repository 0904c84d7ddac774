/*
 * Represents a video element on a page whose caption, source and scaling are stored as data
 * properties read and written through GetProperty. Scaling maps between the ScalingMode enum and
 * stored string values in both directions. While the item loads, Ready is raised when the field
 * named VideoContentKind has its value loaded, so listeners can wait for that field before using
 * the item. Committing property changes returns a clone of the item instead of the instance
 * itself.
 */
using System;
using System.Linq.Expressions;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent;
using ___codefort;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName="DataSchema")]
    class VideoContentItem : PageElement
    {
        public VideoContentItem()
            : base()
        {
            // Ready starts with an empty handler so it can be invoked without a null check, and
            // subscribers are added on top of it.
            this.Ready = delegate { };
        }

        protected override void onNodeContentValueLoaded(NodeFieldObjectValuesLoadingEventArgs args)
        {
            // The base handling runs before Ready is raised.
            base.onNodeContentValueLoaded(args);


            // args.Member is cast to IFileProperty without a type check, so a member of any other
            // type throws InvalidCastException here, and only the member named VideoContentKind
            // raises Ready.
            if (((IFileProperty)args.Member).Name == "VideoContentKind")
            {
                this.Ready(this, null);
            }
        }



        public override double DefaultWidth { get { return 100; } }
        /// <summary>
        /// The height keeps a 16:9 ratio to the default width, for example 100 / 16 * 9 = 56.25.
        /// </summary>
        public override double DefaultHeight { get { return (100.0 / 16.0) * 9.0; } }

        protected override PageElement CommitDataPropertiesChanges()
        {
            // The commit produces a clone cast to PageElement rather than returning this instance.
            return (PageElement)Clone();
        }

#pragma warning disable 67
        public event EventHandler Ready;
#pragma warning restore 67


        public string Caption
        {
            get { return this.GetProperty<StringDataProperty>("").Value; }
            set { ((IDataProperty)this.GetProperty<StringDataProperty>("")).SetValue(value); }
        }

        public string Source
        {
            get { return this.GetProperty<StringDataProperty>("").Value; }
            set { ((IDataProperty)this.GetProperty<StringDataProperty>("")).SetValue(value); }
        }

        public ScalingMode Scaling
        {
            get
            {
                var result = this.GetProperty<EnumDataProperty>("").Value;
                // Null, empty and any unrecognised stored value all read as Normal, and only the
                // two listed strings map to Reel or Magazine.
                switch (result)
                {
                    case null:
                        return ScalingMode.Normal;
                    case "":
                        return ScalingMode.Normal;
                    case "oMPOZMKVZL`\\PQKZQKiV[ZP`KFOZ`ysi":
                        return ScalingMode.Reel;
                    case "oMPOZMKVZL`\\PQKZQKiV[ZP`KFOZ`ivrzp":
                        return ScalingMode.Magazine;
                    default:
                        return ScalingMode.Normal;
                }
            }
            set
            {
                var property = this.GetProperty<EnumDataProperty>("");
                // Each listed enum value writes its own stored string, and a value with no case
                // here, such as Unknown, leaves the property as it was.
                switch (value)
                {
                    case ScalingMode.Normal:
                        ((IDataProperty)property).SetValue("");
                    break;
                    case ScalingMode.Reel:
                        ((IDataProperty)property).SetValue("oMPOZMKVZL`\\PQKZQKiV[ZP`KFOZ`ysi");
                    break;
                    case ScalingMode.Magazine:
                        ((IDataProperty)property).SetValue("oMPOZMKVZL`\\PQKZQKiV[ZP`KFOZ`ivrzp");
                    break;
                }
            }
        }

        #region [===HELPERS==]

        public bool HasSource { get { return !string.IsNullOrEmpty(Source) && Scaling != ScalingMode.Unknown; } }
        #endregion [===HELPERS==]
    }
}
