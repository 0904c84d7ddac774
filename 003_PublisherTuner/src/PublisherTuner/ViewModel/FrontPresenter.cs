/*
 * Shows a window modally with a view model as its DataContext. It wires the view model's close
 * request and command bindings to the window, and undoes that wiring when the window closes. A
 * single lazily created instance is reached through Current.
 */
using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace PublisherTuner.ViewModel
{
    /// <summary>
    /// Shows modal windows bound to their view models
    /// </summary>
    internal class FrontPresenter
    {
        private static FrontPresenter m_Current = null;

        public static FrontPresenter Current { get { return m_Current ?? (m_Current = new FrontPresenter()); } }
        
        private FrontPresenter()
        {
        }

        public void ShowModalWindow(Window window, ViewModelBase viewModelBase)
        {
            prepareModalWindow(window, viewModelBase);
            // Blocks until the window closes; by then the Closed handler has undone the wiring.
            window.ShowDialog();
        }

        private void prepareModalWindow(Window window, ViewModelBase windowViewModel)
        {
            EventHandler requestCloseHandler = delegate { window.Close(); };
            windowViewModel.RequestClose += requestCloseHandler;

            windowViewModel.RegisterCommandBindings(window.CommandBindings);

            EventHandler windowClosedHandler = null;
            // The handler removes itself, so a view model reused later is not tied to this closed
            // window.
            windowClosedHandler = delegate(object sender, EventArgs e)
            {
                windowViewModel.RequestClose -= requestCloseHandler;
                window.Closed -= windowClosedHandler;
                windowViewModel.ClearOwnCommandBindings();
            };
            window.Closed += windowClosedHandler;

            window.DataContext = windowViewModel;
        }
    }
}
