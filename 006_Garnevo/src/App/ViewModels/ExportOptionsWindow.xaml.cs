/*
 * A dialog window that exposes four page-visibility flags raising change notifications, keeps the
 * PageVisibility2 model it is given both as DataContext and as a field that GetVisibility returns,
 * and registers an OK command when command bindings are added. The constructor sets every flag to
 * true after calling Navigator.SetCommands, whatever values the model holds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using log4net;
using System.Management;
using App.Presentation;
using App.Expressions;
using App.Models3;

namespace App.ViewModels
{
	internal class PageVisibilityViewModel : DialogWindowBase
	{
		/// <summary>
		/// Precomputed event arguments for each flag's name; the setters themselves raise their
		/// notifications through the lambda form of OnPropertyChanged.
		/// </summary>
		public static readonly PropertyChangedEventArgs AllPagesVisibleArgs = NotifyPropertyBase.CreateChangedArgsFor<PageVisibilityViewModel>(e => e.AllPagesVisible);
		bool allPagesVisible;
		/// <summary>
		/// Each setter raises the change notification on every assignment, even when the new value
		/// equals the old one.
		/// </summary>
		public bool AllPagesVisible { get { return allPagesVisible; } set { allPagesVisible = value; OnPropertyChanged(() => AllPagesVisible); } }

		public static readonly PropertyChangedEventArgs CurrentPagesVisibleArgs = NotifyPropertyBase.CreateChangedArgsFor<PageVisibilityViewModel>(e => e.CurrentPagesVisible);
		bool currentPagesVisible;
		public bool CurrentPagesVisible { get { return currentPagesVisible; } set { currentPagesVisible = value; OnPropertyChanged(() => CurrentPagesVisible); } }

		public static readonly PropertyChangedEventArgs BookmarkedPagesVisibleArgs = NotifyPropertyBase.CreateChangedArgsFor<PageVisibilityViewModel>(e => e.BookmarkedPagesVisible);
		bool bookmarkedPagesVisible;
		public bool BookmarkedPagesVisible { get { return bookmarkedPagesVisible; } set { bookmarkedPagesVisible = value; OnPropertyChanged(() => BookmarkedPagesVisible); } }

		public static readonly PropertyChangedEventArgs SelectedPagesVisibleArgs = NotifyPropertyBase.CreateChangedArgsFor<PageVisibilityViewModel>(e => e.SelectedPagesVisible);
		bool selectedPagesVisible;
		public bool SelectedPagesVisible { get { return selectedPagesVisible; } set { selectedPagesVisible = value; OnPropertyChanged(() => SelectedPagesVisible); } }


		PageVisibility2 viewmodel;

		// What the window binds to: the PageVisibility2 model given to the constructor.
		public object DataContext { get; private set; }

		public PageVisibility2 GetVisibility()
		{
			return viewmodel;
		}

		public void SetVisibility(PageVisibility2 value)
		{
			// Replaces only the field that GetVisibility reads; DataContext keeps the object
			// passed to the constructor.
			viewmodel = value;
		}

		public PageVisibilityViewModel(PageVisibility2 viewmodel)
			: base()
		{
			this.DataContext = viewmodel;
			this.viewmodel = viewmodel;
			// Called before the four flags are assigned, so at that point all of them are still
			// false.
			Navigator.SetCommands(this);
			this.AllPagesVisible = true;
			this.CurrentPagesVisible = true;
			this.BookmarkedPagesVisible = true;
			this.SelectedPagesVisible = true;
		}

		public ICommand OKCommand { get; set; }

		public override void AddCommandBindings(CommandBindingCollection coll)
		{
			// Each call creates a new command instance and overwrites OKCommand, so only the
			// binding added by the latest call refers to the command the property now holds.
			OKCommand = new RoutedUICommand(null, "OKCommand", typeof(PageVisibilityViewModel));
			CommandBinding closeBinding = new CommandBinding(OKCommand, this.OKCommandExecuted);

			coll.Add(closeBinding);
		}


		private void OKCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{

		}
	}
}
