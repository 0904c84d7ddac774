/*
 * Represents a list item that can be shown, selected and looked up by a key, built on a
 * command-binding host, and it also stores a close callback that callers set and later read back.
 */
using Garnevo.Publisher2.Framework;
using System;
namespace SelectionItems
{
    internal class SelectableItem : CommandBindingHostBase
    {
        /// <summary>
        /// Holds whatever SetCloseAction last received. It stays null until that call, and
        /// GetCloseAction returns it as is, so callers must check for null before invoking it.
        /// </summary>
        private Action closeAction;

        public string Name
        {
            get;
            private set;
        }

        public bool IsVisible
        {
            get;
            set;
        }

        public bool IsSelected
        {
            get;
            set;
        }

        public string Key
        {
            get;
            set;
        }

        public void SetCloseAction(Action action)
        {
            closeAction = action;
        }

        public Action GetCloseAction()
        {
            return closeAction;
        }
    }
}
