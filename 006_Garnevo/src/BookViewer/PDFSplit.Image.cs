/*
 * Holds a page viewer's page state and raises PageChanged events. TryOpenSource resets the first
 * and last page, the current color and the highlight through ClearState, then raises one event for
 * the first-page slot and one for the last-page slot. ApplyHighlight stores a background color
 * that the next ClearState copies into Color, then calls Reset, which goes through Refresh.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using Graphics;
using Geometry3 = BookPublisher.Schemas;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;

namespace BookViewer
{
	partial class PageViewer
	{
		#region Events
		/// <summary>
		/// Backing delegate for PageChanged; the explicit add and remove accessors combine handlers
		/// into it, and OnPageChanged reads it.
		/// </summary>
		private PageChangedHandler pageChanged;
        public event PageChangedHandler PageChanged
        {
            add => this.pageChanged += value;
            remove => this.pageChanged -= value;
        }
		#endregion

		#region Constants
		/// <summary>
		/// Filled once by the static constructor and keyed by strings returned from
		/// Bootstrapper.GetResource.
		/// </summary>
		private static readonly Dictionary<string, Size> pageSizes;
		#endregion

		#region Variables
		private bool isLoaded;
        private Color backgroundColor;
		private readonly Geometry3.PublicationSchema schema;
        private bool isDoublePage;
        private Color? highlight;
		private BookPage firstPage;
		private BookPage lastPage;
		#endregion

		#region Properties
		public bool IsLoaded
		{
			get => this.isLoaded;
			set => this.isLoaded = value;
		}
		public bool IsDoublePage
		{
			get => this.isDoublePage;
			set => this.isDoublePage = value;
		}
		private Color? Highlight
		{
			get => this.highlight;
			set => this.highlight = value;
		}
		public BookPage FirstPage
		{
			get => this.firstPage;
			private set => this.firstPage = value;
		}
		public BookPage LastPage
		{
			get => this.lastPage;
			private set => this.lastPage = value;
		}
        public Color Color { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Initialize is called before any GetResource call. Dictionary.Add throws on a duplicate
		/// key, so if two resource strings were equal, type initialization would fail.
		/// </summary>
		static PageViewer()
		{
			Runtime2.Bootstrapper.Initialize();
			Dictionary<string, Size> sizes = new Dictionary<string, Size>();
			sizes.Add(Runtime2.Bootstrapper.GetResource(56342), new Size(430, 595));
			sizes.Add(Runtime2.Bootstrapper.GetResource(56364), new Size(300, 300));
			sizes.Add(Runtime2.Bootstrapper.GetResource(56392), new Size(100, 100));
			pageSizes = sizes;
		}

		public PageViewer(Geometry3.PublicationSchema schema) => this.schema = schema;
		#endregion

		#region Methods
		public void Reset() => this.Refresh();
		public void ApplyHighlight(Color? color = null)
		{
			// Passing null stores Transparent, which ClearState treats as no color to apply.
			this.backgroundColor = color ?? Color.Transparent;
			this.Reset();
		}
		public bool TryOpenSource(Uri source, bool asImage)
		{
			this.ClearState();
			// Both events raised here carry IsFirst true; only the second has IsLast true.
			this.NotifyPage(this.FirstPage, false);
			this.NotifyPage(this.LastPage, true);
			return true;
		}
		private void Refresh()
		{
		}
		private void ClearState()
		{
			this.FirstPage = null;
			this.LastPage = null;
			// Color keeps its earlier value when the background is Transparent; for example, after
			// ApplyHighlight(Color.Red), Color becomes Red, and a later ApplyHighlight() leaves it
			// Red.
			this.Color = this.backgroundColor == Color.Transparent ? this.Color : this.backgroundColor;
			this.Highlight = null;
		}
		private void AttachEditor(IImageEditor editor, string extension, string title)
		{
		}
		private void ConfigureEditor(IImageEditor editor)
		{
		}
		private void NotifyPage(BookPage page, bool isLast) => this.OnPageChanged(new PageChangedEventArgs(false, false, true, isLast));
		/// <summary>
		/// The null-conditional call means raising the event with no subscribers does nothing.
		/// </summary>
		private void OnPageChanged(PageChangedEventArgs args) => this.pageChanged?.Invoke(this, args);
		private static IImageEditor CreateEditorForPage(BookPage page) => null;
		private static IImageEditor CreateEditor(string extension, Size size) => null;
		#endregion

		#region Nested Types
		public class PageChangedEventArgs : EventArgs
		{
			#region Properties
			private bool canGoBack;
			public bool CanGoBack
			{
				get => this.canGoBack;
				private set => this.canGoBack = value;
			}
			private bool canGoForward;
			public bool CanGoForward
			{
				get => this.canGoForward;
				private set => this.canGoForward = value;
			}
			private bool isFirst;
			public bool IsFirst
			{
				get => this.isFirst;
				private set => this.isFirst = value;
			}
			private bool isLast;
			public bool IsLast
			{
				get => this.isLast;
				private set => this.isLast = value;
			}
			#endregion
			#region Constructors
			/// <summary>
			/// Each flag is set only here, through the private setters, so an instance's values
			/// never change after construction.
			/// </summary>
			public PageChangedEventArgs(bool canGoBack, bool canGoForward, bool isFirst, bool isLast)
			{
				this.CanGoBack = canGoBack;
				this.CanGoForward = canGoForward;
				this.IsFirst = isFirst;
				this.IsLast = isLast;
			}
			#endregion
		}
		#endregion
	}
}
