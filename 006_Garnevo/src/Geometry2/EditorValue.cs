namespace Editors.Values
{
  /// <summary>
  /// A value of an editor's range (Bounds.Origin, Minimum, Maximum, Extent).
  /// </summary>
  internal class EditorValue
  {
  }
}
