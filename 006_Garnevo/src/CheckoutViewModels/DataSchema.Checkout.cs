using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

/// <summary>
/// Part of the program's data schema: the checkout settings by key and the checkout provider
/// components by type (CheckoutViewModels.CheckoutViewModel).
/// </summary>
internal partial class DataSchema
{
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    private readonly Dictionary<ProviderType, ComponentBase> components = new Dictionary<ProviderType, ComponentBase>();

    /// <summary>
    /// Null for a key that was never set.
    /// </summary>
    public object GetValue(string key)
    {
        object value;
        values.TryGetValue(key, out value);
        return value;
    }

    public void SetValue(string key, object value)
    {
        values[key] = value;
    }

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
