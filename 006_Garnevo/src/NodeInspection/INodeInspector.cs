/*
 * Contract that inspects a Binding2: whether it is a leaf, and its parent, children and
 * properties, each returned as a different type.
 */
namespace NodeInspection
{
  using Bindings;
  using Bootstrap3;
  using Notifications4;
  using ParseResults;

  internal interface INodeInspector
  {
    #region Methods

    bool IsLeaf(Binding2 binding);
    BootstrapHelper GetParent(Binding2 binding);
    ParseResult GetChildren(Binding2 binding);
    Notification GetProperties(Binding2 binding);

    #endregion
  }
}
