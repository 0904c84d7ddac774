namespace ColorSelections
{
    /// <summary>
    /// The colour selection a colour editor works on (ColorPicking2.ColorEditorModel.CurrentSelection).
    /// </summary>
    internal class ColorSelection
    {
    }
}
