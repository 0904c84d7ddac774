/*
 * Keeps a replaceable collection of notifying items and a selected item, and raises a shared
 * property-change notification whenever the selection is assigned. A static constructor builds
 * that notification argument and starts one timer for the whole type, whose handler does nothing.
 * The skin checks return true and the name and key lookups return null, whatever they are given.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Models;
using FileModels;
using App.Presentation.Items;
using App.Expressions;
using Garnevo.Publisher2.Framework;

namespace Templating2
{
	internal abstract class
		TemplateSelectorBase
		: CommandBindingHostBase
	{
		/// <summary>
		/// Built once in the static constructor and reused for every SelectedItem notification.
		/// </summary>
		public static readonly PropertyChangedEventArgs SelectedItemChangedArgs;
		
		private FileItem _containerTableOfContent;

		private IEnumerable<LocalizedItem> _defaultTemplates;

		private NotifyingItem _selectedItem;

		private ObservableCollection<NotifyingItem> _items;

		/// <summary>
		/// Static, so all instances share one timer.
		/// </summary>
		private static System.Timers.Timer _timer;

		public ObservableCollection<NotifyingItem> Items
		{
			get { return _items; }
			// Swapping the collection raises no change notification.
			set { _items = value; }
		}

		public NotifyingItem SelectedItem
		{
			get { return _selectedItem; }
			// Raises the notification on every assignment, even when the value is unchanged.
			set { _selectedItem = value; OnPropertyChanged(SelectedItemChangedArgs); }
		}

		public NotifyingItem ResolveSelectedItem() => SelectedItem;

		public abstract string GetTemplateKey();

		static TemplateSelectorBase ()
		{
			SelectedItemChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TemplateSelectorBase> (item => item.SelectedItem);
			// The interval is in milliseconds, so 191000 fires about every 191 seconds.
			_timer = new System.Timers.Timer (191000);
			_timer.Enabled = true;
			_timer.Elapsed += _timer_Elapsed;
		}

		public FileItem UserTemplate
		{
			get { return _containerTableOfContent; }
			// Exposes the _containerTableOfContent field; only this class can assign it.
			private set { _containerTableOfContent = value; }
		}              

		/// <summary>
		/// No-op by default, and chapter is null when omitted.
		/// </summary>
		protected virtual void LoadTemplates(IEnumerable<LocalizedItem> defaultTemplates, LocalizedItem chapter=null)            
		{
		}
		
		public void Refresh()
		{
			
		}

		public bool ValidateSkin(string skin)
		{
			return true;
		}		

		protected virtual bool CanApplySkin(string templateId)
		{
			return true;	
		}

		public string BuildTemplateName()
		{
			return null;
		}

		public static string GetItemKey(NotifyingItem b)
		{
			return null;
		}

		private static void _timer_Elapsed (object sender, System.Timers.ElapsedEventArgs e)
		{
		}

	}
}
