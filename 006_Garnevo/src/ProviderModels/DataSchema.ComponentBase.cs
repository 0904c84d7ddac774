/// <summary>
/// Part of the program's data schema (DataSchema.cs): the base of its components, such as the
/// checkout providers that a provider view model edits.
/// </summary>
internal partial class DataSchema
{
    internal abstract class ComponentBase
    {
    }
}
