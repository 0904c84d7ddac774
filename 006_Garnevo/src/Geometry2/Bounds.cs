/*
 * Mutable struct of public fields; assigning a field on a copy leaves the original's field
 * unchanged, so callers must write the struct back after changing a copy.
 */
namespace Geometry2
{
  using Editors.Descriptors;
  using Editors.Values;

  internal struct Bounds
  {
    #region Fields

    public EditorValue Origin;
    public ValueEditorBase Start;
    public ValueEditorBase End;
    public EditorValue Minimum;
    public EditorValue Maximum;
    public EditorValue Extent;

    #endregion
  }
}
