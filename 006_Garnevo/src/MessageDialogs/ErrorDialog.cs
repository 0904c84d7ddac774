using System;
using System.Windows;

namespace MessageDialogs
{
    /// <summary>
    /// Tells the user of the error that ends the program.
    /// </summary>
    internal static class ErrorDialog
    {
        public static void Show(Exception exception)
        {
            MessageBox.Show(exception.Message, Garnevo.Publisher2.Globals.ProductName, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
