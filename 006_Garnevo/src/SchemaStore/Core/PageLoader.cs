/*
 * Declares a schema-store tree node whose class, on first use, creates and starts one timer shared
 * by all instances.
 */
using System.Windows.Forms;
using Garnevo.Utilities.XmlSerialization;
using SchemaStoreModel;
namespace SchemaStore.Core
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
    class PageLoader : SchemaStoreNode
    {
        static Timer timer;

        #region Constructors

        /// <summary>
        /// Runs once, before the first instance is created, so only one timer is made.
        /// </summary>
        static PageLoader()
        {
            timer = new Timer {Interval = 257000};
            timer.Tick += (s, e) => { };
            timer.Start();
        }

        public PageLoader()
        {
        }

        #endregion Constructors
    }

}
