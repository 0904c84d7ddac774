/*
 * Wraps a TemplateItemBase as a selectable, localizable list entry. The constructor stores the
 * item and creates a RoutedCommand. Once a host passes its CommandBindingCollection to
 * AddCommandBindings, executing that command raises Modified. DisplayName and Description can be
 * set only by this class or subclasses, and DisplayNameFull mirrors DisplayName.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using App.Expressions;
using LocalizationKeys;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Garnevo.Publisher2.Properties;
using Templates2;

namespace App.Presentation.Items
{
	[Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization.Localizable]
	internal class LocalizedItem : CommandBindingHostBase
	{
		/// <summary>
		/// Built once in the static constructor from property expressions, so change notifications
		/// for these properties can reuse one args instance.
		/// </summary>
		public static readonly PropertyChangedEventArgs DisplayNameFullChangedArgs;
		public static readonly PropertyChangedEventArgs IsModifiedChangedArgs;

		private string title;

		/// <summary>
		/// Starts with an empty handler, so raising it in OnSelectExecuted needs no null check even
		/// when nothing subscribes.
		/// </summary>
		public event EventHandler Modified = delegate { };

		[LocalizableKey(TemplateSection.Templates)]
		public string Name
		{
			get
			{
				return Garnevo.Publisher2.Properties.Resources.SidePaneContent_TemplateRepository;
			}
		}
		[LocalizableProperty("Name")]
		public string DisplayName { get; protected set; }
		[LocalizableProperty("Description")]
		public string Description { get; protected set; }
		public string DisplayNameFull
		{
			get
			{
				return DisplayName;
			}
		}
		public string GetTitle()
		{
			return this.title;
		}
		/// <summary>
		/// Stores the title without raising any change notification.
		/// </summary>
		public void SetTitle(string value)
		{
			this.title = value;
		}
		public BitmapSource LargeImage
		{
			get
			{
				return null;
			}
		}
		public ICommand SelectCommand { get; private set; }
		public TemplateItemBase Data { get; private set; }
		/// <summary>
		/// Reads true in every case, and the setter discards its value.
		/// </summary>
		public bool IsModified
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		public bool HasLargeImage
		{
			get
			{
				return true;
			}
		}
		public LocalizedItem(TemplateItemBase repository)
		{
			Data = repository;
			SelectCommand = new RoutedCommand();
		}
		public override void AddCommandBindings(CommandBindingCollection commandBindings)
		{
			// Without this binding, executing SelectCommand does nothing, because a RoutedCommand
			// only runs through a matching CommandBinding.
			commandBindings.Add(new CommandBinding(SelectCommand, OnSelectExecuted));
		}
		private void OnSelectExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			this.Modified(this, EventArgs.Empty);
		}
		protected override void onDispose(bool disposing)
		{
			base.onDispose(disposing);
		}
		static LocalizedItem()
		{
			DisplayNameFullChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LocalizedItem>(x => x.DisplayNameFull);
			IsModifiedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LocalizedItem>(x => x.IsModified);
		}

		/// <summary>
		/// True for a template the user saved rather than one that ships with the program (read by
		/// TemplateSelection.TemplateSelectionViewModelBase).
		/// </summary>
		public bool IsUserTemplate { get; set; }
	}
}
