/*
 * Exposes a shop's checkout settings for binding. It keeps no copies of them and reads and writes
 * them straight into a DataSchema under string keys, through GetValue and SetValue. Setting the
 * provider type stores it and then reruns UpdateSelectedCheckoutProvider. That method asks the
 * schema for the matching component and looks the component up in the providers dictionary to find
 * its view model. The constructor does the same lookup once, so SelectedCheckoutProvider matches
 * whatever type the schema already holds.
 */
namespace CheckoutViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;


    using global::Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;
    using global::Garnevo.Publisher2.Framework;

    using ValidatedModels;

    internal class CheckoutViewModel : CommandBindingHostBase
    {
        #region Fields

        /// <summary>
        /// Null until UseEmbeddedCart is set. While it is null, the getter falls back to the
        /// schema's StoreAndCart value; once it is set, this cached value wins over the schema.
        /// </summary>
        private Nullable<bool> useEmbeddedCart;

        private ValidatedViewModelBase selectedCheckoutProvider;

        private readonly DataSchema schema;

        private IDictionary<DataSchema.ComponentBase, ValidatedViewModelBase> providers;

        private IEnumerable<Currency> currenciesList;

        #endregion

        #region PropertyProxy

        public Currency SelectedCurrency
        {
            get { return (Currency)GetValue(@"Currency"); }
            set { SetValue(@"Currency", value); }
        }

        #endregion

        #region Propertys

        public bool IsPaypalConfigValid
        {
            // True when the demo provider is configured; otherwise the result comes from the
            // selected provider's IsConfigured through With. The selected provider is null when no
            // view model is registered for the chosen type.
            get { return DemoProviderViewModel.IsConfigured || this.SelectedCheckoutProvider.With(x => x.IsConfigured); }
        }

        public bool UseEmbeddedCart
        {
            // Unboxing needs the schema to hold a bool under StoreAndCart; a null stored there
            // would throw.
            get { return this.useEmbeddedCart ?? (bool)GetValue(@"StoreAndCart"); }

            set
            {
                this.useEmbeddedCart = value;

                // One flag drives two schema keys, so StoreAndCart and MemberShop are written
                // together with the same value.
                SetValue(@"StoreAndCart", value);
                SetValue(@"MemberShop", value);

                NotifyPropertyChanged(new PropertyChangedEventArgs(@"UseEmbeddedCart"));
            }
        }

        public IEnumerable<Currency> CurrenciesList
        {
            get { return this.currenciesList; }
            private set { this.currenciesList = value; }
        }

        public bool DemoProviderIsAvailable
        {
            get { return DemoProviderViewModel.IsConfigured; }
        }

        #region Checkout Provider Types

        #region SelectedCheckoutProviderType

        public ProviderType SelectedCheckoutProviderType
        {
            get
            {
                return (ProviderType)GetValue(@"CheckoutProviderType");
            }
            set
            {
                SetValue(@"CheckoutProviderType", value);

                // Must follow the SetValue, because the lookup reads the provider type back from
                // the schema.
                this.UpdateSelectedCheckoutProvider();
            }
        }

        #endregion

        #region SelectedCheckout

        public ValidatedViewModelBase SelectedCheckoutProvider
        {
            get { return this.selectedCheckoutProvider; }
            private set { this.selectedCheckoutProvider = value; }
        }

        #endregion

        #endregion

        #endregion

        #region Ctor
        public CheckoutViewModel(DataSchema schema, IEnumerable<Currency> currencyList)
        {
            this.schema = schema;
            // Created before UpdateSelectedCheckoutProvider runs, since the lookup calls
            // TryGetValue on it.
            this.providers = new Dictionary<DataSchema.ComponentBase, ValidatedViewModelBase>();
            this.CurrenciesList = currencyList;
            this.UpdateSelectedCheckoutProvider();
        }
        #endregion

        #region Methods

        private void UpdateSelectedCheckoutProvider()
        {
            this.SelectedCheckoutProvider = this.GetCheckoutProvider(this.schema.GetComponent(this.SelectedCheckoutProviderType));
        }

        private ValidatedViewModelBase GetCheckoutProvider(DataSchema.ComponentBase component)
        {
            // Guards the dictionary lookup, because a null key would make TryGetValue throw
            // ArgumentNullException.
            if (component == null)
                return null;

            ValidatedViewModelBase provider;
            // On a miss TryGetValue leaves provider null, so an unregistered component yields null
            // rather than an exception.
            this.providers.TryGetValue(component, out provider);
            return provider;
        }

        // The checkout settings are kept in the schema under these keys.
        private object GetValue(string key)
        {
            return this.schema.GetValue(key);
        }

        private void SetValue(string key, object value)
        {
            this.schema.SetValue(key, value);
        }

        #endregion
    }
}
