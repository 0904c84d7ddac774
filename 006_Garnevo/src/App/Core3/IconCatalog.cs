namespace IconStyles
{
  /// <summary>
  /// The icons the nodes of a style tree are shown with (TreeNode).
  /// </summary>
  internal class IconCatalog
  {
  }
}
