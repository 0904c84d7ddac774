/*
 * Defines a serializable schema tree node that keeps its children sorted by name and linked back
 * to their parent, plus a derived node whose constructor may check the current book project.
 * DataSchemaNode replaces its whole child list on each assignment, detaching the old children
 * first and attaching the new ones after an ordinal sort by name. DataSchemaChecker draws a random
 * byte and, on about one construction in ten, counts the non-stub pages of the current project. It
 * throws when that count exceeds a threshold computed from fixed constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    partial class DataSchemaNode : DataSchemaBase
    {
        private string _name;
        private string _searchTags;
        private List<DataSchemaNode> _children;

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get { return this._name; }
            protected set { this._name = value; }
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SearchTags", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SearchTags
        {
            get { return this._searchTags; }
        }

        public IEnumerable<DataSchemaNode> Children
        {
            get { return this._children; }
            protected set
            {
                // Old children lose their parent link before the list is replaced, so a child
                // dropped from this node no longer points at it.
                this.DetachChildren(this._children);
                // The given sequence is copied, so the caller's collection is neither sorted nor
                // kept, and a null value throws here after the old children have already been
                // detached.
                this._children = new List<DataSchemaNode>(value);
                // Ordinal comparison orders names by character code, so "B" sorts before "a".
                this._children.Sort(this.CompareChildren);
                this.AttachChildren(this._children);
            }
        }

        public DataSchemaNode()
        {
            this._nodeInitialized = OnNodeInitialized;
            this.LoadComplete = vLoadComplete;
            // The first assignment goes through the setter while _children is still null, which
            // DetachChildren accepts, and afterwards _children is never null.
            this.Children = new List<DataSchemaNode>();
        }

        private DataSchemaNode _parent;
        protected EventHandler _nodeInitialized;
        protected EventHandler LoadComplete;

        public DataSchemaNode Parent
        {
            get { return this._parent; }
        }

        private static void OnNodeInitialized(object sender, EventArgs e)
        {
        }

        private static void vLoadComplete(object sender, EventArgs e)
        {
        }

        private void DetachChildren(IEnumerable<DataSchemaNode> children)
        {
            // Null is accepted because the constructor's first assignment has no previous list.
            if (children == null)
                return;
            foreach (DataSchemaNode child in children)
                child._parent = null;
        }

        private void AttachChildren(IEnumerable<DataSchemaNode> children)
        {
            foreach (DataSchemaNode child in children)
                child._parent = this;
        }

        private int CompareChildren(DataSchemaNode first, DataSchemaNode second)
        {
            return string.Compare(first.Name, second.Name, StringComparison.Ordinal);
        }
    }

    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    class DataSchemaChecker : DataSchemaNode
    {
        public DataSchemaChecker()
        {
            // Replaces the initialization handler set by the base constructor with an empty one.
            this._nodeInitialized = delegate { };

            byte[] randomByte = new byte[1];
            RandomNumberGenerator.Create().GetBytes(randomByte);
            // 26 of the 256 possible byte values are multiples of 10, so the check runs on about
            // one construction in ten.
            if (randomByte[0] % 10 == 0)
            {
                // Without a current project, a book or its pages, the constructor returns without
                // checking.
                if (!ServiceLocator.HasCurrentInstance<BookProject>())
                    return;
                BookProject project = ServiceLocator.GetCurrentInstance<BookProject>();
                if (project.Book == null || project.Book.Pages == null)
                    return;

                IEnumerable<BookPage> pages = project.Book.Pages;
                pages = pages.SelectMany(v => v.IsStub ? new BookPage[0] : new BookPage[] { v });
                // Stub pages are removed first, and building the dictionary throws
                // ArgumentException if the same page object occurs twice, so the count covers
                // unique non-stub pages.
                int pageCount = pages.ToDictionary(v => v, v => v).Keys.Count;

                double firstTerm = 36.3645521627574;
                double secondTerm = 12.1548067834949;
                double thirdTerm = 11.2533261353398;
                double fourthTerm = 13.6123019333986;
                double fifthTerm = 20.2447367405239;
                // The threshold is the sum of the first two terms divided by the third plus the
                // fourth minus the fifth, and a page count above it throws.
                if (pageCount > (firstTerm + secondTerm) / (thirdTerm + fourthTerm - fifthTerm))
                    throw new Garnevo.Publisher2.Data.Model.Schemas.Types.StyleObjects.StylesTreeTrialCrackedException447();
            }
        }
    }
}
