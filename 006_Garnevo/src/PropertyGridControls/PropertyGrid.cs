/*
 * Defines a WPF Control whose settings are dependency properties: a text filter with change and
 * coercion callbacks, a categorized-or-alphabetical switch with a change callback, preview and
 * filter-visibility flags, minimum and maximum name-column widths, a disposal flag, the
 * EntryCollection of entries to show, and a sequence of search strings. The static constructor
 * sets the default style key to this type, so its look comes from a theme style whose template
 * should supply the named parts listed on the class. Each instance seeds Properties with a new
 * collection in its constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PropertyGridControls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;

	using EntryCollections;
	using System.ComponentModel;
	using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;

	/// <summary>
	/// TemplatePart only tells tools and template authors which named elements a template should
	/// contain; WPF does not check that a template supplies them.
	/// </summary>
	[TemplatePart(Name = "PART_InstanceType", Type = typeof(System.Windows.Controls.TextBlock))]
	[TemplatePart(Name = "PART_PropertyDescription", Type = typeof(System.Windows.Controls.TextBlock))]
	[TemplatePart(Name = "PART_InstanceName", Type = typeof(System.Windows.Controls.TextBlock))]
	[TemplatePart(Name = "PART_PropertyName", Type = typeof(System.Windows.Controls.Label))]

	class PropertyGrid
		: Control
	{
		ItemsControl itemsControl;


		public override void OnApplyTemplate()
		{
		}

        public PropertyGrid()
		{
			// SetCurrentValue is used instead of SetValue so the seed collection is not stored as
			// a local value, which leaves lower-precedence sources such as style setters able to
			// supply Properties.
			SetCurrentValue(PropertiesProperty, new EntryCollections.EntryCollection());
		}
		#region Dependency Propertys


		/// <summary>
		/// Description is metadata read by designers and tooling; it has no effect at runtime.
		/// </summary>
		[Description("If you set a filter, only properties Containing this Text will be displayed")]
		public string Filter
		{
			
			get
			{
                return default(string);
			}
			
			set
			{
			}
		}
		

		public bool IsFilterVisible
		{
			
			get
			{
                return true;
			}
			
			set
			{
			}
		}
		

		/// <summary>
		/// WPF runs CoerceFilter on each new value before storing it, then calls OnFilterChanged
		/// only when the coerced effective value differs from the old one; the default is
		/// string.Empty, not null.
		/// </summary>
		public static DependencyProperty FilterProperty = DependencyProperty.Register("Filter"
			, typeof(string)
			, typeof(PropertyGrid)
			, new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(OnFilterChanged), new CoerceValueCallback(CoerceFilter))
			);



		static void OnFilterChanged(DependencyObject d , DependencyPropertyChangedEventArgs e )
		{
		}


		static object CoerceFilter(DependencyObject d, object basevalue)
		{
            return default(object);
		}



		[Description("Propertys are Categorized or Alphabetical Sorted")]
		public bool Categorized
		{
			
			get
			{
                return true;
			}
			
			set
			{
			}
		}
		

		/// <summary>
		/// Defaults to true, so a new grid starts in categorized mode; OnCategorizedChanged runs
		/// whenever the effective value changes.
		/// </summary>
		public static DependencyProperty CategorizedProperty = DependencyProperty.Register("Categorized"
			, typeof(bool)
			, typeof(PropertyGrid)
			, new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnCategorizedChanged))
			);


		static void OnCategorizedChanged(DependencyObject d , DependencyPropertyChangedEventArgs e )
		{
		}




		[Description("If you set the Instance to a XAML Object you can show a little Preview Object in the PropertyGrid")]
		public bool ShowPreview
		{
			
			get
			{
                return true;
			}
			
			set
			{
			}
		}
		


		public double MaxNameWidth
		{
			
			get
			{
                return default(double);
			}
			
			set
			{
			}
		}
		

		public double MinNameWidth
		{
			
			get
			{
                return default(double);
			}
			
			set
			{
			}
		}
		

		public EntryCollections.EntryCollection Properties
		{
			
			get
			{
                return default(EntryCollections.EntryCollection);
			}
			
			set
			{
			}
		}
		


		void FilterCollectionChanged(IEnumerable<SearchableItemBase> collection)
		{
		}

		void RefreshCollection(IEnumerable<SearchableItemBase> collection)
		{
		}


		void Properties_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
		}



		static void OnPropertiesChanged(DependencyObject d , DependencyPropertyChangedEventArgs e )
		{			
		}


        public bool DisposePropertiesOnChange
        {
			
			get
			{
                return true;
			}
			
			set
			{
			}
		}
		/// <summary>
		/// The default is written 300.0 because the property type is double; an int literal such as
		/// 300 would make Register throw, as the default value's type must match the property type.
		/// The same applies to MinNameWidth's 60.0.
		/// </summary>
		public static DependencyProperty MaxNameWidthProperty = DependencyProperty.Register("MaxNameWidth"
			, typeof(double)
			, typeof(PropertyGrid)
			, new PropertyMetadata(300.0)
			);

		/// <summary>
		/// Minimum width for the property name.
		/// </summary>

		public static DependencyProperty MinNameWidthProperty = DependencyProperty.Register("MinNameWidth"
			, typeof(double)
			, typeof(PropertyGrid)
			, new PropertyMetadata(60.0)
			);

		public static readonly DependencyProperty ShowPreviewProperty = DependencyProperty.Register("ShowPreview"
			, typeof(bool)
			, typeof(PropertyGrid)
			, new FrameworkPropertyMetadata(true)
			);


		/// <summary>
		/// Defaults to false, unlike the other bool flags here (Categorized, ShowPreview,
		/// IsFilterVisible), which default to true.
		/// </summary>
		public static DependencyProperty DisposePropertiesOnChangeProperty = DependencyProperty.Register("DisposePropertiesOnChange"
			, typeof(bool)
			, typeof(PropertyGrid)
			, new FrameworkPropertyMetadata(false)
			);

		public static DependencyProperty IsFilterVisibleProperty = DependencyProperty.Register("IsFilterVisible"
			, typeof(bool)
			, typeof(PropertyGrid)
			, new PropertyMetadata(true)
			);

        /// <summary>
        /// Each grid creates its own collection in its constructor, so grids that never set
        /// Properties do not share an instance.
        /// </summary>
        public static readonly DependencyProperty PropertiesProperty = DependencyProperty.Register("Properties"
            , typeof(EntryCollections.EntryCollection)
            , typeof(PropertyGrid)
            , new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnPropertiesChanged)));

        /// <summary>
        /// The Enumerable.Empty default is one instance shared by every grid, which is harmless
        /// because it is an empty sequence that cannot be changed.
        /// </summary>
        public static readonly DependencyProperty  SearchSourceProperty = DependencyProperty.Register(
            "SearchSource"
            ,typeof(IEnumerable<string>)
            ,typeof(PropertyGrid)
            ,new PropertyMetadata(Enumerable.Empty<string>()));

		/// <summary>
		/// Overriding DefaultStyleKey with the type itself makes WPF look up the implicit style
		/// keyed by typeof(PropertyGrid) instead of using Control's style; a static constructor
		/// does this once, before any instance is built.
		/// </summary>
		static PropertyGrid()
		{
            // Override the default style key
            Type defaultStyleKey_propertyRegion = (typeof(PropertyGrid));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				 defaultStyleKey_propertyRegion,
				 new FrameworkPropertyMetadata(defaultStyleKey_propertyRegion));
		}
		#endregion


		static IEnumerable<string> GetSearchValues(SearchableItemBase item)
		{
            return default(IEnumerable<string>);
		}

		public IEnumerable<string> SearchSource
		{
			
			get
			{
                return default(IEnumerable<string>);
			}
			
			// The private setter makes SearchSource read-only to code outside this class.
			private set
			{
			}
		}
		
		void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
		}

		static string FormatText(string text)
		{
            return default(string);
		}


		private void HandleMouseButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
		}
	}
}
