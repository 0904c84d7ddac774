using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using ContentServices;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using BookPage = Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.ViewModels.ContentEditor.PropertiesPopup;
using Runtime2;
using SchemaElements;
using Transactions2;
using UndoSupport;
using WindowZOrder;

namespace Garnevo.Publisher2.ViewModels.ContentEditor
{
	internal sealed class ContentEditorVM : CommandBindingHostBase
	{
		/// <summary>
		/// Holds exactly three entries, filled only by the static constructor and never changed
		/// afterwards.
		/// </summary>
		private static readonly string[] resourceKeys;
		public ContentEditorItemPropertiesPopupWindowVM ContentEditorItemPropertiesPopupWindowVM { get; set; }
		
		public static readonly PropertyChangedEventArgs PagesChangedEventArgs;
		
		public IEnumerable<BookPageLayoutViewModel> Pages { get; set; }
		internal BookPage currentPage;

		private List<BookPageLayoutViewModel> pageList;
		private CommandHistory history;
		private ICommand cutCommand;
		private ICommand copyCommand;
		private ICommand pasteCommand;
		
		public ObservableCollection<ContentEditorItemVM> SelectedItems { get; private set; }

		public ICommand CutCommand { get; private set; }
		public ICommand CopyCommand { get; private set; }
		public ICommand PasteCommand { get; private set; }
		public ICommand UndoCommand { get; private set; }
		public ICommand RedoCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand ChangeZIndexCommand { get; private set; }
		public ICommand ConvertToProductLink { get; private set; }
		
		public string DisplayNumber { get { return _DisplayNumber; } }

		private string _DisplayNumber;

		public bool CanUndo { get; private set; }
		
		/// <summary>
		/// Computed on each read with no change notification of its own, so a bound view sees a new
		/// value only when something else makes it read the property again.
		/// </summary>
		public bool IsConvertLinkToProductVisible => CanConvertLinkToProduct();

		/// <summary>
		/// Built once per type; the three resource strings come from Bootstrapper.GetResource and
		/// are stored in a fixed order, so the index used to read resourceKeys must match the order
		/// set here.
		/// </summary>
		static ContentEditorVM()
		{
			var keys = new string[3];
			keys[0] = Bootstrapper.GetResource(56452);
			keys[1] = Bootstrapper.GetResource(102738);
			keys[2] = Bootstrapper.GetResource(69204);
			resourceKeys = keys;
			// Shared args for Pages change notifications; because they are static and created
			// once, raising the event does not allocate on each call.
			PagesChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorVM>(q => q.Pages);
		}

		public ContentEditorVM(ProductEditorWindow a)
		{
		}

		public List<BookPageLayoutViewModel> GetPageList()
		{
			return pageList;
		}

		/// <summary>
		/// Stores the caller's list itself, not a copy, so later edits to that list are seen
		/// through GetPageList.
		/// </summary>
		public void SetPageList(List<BookPageLayoutViewModel> value)
		{
			pageList = value;
			Pages = value;
			RaisePropertyChanged(PagesChangedEventArgs);
		}

		/// <summary>
		/// The page that holds the item; null for an item on none of the editor's pages.
		/// </summary>
		public BookPageLayoutViewModel PageOf(ContentEditorItemVM a)
		{
			return pageList.FirstOrDefault(page => page.Items.Contains(a));
		}

		/// <summary>
		/// The page that holds the item of the element; null for an element on none of them.
		/// </summary>
		public BookPageLayoutViewModel PageOfKey(SchemaElement a)
		{
			return pageList.FirstOrDefault(page => page.Items.Any(item => item.DataItem == a));
		}

		public CommandHistory GetHistory()
		{
			return history;
		}

		private void SetHistory(CommandHistory a)
		{
			history = a;
		}

		public ICommand GetCutCommand()
		{
			return cutCommand;
		}

		private void SetCutCommand(ICommand a)
		{
			cutCommand = a;
		}

		public ICommand GetCopyCommand()
		{
			return copyCommand;
		}

		private void SetCopyCommand(ICommand a)
		{
			copyCommand = a;
		}

		public ICommand GetPasteCommand()
		{
			return pasteCommand;
		}

		private void SetPasteCommand(ICommand a)
		{
			pasteCommand = a;
		}

		protected override void onDispose(bool a)
		{
		}

		public void Refresh()
		{
		}
		
		/// <summary>
		/// Delete (its key, the window's shortcut) removes the selected items from their pages.
		/// </summary>
		public override void AddCommandBindings(CommandBindingCollection a)
		{
			a.Add(new CommandBinding(ApplicationCommands.Delete, OnDeleteExecuted, OnDeleteCanExecute));
		}

		/// <summary>
		/// Puts the elements on the page being edited, as its items, and selects them.
		/// </summary>
		public void AddItems(IEnumerable<SchemaElement> newItems)
		{
			BookPageLayoutViewModel page = pageList.First(layout => layout.BookPage.Data == currentPage);
			var added = new List<ContentEditorItemVM>();
			foreach (SchemaElement element in newItems)
			{
				page.AddItem(element);
				added.Add(page.Items.Last());
			}
			SetItems(added);
		}

		/// <summary>
		/// The editing surface shows this editor.
		/// </summary>
		internal void AttachView(Garnevo.Publisher2.UI.ContentEditor.ContentEditor a)
		{
			a.DataContext = this;
		}

		internal void SelectItem(ContentEditorItemVM a)
		{
			SetItems(new[] { a });
		}

