/*
 * Holds one tree node's state for data binding. Setting the expanded flag, the selected flag or
 * the child collection raises a change notification through the base class, using event-args
 * objects that the static constructor builds once for the type and every setter reuses. Title and
 * Parent are plain auto-properties and raise no notification.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using App.Expressions;
using Garnevo.Publisher2.Framework;

namespace TreeViewModel
{
	internal class TreeNodeViewModel : CommandBindingHostBase
	{
		public static readonly PropertyChangedEventArgs IsExpandedChangedArgs;
		private bool isExpanded;

		public static readonly PropertyChangedEventArgs IsSelectedChangedArgs;
		private bool isSelected;

		private readonly TreeNodeViewModel owner;

		public static readonly PropertyChangedEventArgs ChildrenChangedArgs;
		private string title;
		private ObservableCollection<TreeNodeViewModel> children;
		private TreeNodeViewModel parent;

		protected TreeNodeViewModel(TreeNodeViewModel parent, bool state)
		{
		}

		/// <summary>
		/// Runs once, before the type is first used, so all instances share these three event-args
		/// objects.
		/// </summary>
		static TreeNodeViewModel()
		{
			IsSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNodeViewModel>(node => node.IsSelected);
			IsExpandedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNodeViewModel>(node => node.IsExpanded);
			ChildrenChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNodeViewModel>(node => node.Children);
		}

		public virtual string Title
		{
			get;
			set;
		}

		public string GetTitle()
		{
			return Title;
		}

		public bool IsExpanded
		{
			get { return isExpanded; }
			// The notification fires on every assignment, even when the new value equals the old
			// one.
			set { isExpanded = value; OnPropertyChanged(IsExpandedChangedArgs); }
		}

		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; OnPropertyChanged(IsSelectedChangedArgs); }
		}

		public bool GetIsSelected()
		{
			return IsSelected;
		}

		public ObservableCollection<TreeNodeViewModel> Children
		{
			get { return children; }
			// Only swapping the collection reference is reported here; item adds and removes are
			// raised by the ObservableCollection itself.
			set { children = value; OnPropertyChanged(ChildrenChangedArgs); }
		}

		public TreeNodeViewModel Parent
		{
			get;
			private set;
		}

		protected virtual void OnStateChanged(bool value = false)
		{
		}
	}
}
