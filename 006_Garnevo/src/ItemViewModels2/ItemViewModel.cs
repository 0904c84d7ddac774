/*
 * Wraps an e-commerce item for a data-bound view and reads and writes its fields directly on the
 * item. Each edit through a setter updates the item, raises StateChanged so owners can react to
 * the changed content, and then raises PropertyChanged for the edited property. Selection lives
 * only in the view model and is reported through PropertyChanged alone. Price text goes through
 * the supplied currency format, and the image properties come from the item's first media entry of
 * image kind. Refresh re-announces the displayed properties after the item changes from outside.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using App.Expressions;
using App.Media2;
using CurrencyFormatting;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;

namespace ItemViewModels2
{
	class ItemViewModel : CommandBindingHostBase
	{
		/// <summary>
		/// Used only by PriceFormatted, so its rules decide the text shown for every price.
		/// </summary>
		readonly ICurrencyFormat _currencyFormat;
		public readonly Item Item;
		bool _isSelected;
		/// <summary>
		/// Starts with an empty handler so the setters can raise it without a null check.
		/// </summary>
		public event EventHandler StateChanged = delegate { };

		public ItemViewModel(Item item, ICurrencyFormat currencyFormat)
		{
			_currencyFormat = currencyFormat;
			Item = item;
		}

		public string Id
		{
			get { return Item.Id; }
		}

		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				// Assigning the value it already holds returns here, so bindings get no extra
				// notification.
				if (_isSelected == value)
					return;

				_isSelected = value;
				NotifyPropertyChanged(IsSelectedChangedArgs);
			}
		}

		public string Name
		{
			get
			{
				return Item.Name;
			}
			set
			{
				Item.Name = value;
				// Raised before PropertyChanged, and raised even when the new name equals the old
				// one.
				StateChanged(this, EventArgs.Empty);
				NotifyPropertyChanged(NameChangedArgs);
			}
		}

		public string Description
		{
			get
			{
				return Item.Description;
			}
			set
			{
				Item.Description = value;
				StateChanged(this, EventArgs.Empty);
				NotifyPropertyChanged(DescriptionChangedArgs);
			}
		}

		public string SKU
		{
			get
			{
				return Item.SKU;
			}

			set
			{
				Item.SKU = value;
				StateChanged(this, EventArgs.Empty);
				NotifyPropertyChanged(SkuChangedArgs);
			}
		}

		public string Url
		{
			get { return Item.Url; }
			set
			{
				Item.Url = value;
				StateChanged(this, EventArgs.Empty);
				NotifyPropertyChanged(UrlChangedArgs);
			}
		}

		public decimal Price
		{
			get { return Item.Price; }
			set
			{
				Item.Price = value;
				StateChanged(this, EventArgs.Empty);
				// PriceFormatted has no setter, so its change is announced here along with Price;
				// otherwise bound text would keep showing the old price.
				NotifyPropertyChanged(PriceChangedArgs);
				NotifyPropertyChanged(PriceFormattedChangedArgs);
			}
		}

		public string PriceFormatted
		{
			get { return _currencyFormat.Format(Price); }
		}

		public string ImageUrl
		{
			get
			{
				// Picks the first image entry in the item's media order and gives null when there
				// are no image entries.
				var media = Item.Media.FirstOrDefault(m => m.Type == MediaKind.Image);
				return media == null ? null : media.Url;
			}
		}

		public string ThumbnailUrl
		{
			get
			{
				var media = Item.Media.FirstOrDefault(m => m.Type == MediaKind.Image);
				return media == null ? null : media.Url;
			}
		}

		public bool HasImage
		{
			// False both when the item has no image entry and when that entry's Url is null.
			get { return ImageUrl != null; }
		}

		public void Refresh()
		{
			NotifyPropertyChanged(NameChangedArgs);
			NotifyPropertyChanged(DescriptionChangedArgs);
			NotifyPropertyChanged(SkuChangedArgs);
			NotifyPropertyChanged(UrlChangedArgs);
			NotifyPropertyChanged(PriceChangedArgs);
			NotifyPropertyChanged(PriceFormattedChangedArgs);
			NotifyPropertyChanged(ImageUrlChangedArgs);
			NotifyPropertyChanged(ThumbnailUrlChangedArgs);
			NotifyPropertyChanged(HasImageChangedArgs);
			NotifyPropertyChanged(IsSelectedChangedArgs);
		}

		#region Settings constants
		/// <summary>
		/// Each is built once for the type from a property expression and reused for every
		/// notification, so raising an event creates no new event args.
		/// </summary>
		public static readonly PropertyChangedEventArgs IdChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.Id);
		public static readonly PropertyChangedEventArgs IsSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.IsSelected);
		public static readonly PropertyChangedEventArgs NameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.Name);
		public static readonly PropertyChangedEventArgs DescriptionChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.Description);
		public static readonly PropertyChangedEventArgs SkuChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.SKU);
		public static readonly PropertyChangedEventArgs UrlChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.Url);
		public static readonly PropertyChangedEventArgs PriceChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.Price);
		public static readonly PropertyChangedEventArgs PriceFormattedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.PriceFormatted);
		public static readonly PropertyChangedEventArgs ImageUrlChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.ImageUrl);
		public static readonly PropertyChangedEventArgs ThumbnailUrlChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.ThumbnailUrl);
		public static readonly PropertyChangedEventArgs HasImageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemViewModel>(query => query.HasImage);
		#endregion
	}
}
