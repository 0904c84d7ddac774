using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

/// <summary>
/// Part of the program's data schema (DataSchema.cs): its checkout provider components by type
/// (CheckoutViewModels.CheckoutViewModel).
/// </summary>
internal partial class DataSchema
{
    private readonly Dictionary<ProviderType, ComponentBase> components = new Dictionary<ProviderType, ComponentBase>();

    /// <summary>
    /// Null when the schema holds no component of that type.
    /// </summary>
    public ComponentBase GetComponent(ProviderType type)
    {
        ComponentBase component;
        components.TryGetValue(type, out component);
        return component;
    }
}
