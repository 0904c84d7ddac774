/*
 * Base for view models that wrap one DataSchema component, set once in Provider by the
 * constructor, with validation from ValidatedViewModelBase.
 */
using ValidatedModels;

namespace ProviderModels
{
    internal abstract class ProviderViewModelBase<T> : ValidatedViewModelBase where T : DataSchema.ComponentBase
    {
        public T Provider { get; private set; }

        protected ProviderViewModelBase(T provider)
        {
            this.Provider = provider;
        }
    }
}
