/*
 * Schema object that attaches a freshly created root node on construction and detaches it on
 * disposal. It can write its state to a file. The static constructor creates one
 * PageNumberGenerator as the defaults shared by all instances. Each instance stores its
 * node-change handler before attaching the root. Disposal also unsubscribes from the project's
 * page changes when a project is set.
 */
using ___codefort;
using Garnevo.Utilities.XmlSerialization;
using SchemaDefaults = Garnevo.Publisher2.Data.Model.Schemas.Types.PageNumberGenerator;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
internal partial class DataSchema : DataSchemaBase
{
    static DataSchema()
    {
        defaults = new SchemaDefaults();
    }

    public DataSchema()
    {
        nodeChangedHandler = OnNodeChanged;
        AttachRoot(CreateRoot());
    }

    public bool IsEmpty
    {
        get { return root == null || !(root.Children.Count > 0); }
    }

    /// <summary>
    /// Both table-of-contents properties are reset to their defaults before the store is built, so
    /// the saved file carries them in their reset state.
    /// </summary>
    public void SaveToc(string targetFilePath)
    {
        ((IDataProperty)tocTitleProperty).ResetToDefault(true);
        ((IDataProperty)tocPagesProperty).ResetToDefault(true);

        SchemaStoreBase store = CreateStore();
        XmlSerializationHelper.Save<SchemaStoreBase>(store, targetFilePath, null);
    }

    protected override void onDispose(bool disposing)
    {
        if (disposing)
        {
            DetachRoot();

            if (project != null)
                project.PagesChanged -= OnPagesChanged;
        }

        base.onDispose(disposing);
    }
}
