using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using App.Lifecycle;
using StartPageViewModels;

namespace Garnevo.Publisher2.UI.Main.StartPage
{
    /// <summary>
    /// Interaction logic for StartPage.xaml
    /// </summary>
    public partial class StartPage : UserControl, IActivatable, IDisposable
    {
        bool disposed;

        public StartPage()
        {
            this.InitializeComponent();
        }

        private void importDropArea_Drop(object sender, DragEventArgs e)
        {
            // Copying the dropped data into a new DataObject lets GetData run with autoConvert set
            // to true on formats the drag source did not offer directly.
            var data = new DataObject(e.Data);
            var vm = (StartPageViewModel)this.DataContext;

            {
                // Check to be sure there are valid files
                string[] files = (string[])data.GetData(DataFormats.FileDrop, true);

                // A drop without file paths, or with an empty list, leaves the view model's
                // current Files unchanged; so does a drop that ValidateDragData refuses.
                if ((files != null) && (files.Length > 0) && vm.ValidateDragData(data))
                {
                    // Files is replaced with a new list, so the view model never holds the array
                    // returned by GetData.
                    vm.Files = new List<string>(files);
                }
            }
            // The drop ends here: the main window's OnPageDrop would hand it to the project
            // window the files just opened.
            e.Handled = true;
        }

        public void SwitchedOn()
        {
        }

        public void SwitchedOff()
        {
        }

        public void Dispose()
        {
            // Repeated Dispose calls return here, so the handler is detached only once.
            if (this.disposed)
                return;

            importDropArea.Drop -= importDropArea_Drop;
            this.disposed = true;
        }
    }
}
