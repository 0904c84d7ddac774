/*
 * Pairs a name with a LocalizableItem, both fixed at construction through private setters, and
 * provides a shared change-notification argument for the Property member.
 */
using System.ComponentModel;
using App.Expressions;
using Localization.Model;
using Garnevo.Publisher2.Framework;

namespace ItemViewModels
{
    class ItemViewModel : CommandBindingHostBase
    {
        /// <summary>
        /// Built once from a lambda naming Property rather than a string literal, so renaming
        /// Property keeps the notification name in step.
        /// </summary>
        public static readonly PropertyChangedEventArgs PropertyChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(vm => vm.Property);

        private string _Name;
        private LocalizableItem _Property;

        public string Name
        {
            get { return _Name; }
            private set { _Name = value; }
        }

        public LocalizableItem Property
        {
            get { return _Property; }
            private set { _Property = value; }
        }

        public ItemViewModel(string name, LocalizableItem property)
        {
            Name = name;
            Property = property;
        }

        protected override void onDispose(bool disposing)
        {
        }
    }
}
