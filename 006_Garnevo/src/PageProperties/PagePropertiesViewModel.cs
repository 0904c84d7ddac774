/*
 * Page properties panel view model that holds child view models for the property editors, tracks
 * the page chosen in the page list, and derives its title from that selection. Selecting a page
 * replaces the subscription and raises a title change. Command bindings are forwarded to whichever
 * child view models are set.
 */
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using App.Localization;
using BookEditor.Pages;
using BookPages5;
using MediaPreview;
using Garnevo.Publisher2.Framework;
using PublisherProjectUi;
using StyleTreeEditor;
using TemplateManagement;
using TemplateSelection;
using TocEditor2;

namespace PageProperties
{
	internal class PagePropertiesViewModel : CommandBindingHostBase
	{
		private ProjectWindowViewModel _projectWindow;
		/// <summary>
		/// Built once and reused for every title change notification, so no new event arguments are
		/// allocated per selection.
		/// </summary>
		public static readonly PropertyChangedEventArgs PagePropertiesTitleChanged =
			NotifyPropertyBase.CreateChangedArgsFor<PagePropertiesViewModel>(a => a.PagePropertiesTitle);
		private TemplateSettingsViewModel _localesSelectorVm;
		private BookPageSource _propertyVm;
		private TocTreeView _tocVm;
		private LocaleSource _localesVm;
		private StyleTreeViewModel _skinEditorVm;
		private MediaPreviewViewModel _mediaBoxVm;
		private TemplateSelectionViewModelBase _skinSelectorVm;
		private PageListViewModel.PageListSubscription _selectedPageProps;

		public TemplateSettingsViewModel LocalesSelectorVm
		{
			get { return _localesSelectorVm; }
			private set { _localesSelectorVm = value; }
		}

		public BookPageSource PropertyVm
		{
			get { return _propertyVm; }
			private set { _propertyVm = value; }
		}

		public TocTreeView TocVm
		{
			get { return _tocVm; }
			private set { _tocVm = value; }
		}

		public LocaleSource LocalesVm
		{
			get { return _localesVm; }
			private set { _localesVm = value; }
		}

		public StyleTreeViewModel SkinEditorVm
		{
			get { return _skinEditorVm; }
			private set { _skinEditorVm = value; }
		}

		public MediaPreviewViewModel MediaBoxVm
		{
			get { return _mediaBoxVm; }
			private set { _mediaBoxVm = value; }
		}

		public TemplateSelectionViewModelBase SkinSelectorVm
		{
			get { return _skinSelectorVm; }
			private set { _skinSelectorVm = value; }
		}

		public PageListViewModel.PageListSubscription SelectedPageProps
		{
			get { return _selectedPageProps; }
			private set { _selectedPageProps = value; }
		}

		/// <summary>
		/// This property is read-only and derived from the subscription, so it raises no change
		/// itself; any code that changes SelectedPageProps must raise PagePropertiesTitleChanged.
		/// </summary>
		public string PagePropertiesTitle
		{
			// With no page selected, the title is an empty string rather than null.
			get { return _selectedPageProps != null ? _selectedPageProps.ToString() : string.Empty; }
		}

		public PagePropertiesViewModel(ProjectWindowViewModel a, bool b)
		{
			_projectWindow = a;
		}

		/// <summary>
		/// Shows the properties of the page the page list selected.
		/// </summary>
		public void SelectPage(Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage page)
		{
			// A null page clears the selection instead of building a subscription around null.
			SelectedPageProps = page == null ? null : new PageListViewModel.PageListSubscription(page);
			RaisePropertyChanged(PagePropertiesTitleChanged);
		}

		/// <summary>
		/// Each child is optional: null ones are skipped, and the others add their bindings to the
		/// same collection in this fixed order.
		/// </summary>
		public override void AddCommandBindings(CommandBindingCollection a)
		{
			if (LocalesSelectorVm != null)
				LocalesSelectorVm.AddCommandBindings(a);
			if (TocVm != null)
				TocVm.AddCommandBindings(a);
			if (SkinEditorVm != null)
				SkinEditorVm.AddCommandBindings(a);
			if (MediaBoxVm != null)
				MediaBoxVm.AddCommandBindings(a);
			if (SkinSelectorVm != null)
				SkinSelectorVm.AddCommandBindings(a);
		}
	}
}
