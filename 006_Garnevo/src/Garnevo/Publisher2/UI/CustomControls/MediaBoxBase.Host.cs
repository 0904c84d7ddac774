namespace Garnevo.Publisher2.UI.CustomControls
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// What a media box offers the code that drives the Flash movie in it: calling the movie's
    /// functions once it is ready.
    /// </summary>
    internal interface IMediaSwfCommunicator
    {
        bool CanExecuteCalls { get; }

        string CallFunction(string swfFunction, string returnType, params string[] parameters);
    }

    /// <summary>
    /// The Flash movie a media box hosts and the calls waiting for it to be ready.
    /// </summary>
    internal abstract partial class MediaBoxBase
    {
        private const int MAX_SUSPENDED_CALLS = 100;

        protected readonly FlashMovie m_FlashMovie;
        private readonly Queue<SuspendedFlashCall> m_SuspendedCalls = new Queue<SuspendedFlashCall>();
        private bool _CanExecuteCalls;
        private bool m_IsReadyCallbackExpected;

        protected MediaBoxBase()
            : this(null)
        {
        }

        /// <summary>
        /// Hosts a new movie, loaded from <paramref name="movieUrl"/> when one is given; calls made
        /// before the movie reports it is ready wait for it.
        /// </summary>
        protected MediaBoxBase(string movieUrl)
        {
            m_FlashMovie = new FlashMovie();
            m_FlashMovie.OnFlashCall += (sender, request) => executeDispathedMethod(() => HandleCallback(request));
            m_IsReadyCallbackExpected = true;
            if (movieUrl != null)
                m_FlashMovie.FlashMethod_LoadMovie(0, movieUrl);
        }

        /// <summary>
        /// The function the movie calls once it is ready to take calls.
        /// </summary>
        internal abstract string SwfReadyCallbackName { get; }

        /// <summary>
        /// Calls a function of the movie; before the movie is ready the call waits, and the result
        /// is empty.
        /// </summary>
        public string CallFunction(string swfFunction, string returnType, params string[] parameters)
        {
            if (!CanExecuteCalls)
            {
                trySuspendCall(swfFunction, returnType, parameters);
                return string.Empty;
            }
            string result = string.Empty;
            executeDispathedMethod(() => result = callFunction(swfFunction, returnType, parameters));
            return result;
        }

        /// <summary>
        /// A call the movie made that the media box itself does not answer.
        /// </summary>
        protected virtual void onFlashCallbackRaised(MediaBoxBase mediaBoxBase, FlashCallbackEventArgs args)
        {
        }
    }
}
