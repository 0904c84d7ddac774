/*
 * Serves as the base for Flash-hosting media controls. It sends invoke XML to m_FlashMovie, queues
 * calls while the movie has not yet signalled readiness, and dispatches XML callbacks coming back
 * from the movie. Two pieces of state work together: m_IsReadyCallbackExpected decides whether
 * calls may be queued, and CanExecuteCalls drains m_SuspendedCalls in arrival order when it
 * changes to true. CallbackHandler sets these flags when the ready callback named by the
 * subclass's SwfReadyCallbackName arrives, and ReloadMovie clears both. CallFunctionClosure wraps
 * callFunction in a parameterless Run and keeps the result in a field, which matches the Action
 * that executeDispathedMethod accepts.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

using System.Xml.Linq;
using ___codefort;

namespace Garnevo.Publisher2.UI.CustomControls
{
    internal abstract partial class MediaBoxBase : UserControl, __n0e0eedec27115d4701baf76b
    {
        /// <summary>
        /// Incoming callbacks with this name are treated as error reports: HandleCallback logs each
        /// of their arguments at Error level and raises no event.
        /// </summary>
        internal virtual string ExceptionSwfCallbackName { get { return StringDecoder.zjq("zG\\ZOKVPQ"); } }

        public bool CanExecuteCalls
        {
            get { return _CanExecuteCalls; }
            private set
            {
                // Setting the same value again does nothing, so the queue is drained only on a
                // change from false to true.
                if (_CanExecuteCalls == value) return;
                _CanExecuteCalls = value;
                if (_CanExecuteCalls) executeSuspendedCalls();
            }
        }

        /// <summary>
        /// Calls are queued only while the ready callback is still awaited. At other times
        /// trySuspendCall discards them.
        /// </summary>
        public bool CanSuspendCalls { get { return m_IsReadyCallbackExpected; } }

        public System.Drawing.Bitmap MakeSnapShot() { return m_FlashMovie.CaptureScreenshot(); }
        public void Play() { EnumeratorDisposer.adzq(m_FlashMovie, EnumeratorDisposer.adxt); }

        public virtual void Stop()
        {
            // Sends the stop request only while the movie is playing; for an idle movie this does
            // nothing.
            if (m_FlashMovie.IsPlaying) EnumeratorDisposer.adzq(m_FlashMovie, EnumeratorDisposer.adxu);
        }

        private void executeSuspendedCalls()
        {
            // Drains the queue in FIFO order through CallFunction, so calls reach the movie in the
            // order they were queued. An empty queue returns at once.
            while (m_SuspendedCalls.Count() > 0)
            {
                var suspendedCall = m_SuspendedCalls.Dequeue();
                CallFunction(suspendedCall.FunctionName, suspendedCall.ReturnType, suspendedCall.Parameters);
            }
        }

        private string callFunction(string swfFunction, string returnType, params string[] parameters)
        {
            // Null parameters give an empty arguments element. Otherwise the strings are joined by
            // ParameterJoiner.ahtp.
            var swfParameters = parameters != null ? ParameterJoiner.ahtp(parameters, ParameterJoiner.ahto) : string.Empty;
            var methodCall = string.Format("<invoke name=\"{0}\" returntype=\"{1}\"><arguments>{2}</arguments></invoke>", swfFunction, returnType, swfParameters);

            var result = m_FlashMovie.CallFunction(methodCall);
            // A result that fails this check is logged as a warning and turned into an empty
            // string, so callers get "" rather than an exception.
            if (StringChecks.advr(result, StringChecks.advl))
            {
                EmptyStringChecker.vmx(string.Format("InvoqueFunction failed, possibly uncatched exception in flash, Function={0}", swfFunction), LogLevel.Warning);
                return string.Empty;
            }

            return StringReplacer2.aerw(PathFileNameHelper.aemg(result, PathFileNameHelper.aemd), StringDecoder.zjq("cQ"), string.Empty, StringReplacer2.aeru);
        }

        protected void executeDispathedMethod(Action method)
        {
            // On the dispatcher thread the action runs inline. From any other thread, Invoke
            // blocks the caller until the dispatcher has run it, so anything the action writes is
            // ready when this returns.
            if (this.Dispatcher.CheckAccess())
            {
                method();
                return;
            }
            this.Dispatcher.Invoke(method, new object[0]);
        }

        internal class SuspendedFlashCall
        {
            /// <summary>
            /// Captures everything needed to replay the call later through CallFunction.
            /// </summary>
            public SuspendedFlashCall(string swfFunction, string returnType, string[] parameters)
            {
                FunctionName = swfFunction;
                ReturnType = returnType;
                Parameters = parameters;
            }

            public string FunctionName { get; private set; }
            public string ReturnType { get; private set; }
            public string[] Parameters { get; private set; }
        }

        private void trySuspendCall(string swfFunction, string returnType, string[] swfParameters)
        {
            // Outside the wait for the ready callback, the call is discarded rather than queued.
            if (!CanSuspendCalls) return;
            lock (m_SuspendedCalls)
            {
                // Checked under the same lock as the enqueue. Once the count passes
                // MAX_SUSPENDED_CALLS, further calls are dropped without a log entry.
                if (m_SuspendedCalls.Count() > MAX_SUSPENDED_CALLS) return;
                m_SuspendedCalls.Enqueue(new SuspendedFlashCall(swfFunction, returnType, swfParameters));
            }
        }

        private void ReloadMovie()
        {
            // The stream is disposed as soon as the loader returns.
            using (var ms = MemoryStreamFactory.aegl(MemoryStreamFactory.aegk))
            {
                FlashMovieLoader.ahtr(m_FlashMovie, ms, FlashMovieLoader.ahtq);
            }
            // Both flags are cleared after loading. CanSuspendCalls is now false, so
            // trySuspendCall drops calls, and HandleCallback ignores a ready callback until
            // m_IsReadyCallbackExpected is set again.
            m_IsReadyCallbackExpected = false;
            CanExecuteCalls = false;
        }

        private sealed partial class CallFunctionClosure
        {
            public void Run()
            {
                // Stores the outcome in result, so a caller that ran Run as an Action can read it
                // afterwards.
                result = xuy.callFunction(swfFunction, returnType, swfParameters);
            }
        }

        private sealed partial class CallbackHandler
        {
            public void HandleCallback()
            {
                XElement rootElement;
                try
                {
                    // Malformed callback XML is logged at Error level and the callback is dropped.
                    rootElement = XElement.Parse(bSB);
                }
                catch (XmlException ex)
                {
                    ExceptionLogger.jrq(ex, LogLevel.Error, true);
                    return;
                }

                XAttribute signatureAtt = rootElement.Attribute(XName.Get(StringDecoder.zjq("Q^RZ"), string.Empty));
                if (signatureAtt == null)
                {
                    EmptyStringChecker.vmx(StringDecoder.zjq("lHY\u001FMZNJZLK\u001F[PZLQ\u0018K\u001F\\PQK^VQ\u001FYJQ\\KVPQ\u001FQ^RZ\u0011"), LogLevel.Warning);
                    return;
                }

                // As with the attribute above, a missing attribute is logged as a warning and the
                // callback is dropped.
                XAttribute functionAtt = rootElement.Attribute(XName.Get("", string.Empty));
                if (functionAtt == null)
                {
                    EmptyStringChecker.vmx(StringDecoder.zjq("lHY\u001FMZNJZLK\u001F[PZLQ\u0018K\u001F\\PQK^VQ\u001FMZKJMQ\u001FKFOZ\u001FQ^RZ\u0011"), LogLevel.Warning);
                    return;
                }

                // SingleOrDefault throws InvalidOperationException if more than one element
                // matches. When none matches it returns null, and the callback is dropped.
                XElement arguments = rootElement.Descendants(XName.Get(StringDecoder.zjq("^MXJRZQKL"), string.Empty)).SingleOrDefault();
                if (arguments == null)
                {
                    EmptyStringChecker.vmx(string.Empty, LogLevel.Warning);
                    return;
                }
                // This attribute value is the name checked against the two special callback names.
                // functionAtt's value is used only for ordinary callbacks.
                string function = signatureAtt.Value;

                var argumentsElements = XmlElementEnumerator.ahty(arguments, XmlElementEnumerator.ahtx);

                // A ready callback counts only while it is awaited. An unexpected one falls
                // through and, unless it also equals ExceptionSwfCallbackName, is raised as an
                // ordinary callback. The explicit executeSuspendedCalls still drains the queue
                // when CanExecuteCalls was already true and its setter returned early.
                if (function == xva.SwfReadyCallbackName && xva.m_IsReadyCallbackExpected)
                {
                    xva.m_IsReadyCallbackExpected = false;
                    xva.CanExecuteCalls = true;
                    xva.executeSuspendedCalls();
                }
                else if (function == xva.ExceptionSwfCallbackName)
                {
                    foreach (var argument in argumentsElements)
                    {
                        var exceptionString = argument.Value;
                        var formatedException = string.Format(StringDecoder.zjq("lHY\u001FzG\\ZOKVPQ\u001Fp\\\\JMZ[\u0005\u001FD\u000FB\u0011"), exceptionString);
                        EmptyStringChecker.vmx(formatedException, LogLevel.Error);
                    }
                }
                else
                {
                    var callback = functionAtt.Value;
                    var actionScriptCallback = new FlashCallbackData(function, callback, argumentsElements);
                    var eventArgs = new FlashCallbackEventArgs(actionScriptCallback);
                    try
                    {
                        // Exceptions thrown by event handlers are logged and swallowed, so they do
                        // not escape back into the callback path.
                        xva.onFlashCallbackRaised(xva, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.jrn(ex);
                    }
                }
            }
        }
    }
}
