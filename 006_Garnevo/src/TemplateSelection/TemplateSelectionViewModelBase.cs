/*
 * An abstract WPF view model base that keeps a list of templates, tracks the selected one, and
 * offers Save and Load routed commands. Subclasses supply the template source, its reloading, the
 * applied context, the command texts and the command-state refresh. The base copies
 * EnumerateTemplates into a cached list, then raises change notifications for the list, its count
 * and whether selection is possible. Changing the selection raises notifications, snapshots
 * CanSaveTemplate and calls UpdateCommandStates. The commands only act once AddCommandBindings has
 * attached their handlers.
 */
using System;
using System.Collections.Generic;
using App.Expressions;
using App.Presentation.Items;
using Templates2;
using PublisherModules;

namespace TemplateSelection
{
    internal abstract class TemplateSelectionViewModelBase : ModuleBase
        {
            /// <summary>
            /// Starts with an empty delegate so onDispose can raise it with no null check, even
            /// when nobody has subscribed.
            /// </summary>
            public event EventHandler Disposed = delegate { };

            /// <summary>
            /// Shared by all instances and reused on every raise, so no event args are allocated
            /// per notification.
            /// </summary>
            public static readonly System.ComponentModel.PropertyChangedEventArgs TemplatesChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TemplateSelectionViewModelBase>(o => o.Templates);
            public static readonly System.ComponentModel.PropertyChangedEventArgs TemplatesCountChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TemplateSelectionViewModelBase>(o => o.TemplatesCount);
            public static readonly System.ComponentModel.PropertyChangedEventArgs SelectedTemplateChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TemplateSelectionViewModelBase>(o => o.SelectedTemplate);
            public static readonly System.ComponentModel.PropertyChangedEventArgs IsUserTemplateSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TemplateSelectionViewModelBase>(o => o.IsUserTemplateSelected);
            public static readonly System.ComponentModel.PropertyChangedEventArgs CanSelectTemplateChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TemplateSelectionViewModelBase>(o => o.CanSelectTemplate);

            /// <summary>
            /// The same list instance lives for the whole object and is refilled in place by
            /// OnTemplatesChanged.
            /// </summary>
            private List<LocalizedItem> _templates = new List<LocalizedItem>();
            private LocalizedItem _selectedTemplate;
            /// <summary>
            /// Snapshot of CanSaveTemplate taken at the last selection change; false until a
            /// selection happens.
            /// </summary>
            private bool _canSaveTemplate;

            #region Commands
        public System.Windows.Input.ICommand SaveTemplateCommand { get; private set;}
        public System.Windows.Input.ICommand LoadTemplateCommand { get; private set; }
        #endregion

            public abstract bool CanSaveTemplate { get; }

            public abstract bool CanLoadTemplate { get; }

            public abstract string SaveTemplateCommandText { get; }

            public abstract string LoadTemplateCommandText { get; }

            /// <summary>
            /// Returns the cached list itself, so readers see its contents change after
            /// OnTemplatesChanged, which is why that method raises TemplatesChangedArgs.
            /// </summary>
            public IEnumerable<LocalizedItem> Templates
            {
                get { return _templates; }
            }

            public int TemplatesCount
            {
                get { return _templates.Count; }
            }

            public LocalizedItem SelectedTemplate
            {
                get { return _selectedTemplate; }
                set
                {
                    // Assigning the item already selected raises nothing and skips
                    // OnTemplateSelectionChanged.
                    if (value != _selectedTemplate)
                    {
                        _selectedTemplate = value;
                        OnPropertyChanged(SelectedTemplateChangedArgs);

                        //Raise IsUserTemplateSelectedChange cause its dependant
                        OnPropertyChanged(IsUserTemplateSelectedChangedArgs);

                        // Runs after the notifications, so an override already sees the new
                        // SelectedTemplate.
                        OnTemplateSelectionChanged();
                    }
                }
            }

            public bool IsUserTemplateSelected
            {
                // A null selection yields false rather than throwing.
                get { return SelectedTemplate != null && SelectedTemplate.IsUserTemplate; }
            }

            public bool CanSelectTemplate
            {
                // With 0 or 1 templates there is nothing to choose, so this is false; with 2 it is
                // true.
                get { return TemplatesCount > 1; }
            }

            /// <summary>
            /// RoutedCommand objects carry no handlers of their own; they stay inert until
            /// AddCommandBindings binds them.
            /// </summary>
            protected TemplateSelectionViewModelBase() : base()
            {
                SaveTemplateCommand = new System.Windows.Input.RoutedCommand();
                LoadTemplateCommand = new System.Windows.Input.RoutedCommand();
            }

            protected abstract string GetSaveTemplateCommandText();

            protected abstract string GetLoadTemplateCommandText();

