using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

/// <summary>
/// Part of the program's data schema: the checkout settings by key and the checkout provider
/// components by type (CheckoutViewModels.CheckoutViewModel).
/// </summary>
internal partial class DataSchema
{
    // A new shop's checkout: the mail provider, no embedded cart (CheckoutViewModel reads these
    // cast to their types).
    private readonly Dictionary<string, object> values = new Dictionary<string, object>
    {
        { "StoreAndCart", false }, { "MemberShop", false }, { "CheckoutProviderType", ProviderType.Mail }
    };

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

    /// <summary>
    /// Takes the checkout settings of another schema, replacing its own.
    /// </summary>
    public void CopyCheckoutFrom(DataSchema source)
    {
        values.Clear();
        foreach (KeyValuePair<string, object> entry in source.values)
            values[entry.Key] = entry.Value;
    }

    /// <summary>
    /// Writes the settings that have a text form (flags, choices, texts) into the store.
    /// </summary>
    public void WriteCheckout(SchemaStoreBase store)
    {
        foreach (KeyValuePair<string, object> entry in values.Where(entry => entry.Value != null))
        {
            TypeConverter converter = TypeDescriptor.GetConverter(entry.Value.GetType());
            if (converter.CanConvertFrom(typeof(string)))
                store.SetValue(entry.Key, converter.ConvertToInvariantString(entry.Value));
        }
    }

    /// <summary>
    /// Reads back what WriteCheckout wrote, each value as the type of the setting it replaces.
    /// </summary>
    public void ReadCheckout(SchemaStoreBase store)
    {
        foreach (SchemaStoreBase.Entry entry in store.Entries)
        {
            object current = GetValue(entry.Name);
            values[entry.Name] = current == null ? entry.Value : TypeDescriptor.GetConverter(current.GetType()).ConvertFromInvariantString(entry.Value);
        }
    }
}
