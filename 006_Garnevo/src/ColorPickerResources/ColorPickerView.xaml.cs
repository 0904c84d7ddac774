/*
 * A helper window linked to a ColorPickerDialog that moves into view or minimizes on request. A
 * static constructor builds one dropper cursor from resource bytes, and all instances share it.
 * SetColorPickerEnabled decides whether to show the window by checking for an open SimplePage.
 * Left-button releases skip the base handling while that cursor is the override cursor.
 */
using System.Windows;
using System.Windows.Input;
using ButtonDialogs;
using ColorPickerWindows;
using ComponentPanels;

namespace ColorPickerResources
{
	/// <summary>
	/// Interaction logic for ColorPickerView.xaml
	/// </summary>
	public partial class ColorPickerView : ButtonDialogWindow
	{
		public override string AutomationID { get { return null; } }

        ColorPickerWindows.ColorPickerDialog _colorPickerWindow;

        public ColorPickerWindows.ColorPickerDialog ColorPickerWindow
        {
            get { return _colorPickerWindow; }
            set { _colorPickerWindow = value; }
        }

        ///////////////////////////////////////////////////////////////////////////////////////////
        static readonly Cursor MyCursor;

        /// <summary>
        /// The static constructor runs once, before the first ColorPickerView is used, so each view
        /// shares the same Cursor object.
        /// </summary>
        static ColorPickerView()
        {
            using( var temp = new System.IO.MemoryStream( Garnevo.Publisher2.Properties.Resources.dropper_cursor_icon ) )
                MyCursor = new Cursor( temp );
        }

        public void SetColorPickerEnabled( bool sw )
        {
            bool isAlreadyOpened = false;

            foreach( Window wx in Application.Current.Windows )
                if( wx.GetType() == typeof( SimplePage ) )
                    isAlreadyOpened = true;

            // The window is shown only when true is passed and no SimplePage is open; passing
            // false, or having a SimplePage open, minimizes it.
            if( isAlreadyOpened == false && sw==true)
            {
                // Placement is proportional to the virtual screen, for example 1920 by 1080 gives
                // Left 1536 and Top 162.
                this.Left = SystemParameters.VirtualScreenWidth * 80.0 / 100;
                this.Top = SystemParameters.VirtualScreenHeight * 15 / 100;

                this.WindowState = WindowState.Normal;
                this.Focus();
                this.Activate();
            }
            else
            {
                this.WindowState = WindowState.Minimized;
            }
        }

        protected override void OnMouseLeftButtonUp( MouseButtonEventArgs e )
        {
            // When the dropper cursor is the override cursor, the release is swallowed here and
            // never reaches the base window.
            if( Mouse.OverrideCursor != MyCursor )
                base.OnMouseLeftButtonUp( e );
        }
        ///////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Constructor
		/// </summary>
		public ColorPickerView(ColorPickerWindows.ColorPickerDialog cp)
		{
			InitializeComponent();

			this.ColorPickerWindow = cp;
		}

		#region Event handlers

		void ColorPickerView_Loaded( object sender, RoutedEventArgs e )
		{
		}

		#endregion
	}
}