		/// <summary>
		/// Selects the items alone; the properties popup edits them.
		/// </summary>
		public void SetItems(IEnumerable<ContentEditorItemVM> vms)
		{
			foreach (ContentEditorItemVM item in SelectedItems)
				item.IsSelected = false;
			SelectedItems.Clear();
			foreach (ContentEditorItemVM item in vms)
			{
				item.IsSelected = true;
				SelectedItems.Add(item);
			}
			ContentEditorItemPropertiesPopupWindowVM.SelectedContentItems = SelectedItems.Count == 0 ? null : new Controls5.ContentItemsEditor(SelectedItems.ToArray(), this);
		}

		/// <summary>
		/// The dropped images go on the page being edited, each at its own size; other files are
		/// left out.
		/// </summary>
		public void HandleFileDrop(IEnumerable<string> droppedFiles)
		{
			var images = new List<SchemaElement>();
			foreach (string file in droppedFiles)
			{
				System.Drawing.Size size;
				try
				{
					using (var image = System.Drawing.Image.FromFile(file))
						size = image.Size;
				}
				catch (System.Exception e) when (e is System.OutOfMemoryException || e is System.ArgumentException || e is IOException)
				{
					continue;
				}
				images.Add(new ImageSchema { FilePath = file, Width = size.Width, Height = size.Height });
			}
			if (images.Count > 0)
				AddItems(images);
		}

		/// <summary>
		/// Always returns true as written, so the link-to-product option is always shown.
		/// </summary>
		private bool CanConvertLinkToProduct()
		{
			return true;
		}

		public void OnDeleteCanExecute(object a, CanExecuteRoutedEventArgs b)
		{
			b.CanExecute = SelectedItems.Count > 0;
		}

		public void OnConvertCanExecute(object a, CanExecuteRoutedEventArgs b)
		{
		}

		public void OnDeleteExecuted(object a, ExecutedRoutedEventArgs b)
		{
			foreach (ContentEditorItemVM item in SelectedItems.ToList())
				PageOf(item).RemoveItemAt(item);
			SetItems(new ContentEditorItemVM[0]);
		}

		public void OnChangeZIndexExecuted(object a, ExecutedRoutedEventArgs b)
		{
		}

		/// <summary>
		/// Returns null, so callers must check the result before running or recording it.
		/// </summary>
		public ITransaction CreateSelectionChange(List<SchemaElement> items, ZOrderAction a)
		{
			return null;
		}

		/// <summary>
		/// What the product editor (ContentServices.ProductEditorWindow) opens the editor with and works on.
		/// </summary>
		public ContentEditorVM(BookPublisher.Schemas.PublicationSchema publication, FeatureType[] features, object a, object b, object c, bool d, bool e, object f)
		{
			pageList = new List<BookPageLayoutViewModel>();
			SetHistory(new CommandHistory());
		}

		public IEnumerable<BookPageLayoutViewModel> BookFeatureVMs { get { return pageList; } }

		public EcommerceBasicElements EcommerceBasicElements { get; } = new EcommerceBasicElements();

		public MediaManager MediaManager { get; } = new MediaManager();

		public object proof;

		/// <summary>
		/// What the property editors (Controls5.ColorEditorBase) change the selected items and take
		/// their pages through: each change is applied and the changes are undone as one.
		/// </summary>
		public void Modify<T>(System.Func<T, ITransaction> change) where T : ContentEditorItemVM
		{
			var changes = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<T>(SelectedItems ?? new ObservableCollection<ContentEditorItemVM>()), change));
			foreach (var step in changes)
				step.Commit();
			history?.PushCommand(new CompositeTransactions.CompositeCommand(changes));
		}

		/// <summary>
		/// The colour picker, joined to its view model as the start joins the main window, starting
		/// from the colour; done gets the colour confirmed in it, or null.
		/// </summary>
		public void BrowseForColor(System.Drawing.Color? color, System.Action<System.Drawing.Color?> done)
		{
			var picker = new ColorPickerDialog.ColorPickerViewModel(new ColorPicking2.ColorEditorModel(color ?? System.Drawing.Color.Empty, new ColorSelections.ColorSelection(), true, false)) { SelectedColor = color };
			var dialog = new ColorPickerWindows.ColorPickerDialog { DataContext = picker };
			picker.BindWindow(dialog);
			picker.AddCommandBindings(dialog.CommandBindings);
			picker.RequestClose += (sender, e) => dialog.Close();
			dialog.ShowDialog();
			picker.Dispose();
			done(picker.GetDialogResult() == Dialogs3.ButtonResult.OK ? picker.SelectedColor : null);
		}

		/// <summary>
		/// The page the editor edits, of those it shows; its items take what is added or dropped.
		/// </summary>
		internal void SetCurrentPage(BookPage page)
		{
			currentPage = page;
			_DisplayNumber = page.DisplayNumber;
			RaisePropertyChanged(() => DisplayNumber);
		}

		/// <summary>
		/// What the page editor (BookEditor.Pages.PageEditDlg) opens the editor with: the pages of
		/// the book in its page browser, the page to edit among them.
		/// </summary>
		public ContentEditorVM(BookPage page, IEnumerable<BookPage> pages)
		{
			SelectedItems = new ObservableCollection<ContentEditorItemVM>();
			ContentEditorItemPropertiesPopupWindowVM = new ContentEditorItemPropertiesPopupWindowVM(this);
			SetHistory(new CommandHistory());
			SetPageList(pages.Select(each => new BookPageLayoutViewModel(new PageThumbnails.PageThumbnailViewModel(each))).ToList());
			SetCurrentPage(page);
		}

		public Controls5.ContentEditorChild CurrentChild { get { return new Controls5.ContentEditorChild(pageList); } }
	}
}
