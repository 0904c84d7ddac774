/*
 * Keeps an in-memory list of schema elements and a dirty flag. Load resolves a type name and asks
 * a caller-supplied creator for one item. Save writes the items as a binary tree package to a
 * temporary file and then processes that file into the target path. Only items passed to AddItems,
 * or to ReplaceItems with attach set, have their PropertyChanged events subscribed; these set the
 * dirty flag, and a successful Save clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Garnevo;
using Garnevo.Utilities.XmlSerialization;

namespace ContentDocuments
{
    internal class ContentDocument
    {
        readonly List<Items2.SchemaElement> _items;

        /// <summary>
        /// Becomes false after Save and true after an attached item reports a property change;
        /// GetIsDirty returns this flag directly.
        /// </summary>
        bool _isDirty;

        public bool GetIsDirty() { return _isDirty; }

        private void SetIsDirty(bool value) { _isDirty = value; }

        public IEnumerable<Items2.SchemaElement> Items
        {
            get { return _items; }
            // Clears and refills the existing list, so the _items reference stays the same; new
            // items are not subscribed and the dirty flag is untouched.
            set
            {
                _items.Clear();
                _items.AddRange(value);
            }
        }

        public ContentDocument() : this(null)
        { }

        /// <summary>
        /// Copies the sequence into a new list, so later changes to the caller's collection are not
        /// seen; null gives an empty list.
        /// </summary>
        public ContentDocument(IEnumerable<Items2.SchemaElement> contentItems)
        {
            _items = contentItems == null ? new List<Items2.SchemaElement>() : new List<Items2.SchemaElement>(contentItems);
        }

        /// <summary>
        /// The name is first tried in this class's namespace, e.g. "Foo" becomes
        /// "ContentDocuments.Foo", and then with the assembly name of ContentItemExportContainer
        /// added; throwOnError false makes failed lookups return null.
        /// </summary>
        public static ContentDocument Load(string typeName, Func<Type, Items2.SchemaElement> contentItemCreator)
        {
            Type contentItemsType = Type.GetType(string.Format("{0}.{1}", MethodBase.GetCurrentMethod().DeclaringType.Namespace, typeName), throwOnError: false) ??
                                    Type.GetType(string.Format("{0}.{1}, {2}", MethodBase.GetCurrentMethod().DeclaringType.Namespace, typeName, typeof(ContentItemExportContainer).Assembly.GetName().Name), throwOnError: false);

            // A resolved type is passed to the creator; otherwise the user-defined fallback item is
            // used, and null is returned if neither produces an item.
            if (contentItemsType == null)
            {
                // Tried first without and then with an assembly name, as for the requested type.
                Type contentItemIteType = Type.GetType("ContentItemDefs.UserDefinedContentItem") ??
                                          Type.GetType("ContentItemDefs.UserDefinedContentItem, Garnevo.Publisher2.ContentItemLib");
                if (contentItemIteType != null)
                {
                    var contentItem = contentItemCreator(contentItemIteType);
                    if (contentItem != null)
                    {
                        return new ContentDocument(new[] { contentItem });
                    }
                }
            }
            else
            {
                var contentItem = contentItemCreator(contentItemsType);
                if (contentItem != null)
                    return new ContentDocument(new[] { contentItem });
            }

            return null;
        }

        public void Save(string filePath)
        {
            filePath.MkdirsIfDoesntExist();

            var clone = new ContentItemExportContainer(Items);
            clone.Fix();

            // The exact type is compared, so MaskedVideo items are skipped but items of types
            // derived from it still get UpdateIDs.
            foreach (var item in clone.Items.Where(i => i.GetType() != typeof(MaskedVideo)))
                item.UpdateIDs();

            using (var packageStream = FileWriter.CreateFileWriterStream(filePath + ContentItemProcessingMonikerLibrary.FileManipulator.TempFileSuffix, createTextWriter: false))
            using (var localStream = new MemoryStream())
            {
                var utw = new BinaryTreeNodeWriter(localStream, ContentItemExportContainer.ReflectionDirectory);
                var ms = new ContentItemExportContainer(clone);
                utw.WriteUserContentTo(ms);
                // GetBuffer returns the whole internal buffer, which can be longer than the data,
                // so only localStream.Length bytes are copied.
                var bytes = localStream.GetBuffer();
                packageStream.Write(bytes, 0, (int)localStream.Length);
            }

            Action fileNameIsWrongEventHandler = () =>
            {
                var lastPathItem = clone.Items.LastOrDefault() as KnownValueContentItems;
                if (lastPathItem != null)
                    lastPathItem.Value = "A wrong filename was specified for the picture";
            };

            // Set just before Process and reset in finally, so the handler is active only during
            // processing, even if Process throws; on a parse error it sets the last item's Value
            // when that item is KnownValueContentItems.
            EventHandlers.ItemParsedErrorInContentTree = fileNameIsWrongEventHandler;

            try
            {
                // Reads the temporary package written above and produces the final output at
                // filePath.
                ContentItemExportContainer.Process(filePath + ContentItemProcessingMonikerLibrary.FileManipulator.TempFileSuffix, filePath, false);
            }
            finally
            {
                EventHandlers.ItemParsedErrorInContentTree = null;
            }

            filePath
                .FileName()
                .DeleteIfExists();

            // Reached only when every step above completed without throwing, so a failed save
            // leaves the flag as it was.
            SetIsDirty(false);
        }

        /// <summary>
        /// Items are appended and subscribed; adding the same item twice subscribes its handler
        /// twice.
        /// </summary>
        public void AddItems(IEnumerable<Items2.SchemaElement> contentItems)
        {
            _items.AddRange(contentItems);
            AttachItems(contentItems);
        }

        public void ReplaceItems(IEnumerable<Items2.SchemaElement> contentItems, bool attach)
        {
            _items.Clear();
            _items.AddRange(contentItems);
            if (attach)
                AttachItems(contentItems);
        }

        /// <summary>
        /// Handlers attached earlier stay subscribed, so removed items can still set the dirty
        /// flag.
        /// </summary>
        public void ClearItems()
        {
            _items.Clear();
        }

        private void AttachItems(IEnumerable<Items2.SchemaElement> contentItems)
        {
            foreach (var item in contentItems)
                item.PropertyChanged += OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, EventPayloads.PropertyEventArgs e)
        {
            // An item change sets the flag to true.
            SetIsDirty(true);
        }

        /// <summary>
        /// Nested serialization node that wraps a list of typed schema nodes under the name
        /// ContentItems.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ContentItems")]
        private class ContentItemsNode
        {
            IEnumerable<Nodes.TypedSchemaNode> _items;

            [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<Nodes.TypedSchemaNode>))]
            public IEnumerable<Nodes.TypedSchemaNode> Items { get { return _items; } set { _items = value; } }

            public ContentItemsNode(IEnumerable<Nodes.TypedSchemaNode> items)
            {
                Items = items;
            }

            [System.Obsolete("This constructor is for serialization purposes only.", true)]
            public ContentItemsNode()
            { }
        }
    }
}