            protected abstract TemplateItemBase GetTemplateContext();

            protected abstract void UpdateCommandStates();

            protected abstract void ReloadTemplates();

            protected abstract IEnumerable<LocalizedItem> EnumerateTemplates();

            protected abstract void ApplyTemplate(TemplateItemBase template);

            protected bool GetCanSaveTemplate()
            {
                return _canSaveTemplate;
            }

            private void SetCanSaveTemplate(bool value)
            {
                _canSaveTemplate = value;
            }

            protected override void Initialize()
            {
                base.Initialize();

                // ReloadTemplates must refresh the subclass source before OnTemplatesChanged
                // copies it, or the cache would hold the old templates.
                ReloadTemplates();
                OnTemplatesChanged();
            }

            protected virtual void OnTemplatesChanged()
            {
                _templates.Clear();

                // The sequence from EnumerateTemplates is read once, at this point, into the
                // cache.
                _templates.AddRange(EnumerateTemplates());

                OnPropertyChanged(TemplatesChangedArgs);
                OnPropertyChanged(TemplatesCountChangedArgs);
                // CanSelectTemplate is derived from the count, so it is raised together with it.
                OnPropertyChanged(CanSelectTemplateChangedArgs);
            }

            protected virtual bool CanSaveCurrentTemplate()
            {
                return GetCanSaveTemplate();
            }

            protected void NotifyTemplateStateChanged()
            {
                OnPropertyChanged(IsUserTemplateSelectedChangedArgs);
                UpdateCommandStates();
            }

            /// <summary>
            /// The base creates nothing and returns null, which makes SaveCurrentTemplate skip its
            /// reload. A subclass that saves must return the new item.
            /// </summary>
            protected virtual LocalizedItem CreateTemplate()
            {
                return null;
            }

            protected virtual bool CanLoadCurrentTemplate()
            {
                return CanLoadTemplate && SelectedTemplate != null;
            }

            protected virtual void OnTemplateSelectionChanged()
            {
                // Reads the abstract property now; CanSaveCurrentTemplate later checks this stored
                // value, not the live one.
                SetCanSaveTemplate(CanSaveTemplate);
                UpdateCommandStates();
            }

            protected void SaveCurrentTemplate()
            {
                // Uses the snapshot from the last selection change, so before any selection a save
                // is refused.
                if (!CanSaveCurrentTemplate())
                {
                    return;
                }

                LocalizedItem template = CreateTemplate();
                // A null result leaves the list and all notifications untouched.
                if (template != null)
                {
                    // Same reload order as Initialize. Afterwards the user-template flag and
                    // command states are refreshed for the new list.
                    ReloadTemplates();
                    OnTemplatesChanged();
                    NotifyTemplateStateChanged();
                }
            }

            protected void LoadCurrentTemplate()
            {
                if (CanLoadCurrentTemplate())
                {
                    // Applies whatever GetTemplateContext returns, not SelectedTemplate directly.
                    ApplyTemplate(GetTemplateContext());
                    UpdateCommandStates();
                }
            }

            #region Commands management
        private void SaveTemplateCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs args)
        {
            SaveCurrentTemplate();
        }

        private void LoadTemplateCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs args)
        {
            LoadCurrentTemplate();
        }

        private void LoadTemplateCommand_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs args)
        {
            if (args != null)
            {
                // Checks only CanLoadTemplate, while LoadCurrentTemplate also requires a
                // selection, so with no selection the command runs and does nothing.
                args.CanExecute = CanLoadTemplate;
            }
        }

        private void SaveTemplateCommand_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs args)
        {
            if (args != null)
            {
                // Queries the live CanSaveTemplate, whereas execution checks the stored snapshot
                // through CanSaveCurrentTemplate.
                args.CanExecute = CanSaveTemplate;
            }
        }
        #endregion Commands management

            #region Commands binding
        public override void AddCommandBindings(System.Windows.Input.CommandBindingCollection cmdBinding)
        {
            // Base bindings are added first. Each call adds another pair of bindings to the
            // collection.
            base.AddCommandBindings(cmdBinding);

            cmdBinding.Add(new System.Windows.Input.CommandBinding(SaveTemplateCommand, SaveTemplateCommand_Executed, SaveTemplateCommand_CanExecute));
            cmdBinding.Add(new System.Windows.Input.CommandBinding(LoadTemplateCommand, LoadTemplateCommand_Executed, LoadTemplateCommand_CanExecute));
        }
        #endregion

            #region Events management
            protected override void onDispose(bool disposing)
            {
                base.onDispose(disposing);

                // Disposed is raised only on managed disposal, after the base cleanup has run.
                if (disposing)
                {
                    Disposed(this, EventArgs.Empty);
                }
            }

        #endregion
        }
}
