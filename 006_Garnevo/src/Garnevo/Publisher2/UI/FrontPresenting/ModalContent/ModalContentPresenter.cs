/*
 * Lets WPF panels register under a string key through an attached property, then shows a control
 * inside one of them as a blocking modal. A panel marked with HostKey is stored in a shared static
 * dictionary when it loads and removed when it unloads. ShowModal swaps the panel's first child
 * for the modal control and runs a nested dispatcher frame. The frame ends when the dialog
 * requests close or the control's DataContext goes from a value to null. ShowModal then puts the
 * original child back and returns the dialog result. Buttons marked with CloseHostOnClick clear
 * the children of the nearest ancestor panel that carries a host key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Dialogs3;
using DialogHost;

namespace Garnevo.Publisher2.UI.FrontPresenting.ModalContent
{
    using Visibility = System.Windows.Visibility;
    class ModalContentPresenter
    {
        /// <summary>
        /// ShowModal is an instance method reached through this shared instance, while the host
        /// registry is static.
        /// </summary>
        public static readonly ModalContentPresenter Current =
            new ModalContentPresenter();

        /// <summary>
        /// Holds one panel per key.
        /// </summary>
        private static readonly Dictionary<string, Panel> m_RegisteredHosts =
            new Dictionary<string, Panel>();

        private DispatcherFrame m_BlockingFrame;

        #region HostKeyProperty event handlers

        /// <summary>
        /// The changed callback only wires Loaded and Unloaded, so a panel enters the registry when
        /// it joins the tree, not when the key is set.
        /// </summary>
        public static DependencyProperty HostKeyProperty =
            DependencyProperty.RegisterAttached
            (
                "HostKey",
                typeof(string),
                typeof(ModalContentPresenter),
                new PropertyMetadata
                (
                    new PropertyChangedCallback(hostKeyProperty_Changed)
                )
            );

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void hostKeyProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Panel host = d as Panel;
            host.Loaded += new RoutedEventHandler(hostControl_Loaded);
            host.Unloaded += new RoutedEventHandler(hostControl_Unloaded);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void hostControl_Loaded(object sender, RoutedEventArgs e)
        {
            var host = sender as Panel;
            var key = (string)host.GetValue(HostKeyProperty);

            // The key is read at load time, so the value current then is the one registered.
            registerHost(host, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void hostControl_Unloaded(object sender, RoutedEventArgs e)
        {
            var host = sender as Panel;
            var key = (string)host.GetValue(HostKeyProperty);

            unregisterHost(host, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetHostKey(Panel host, string value)
        {
            host.SetValue(HostKeyProperty, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHostKey(Panel host)
        {
            return (string)host.GetValue(HostKeyProperty);
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void registerHost(Panel host, string key)
        {
            // If two panels load with key "main", the second replaces the first here.
            if (m_RegisteredHosts.ContainsKey(key))
                m_RegisteredHosts[key] = host;
            else
                m_RegisteredHosts.Add(key, host);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void unregisterHost(Panel host, string key)
        {
            // Removal goes by key alone; the host argument is not compared with the stored panel.
            if (m_RegisteredHosts.ContainsKey(key))
                m_RegisteredHosts.Remove(key);
        }

        #region CloseHostOnClickProperty event handlers

        /// <summary>
        /// The string value itself is never read; setting any value wires the click handler.
        /// </summary>
        public static DependencyProperty CloseHostOnClickProperty =
            DependencyProperty.RegisterAttached
            (
                "CloseHostOnClick",
                typeof(string),
                typeof(ModalContentPresenter),
                new PropertyMetadata
                (
                    new PropertyChangedCallback(closeHostOnClickProperty_Changed)
                )
            );

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void closeHostOnClickProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var btn = d as Button;

            btn.Click += new RoutedEventHandler(btn_Click);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void btn_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            // The search starts at the logical parent, then climbs visual parents until it runs
            // out of FrameworkElements.
            var item = btn.Parent as FrameworkElement;

            while (item != null)
            {
                var host = item as Panel;
                // Only a Panel with a non-null HostKey ends the walk; if none is found, the click
                // does nothing.
                var hostKey = host != null ? (string)host.GetValue(HostKeyProperty) : null;

                if (hostKey != null)
                {
                    host.Children.Clear();

                    break;
                }

                item = VisualTreeHelper.GetParent(item) as FrameworkElement;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCloseHostOnClick(Button btn, String value)
        {
            btn.SetValue(CloseHostOnClickProperty, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCloseHostOnClick(Button btn)
        {
            return (string)btn.GetValue(CloseHostOnClickProperty);
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonResult ShowModal
        (
            string key,
            Control modalControl,
            IDialogHost modalContent,
            bool disable = true
        )
        {
            // The key must already be registered by a loaded panel, or the dictionary indexer
            // throws KeyNotFoundException.
            var hostControl = m_RegisteredHosts[key];
            var container = hostControl.Children[0] as Panel;
            var blockingFrame = new DispatcherFrame();

            // Lets the dialog end the modal loop by raising RequestClose.
            EventHandler requestCloseHandler = (sender, e) =>
            {
                blockingFrame.Continue = false;
            };

            DependencyPropertyChangedEventHandler hostClosedHandler = (sender, e) =>
            {
                // Only a change from a value to null ends the loop; setting a new DataContext does
                // not.
                if (e.OldValue != null && e.NewValue == null)
                {
                    blockingFrame.Continue = false;
                }
            };

            if (disable)
            {
                container.Visibility = Visibility.Collapsed;
            }

            // The original child stays in the local container so it can be restored after the
            // modal closes.
            hostControl.Children.Clear();
            hostControl.Children.Add(modalControl);

            modalContent.RequestClose += requestCloseHandler;
            modalControl.DataContextChanged += hostClosedHandler;

            // A new frame is made for every call; this field holds only the latest one, while
            // both handlers stop the frame of their own call.
            m_BlockingFrame = blockingFrame;

            // Blocks here while the dispatcher keeps pumping messages, until one of the handlers
            // sets Continue to false.
            Dispatcher.PushFrame(m_BlockingFrame);

            // Detached so later events on these objects cannot stop a frame that has already
            // finished.
            modalContent.RequestClose -= requestCloseHandler;
            modalControl.DataContextChanged -= hostClosedHandler;

            hostControl.Children.Clear();
            // The panel may already be empty if a close button cleared it; either way the original
            // child is put back.
            hostControl.Children.Add(container);

            if (disable)
            {
                container.Visibility = Visibility.Visible;
            }

            // The result is read after the layout has been restored.
            return modalContent.GetDialogResult();
        }
    }
}
