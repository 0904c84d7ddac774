using System;
using System.Windows;
using System.Windows.Input;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Concurrency;
using System.Threading;

#pragma warning disable 436
#pragma warning disable 1591
#pragma warning disable 1572
#pragma warning disable 1573

namespace ReactiveUiEvents
{
    /// <summary>
    /// Each method returns a cold stream. No handler is attached to the element until the stream is
    /// subscribed, and each subscription attaches its own handler, which is removed again when that
    /// subscription is disposed.
    /// </summary>
    static class ObservableEventExtensions
    {
        /// <summary>
        /// Creates an observable sequence of MouseButtonEventArgs from the PreviewMouseDown event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseDown()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseButtonEventArgs>> GetPreviewMouseDown(this System.Windows.UIElement element)
        {
            // The element is captured by the add and remove lambdas. A null element therefore
            // fails only when the stream is subscribed, not when this method is called.
            return System.Reactive.Linq.Observable.FromEventPattern<MouseButtonEventArgs>(
                                handler => element.PreviewMouseDown += new MouseButtonEventHandler(handler),
                                handler => element.PreviewMouseDown -= new MouseButtonEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseButtonEventArgs from the PreviewMouseUp event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseUp()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseButtonEventArgs>> GetPreviewMouseUp(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseButtonEventArgs>(
                                handler => element.PreviewMouseUp += new MouseButtonEventHandler(handler),
                                handler => element.PreviewMouseUp -= new MouseButtonEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the PreviewMouseMove event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseMove()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetPreviewMouseMove(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.PreviewMouseMove += new MouseEventHandler(handler),
                                handler => element.PreviewMouseMove -= new MouseEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the MouseMove event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetMouseMove()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetMouseMove(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.MouseMove += new MouseEventHandler(handler),
                                handler => element.MouseMove -= new MouseEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseWheelEventArgs from the PreviewMouseWheel event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetMouseWheel()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseWheelEventArgs>> GetMouseWheel(this System.Windows.UIElement element)
        {
            // This attaches to PreviewMouseWheel, the same event GetPreviewMouseWheel uses. The
            // two methods produce equivalent streams.
            return System.Reactive.Linq.Observable.FromEventPattern<MouseWheelEventArgs>(
                                handler => element.PreviewMouseWheel += new MouseWheelEventHandler(handler),
                                handler => element.PreviewMouseWheel -= new MouseWheelEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseWheelEventArgs from the PreviewMouseWheel event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseWheel()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseWheelEventArgs>> GetPreviewMouseWheel(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseWheelEventArgs>(
                                handler => element.PreviewMouseWheel += new MouseWheelEventHandler(handler),
                                handler => element.PreviewMouseWheel -= new MouseWheelEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the MouseLeave event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetMouseLeave()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetMouseLeave(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.MouseLeave += new MouseEventHandler(handler),
                                handler => element.MouseLeave -= new MouseEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseButtonEventArgs from the MouseDown event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetMouseDown()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseButtonEventArgs>> GetMouseDown(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseButtonEventArgs>(
                                handler => element.MouseDown += new MouseButtonEventHandler(handler),
                                handler => element.MouseDown -= new MouseButtonEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the MouseEnter event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetMouseEnter()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetMouseEnter(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.MouseEnter += new MouseEventHandler(handler),
                                handler => element.MouseEnter -= new MouseEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseButtonEventArgs from the MouseUp event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetMouseUp()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseButtonEventArgs>> GetMouseUp(this System.Windows.UIElement element)
        {
            return System.Reactive.Linq.Observable.FromEventPattern<MouseButtonEventArgs>(
                                handler => element.MouseUp += new MouseButtonEventHandler(handler),
                                handler => element.MouseUp -= new MouseButtonEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the MouseLeave event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseLeave()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetPreviewMouseLeave(this System.Windows.UIElement element)
        {
            // This attaches to MouseLeave, not to a preview event. Its stream matches the one from
            // GetMouseLeave.
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.MouseLeave += new MouseEventHandler(handler),
                                handler => element.MouseLeave -= new MouseEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the MouseEnter event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseEnter()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetPreviewMouseEnter(this System.Windows.UIElement element)
        {
            // This attaches to MouseEnter, not to a preview event. Its stream matches the one from
            // GetMouseEnter.
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.MouseEnter += new MouseEventHandler(handler),
                                handler => element.MouseEnter -= new MouseEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of MouseEventArgs from the PreviewMouseLeftButtonDown event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetPreviewMouseButton()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.MouseEventArgs>> GetPreviewMouseButton(this System.Windows.UIElement element)
        {
            // Only the left button's tunnelling down event is observed. The handler for
            // MouseEventArgs is wrapped in a MouseButtonEventHandler, which delegate
            // contravariance permits because MouseButtonEventArgs derives from MouseEventArgs.
            // Callers who need button details must cast the args back.
            return System.Reactive.Linq.Observable.FromEventPattern<MouseEventArgs>(
                                handler => element.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(handler),
                                handler => element.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(handler));
        }

        /// <summary>
        /// Creates an observable sequence of KeyEventArgs from the PreviewKeyDown event.
        /// </summary>
        /// <param name="element">The element to attach the event handler to.</param>
        /// <example>
        /// example: var destination = sourceUIElement.GetKeyDown()
        /// </example>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IObservable<System.Reactive.EventPattern<System.Windows.Input.KeyEventArgs>> GetKeyDown(this System.Windows.UIElement element)
        {
            // This attaches to the tunnelling PreviewKeyDown event, so values arrive before the
            // bubbling KeyDown event is raised.
            return System.Reactive.Linq.Observable.FromEventPattern<KeyEventArgs>(
                                handler => element.PreviewKeyDown += new KeyEventHandler(handler),
                                handler => element.PreviewKeyDown -= new KeyEventHandler(handler));
        }

        /// <summary>
        /// Subscribes to an observable sequence outside the current context and blocks until it has ended.
        /// </summary>
        /// <typeparam name="T">The type of the elements.</typeparam>
        /// <param name="request">The stream to subscribe to.</param>
        /// <param name="errorHandler">The error handler.</param>
        /// <param name="onCompleted">The action to run when the stream completes.</param>
        /// <returns>The last value of the stream, or the default value if there was none.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T WaitForLast<T>(this IObservable<T> request, Action<Exception> errorHandler = null, Action onCompleted = null)
        {
            // The subscription is started on the NewThreadScheduler so that it runs outside the current context,
            // while the calling thread blocks until the stream has ended.
            var startEvent = new ManualResetEvent(false);
            // If the stream completes without any value, the caller receives default(T), for
            // example null or 0. An empty stream and a stream whose last value is the default
            // cannot be told apart.
            T result = default(T);
            // The calling thread waits on the event below, while the subscription is made on a new
            // thread. A stream that never completes or fails keeps the caller blocked
            // indefinitely. On the WPF dispatcher thread this also stops the element events above
            // from being raised.
            request.SubscribeOn(NewThreadScheduler.Default)
                .Subscribe(
                    v =>
                    {
                        // Each value overwrites the previous one, so only the last value before
                        // termination is kept. For values 1, 2, 3 the method returns 3.
                        result = v;
                    },
                    e =>
                    {
                        // The error handler is optional. Without it the error is swallowed, and
                        // the caller still returns the last value received before the error, or
                        // the default.
                        if (errorHandler != null)
                        {
                            errorHandler(e);
                        }
                        // The event is set after the error handler, so the handler has finished
                        // before the caller resumes.
                        startEvent.Set();
                    },
                    () =>
                    {
                        // The event is set before onCompleted runs. The caller may therefore
                        // resume, and return, while onCompleted is still executing on the other
                        // thread.
                        startEvent.Set();
                        if (onCompleted != null)
                        {
                            onCompleted();
                        }
                    });

            // Setting the ManualResetEvent and returning from WaitOne also make the value written
            // on the other thread visible to this thread.
            startEvent.WaitOne();
            return result;
        }

        /// <summary>
        /// Subscribes to a connectable observable sequence outside the current context, connects it and blocks until it has ended.
        /// </summary>
        /// <typeparam name="T">The type of the elements.</typeparam>
        /// <param name="request">The stream to subscribe to.</param>
        /// <param name="errorHandler">The error handler.</param>
        /// <param name="onCompleted">The action to run when the stream completes.</param>
        /// <returns>The last value of the stream, or the default value if there was none.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T WaitForLastConnected<T>(this IConnectableObservable<T> request, Action<Exception> errorHandler = null, Action onCompleted = null)
        {
            // The subscription is started on the NewThreadScheduler so that it runs outside the current context,
            // while the calling thread blocks until the stream has ended.
            var startEvent = new ManualResetEvent(false);
            // If the stream completes without any value, default(T) is returned, as in
            // WaitForLast.
            T result = default(T);

            // The subscription is requested before Connect is called, so the source is not started
            // before an observer has been requested. The subscription itself runs on a new thread.
            request.SubscribeOn(NewThreadScheduler.Default).Subscribe(
                    v =>
                    {
                        // Each value overwrites the previous one, so only the last value before
                        // termination is kept.
                        result = v;
                    },
                    e =>
                    {
                        // The error handler is optional. Without it the error is swallowed, and
                        // the last value received before the error, or the default, is returned.
                        if (errorHandler != null)
                        {
                            errorHandler(e);
                        }
                        startEvent.Set();
                    },
                    () =>
                    {
                        // The event is set before onCompleted runs. The caller may therefore
                        // return while onCompleted is still executing.
                        startEvent.Set();
                        if (onCompleted != null)
                        {
                            onCompleted();
                        }
                    });
            // Connect starts the shared source for all of its observers, not only the one added
            // here. The returned connection is not kept, so the source stays connected after this
            // method returns.
            request.Connect();

            // This blocks until the stream completes or fails. A source that never terminates
            // keeps the caller blocked.
            startEvent.WaitOne();
            return result;
        }
    }
}
