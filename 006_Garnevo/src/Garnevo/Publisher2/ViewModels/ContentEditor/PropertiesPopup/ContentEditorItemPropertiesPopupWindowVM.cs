/*
 * Defines a view model for an item properties popup that keeps the content editor view model it
 * was created for, and the editor of the currently selected items, raising a change notification
 * whenever that editor is replaced. A second namespace adds a searchable content item provider
 * that holds a product editor window passed to its constructor.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;
using App.Expressions;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using Garnevo.Publisher2.ViewModels.ContentEditor;

namespace Garnevo.Publisher2.ViewModels.ContentEditor.PropertiesPopup
{
  using System.ComponentModel;

  internal class ContentEditorItemPropertiesPopupWindowVM : CommandBindingHostBase
  {
    /// <summary>
    /// Built once from the ShowWindow property expression, so every notification for that property
    /// can reuse the same arguments object.
    /// </summary>
    public static readonly PropertyChangedEventArgs ShowWindowChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemPropertiesPopupWindowVM>(m => m.ShowWindow);
    public bool ShowWindow { get { return true; } set { } }
    bool _ShowWindow;

    /// <summary>
    /// The editor of the content editor's selected items; null while none is selected.
    /// </summary>
    public CommandBindingHostBase SelectedContentItems 
    {
      get { return _SelectedContentItems; } 
      set
      {
        // No equality check: every assignment, including the same value or null, raises a change
        // notification with a newly created arguments object.
        _SelectedContentItems = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SelectedContentItems"));
      }
    }

    CommandBindingHostBase _SelectedContentItems;

    public string Title { get { return null; } }

    public event Predicate<Item> ItemFilterChanged
    {
      add { }
      remove { }
    }

    public ContentEditorItemPropertiesPopupWindowVM(ContentEditorVM editor)
    {
      // A throwaway DependencyObject is created only to ask whether the code is running in a
      // designer.
      if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
      {
        // In design mode the constructor leaves _editor null.
        return;
      }

      _editor = editor;
    }

    public override void AddCommandBindings(CommandBindingCollection inputBindings)
    {
    }

    void SelectedContentItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
    }

    protected override void onDispose(bool disposing)
    {
    }

    private readonly ContentEditorVM _editor;
    public ICommand EditItemCommand { get { return null; } private set { } }

    private void EditItemCommandExecuted(object sender, ExecutedRoutedEventArgs e)
    {
    }

    public ICommand CloseCommand { get { return null; } private set { } }

    private void CloseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
    {
    }
  }
}

namespace ContentItemProviders
{
using ContentSearch;
using Garnevo.Publisher2.ViewModels.ContentEditor;

    internal class ContentItemProvider : SearchableContentItem
    {
        private readonly ContentServices.ProductEditorWindow _productEditorWindow;

        /// <summary>
        /// The window is stored as given, without a null check, and cannot be replaced afterwards.
        /// </summary>
        public ContentItemProvider(ContentServices.ProductEditorWindow productEditorWindow) => this._productEditorWindow = productEditorWindow;

        public override ContentEditorItemVM CreateContentItem() => null;

        public override string ImageSource => null;

        public override string Name => null;
    }
}
