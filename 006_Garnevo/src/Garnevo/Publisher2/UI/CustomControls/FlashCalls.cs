namespace Garnevo.Publisher2.UI.CustomControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Windows;
    using System.Xml.Linq;
    using log4net;

    /// <summary>
    /// A call of one function of a media box's movie, with the parameters the request holds.
    /// </summary>
    internal abstract class IFunctionRequest
    {
        public abstract string FunctionName { get; }

        public abstract string ReturnType { get; }

        protected virtual FunctionParameter[] GetParameters()
        {
            return new FunctionParameter[0];
        }

        public string Call(MediaBoxBase mediaBox)
        {
            return mediaBox.CallFunction(FunctionName, ReturnType, GetParameters().Select(p => p.ToXml()).ToArray());
        }
    }

    /// <summary>
    /// A parameter of a call into a movie, in the XML form of Flash's external interface.
    /// </summary>
    internal abstract class FunctionParameter
    {
        public abstract string ToXml();
    }

    internal class NumberParameter : FunctionParameter
    {
        private readonly double value;

        public NumberParameter(double value)
        {
            this.value = value;
        }

        public override string ToXml()
        {
            return "<number>" + value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</number>";
        }
    }

    internal class BooleanParameter : FunctionParameter
    {
        private readonly bool value;

        public BooleanParameter(bool value)
        {
            this.value = value;
        }

        public override string ToXml()
        {
            return value ? "<true/>" : "<false/>";
        }
    }

    internal class StringParameter : FunctionParameter
    {
        private readonly string value;

        public StringParameter(string value)
        {
            this.value = value;
        }

        public override string ToXml()
        {
            return "<string>" + SecurityElement.Escape(value ?? string.Empty) + "</string>";
        }
    }

    /// <summary>
    /// A call that a movie made to its media box: the function, its return type and its arguments
    /// (each in the XML form of Flash's external interface). A handler that answers it marks it
    /// IsEmptyResult.
    /// </summary>
    internal class ExternalInterfaceCall
    {
        private readonly string[] arguments;

        public ExternalInterfaceCall(string functionName, string returnType, IEnumerable<string> arguments)
        {
            FunctionName = functionName;
            ReturnType = returnType;
            this.arguments = (arguments ?? Enumerable.Empty<string>()).ToArray();
        }

        public string FunctionName { get; private set; }

        public string ReturnType { get; private set; }

        public bool IsEmptyResult { get; set; }

        public IEnumerable<string> GetParameters()
        {
            return arguments;
        }

        public IEnumerable<XElement> GetArguments()
        {
            return arguments.Select(XElement.Parse);
        }
    }

    internal class FlashCallbackEventArgs : EventArgs
    {
        public FlashCallbackEventArgs(ExternalInterfaceCall call)
        {
            ExternalInterfaceResult = call;
        }

        public ExternalInterfaceCall ExternalInterfaceResult { get; private set; }
    }

    /// <summary>
    /// A call of a movie, read from the request it sent (MediaBoxBase.HandleCallback).
    /// </summary>
    internal class FlashCallback : FlashCallbackEventArgs
    {
        public FlashCallback(string functionName, string returnType, IEnumerable<string> parameters)
            : base(new ExternalInterfaceCall(functionName, returnType, parameters))
        {
        }

        public string GetFunctionName()
        {
            return ExternalInterfaceResult.FunctionName;
        }

        public IEnumerable<string> GetParameters()
        {
            return ExternalInterfaceResult.GetParameters();
        }
    }

    /// <summary>
    /// A control that shows a Flash movie, and the size its movie's header gives.
    /// </summary>
    internal interface IFlashMovieHost
    {
        System.Drawing.Size HeaderSize { get; }
    }

    /// <summary>
    /// What is known of the movie a Flash media box shows: the header read from it, none until one
    /// is read.
    /// </summary>
    internal class FlashEscapePod
    {
        public SwfHeaderInfo Header { get; set; }
    }

    /// <summary>
    /// The size a movie's header gives its frame, in pixels.
    /// </summary>
    internal class SwfHeaderInfo
    {
        public System.Drawing.Size? ImageSize { get; set; }

        public Tuple<int, int> GetSize()
        {
            System.Drawing.Size size = ImageSize ?? System.Drawing.Size.Empty;
            return Tuple.Create(size.Width, size.Height);
        }
    }

    /// <summary>
    /// The Flash player control of a media box (f_in_box): no Flash engine runs here, so a movie
    /// does not play; playing is only remembered, and a snapshot shows the control as it is drawn.
    /// </summary>
    internal class FlashMovie : f_in_box__lib.f_in_box__control
    {
        private bool playing;

        public Bitmap TakeSnapshot()
        {
            var snapshot = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            DrawToBitmap(snapshot, new Rectangle(0, 0, snapshot.Width, snapshot.Height));
            return snapshot;
        }

        public void Play()
        {
            playing = true;
        }

        public bool IsPlaying()
        {
            return playing;
        }

        public void StopPlay()
        {
            playing = false;
        }

        public string CallFunction(string request)
        {
            return FlashMethod_CallFunction(request) ?? string.Empty;
        }

        /// <summary>
        /// Loads the movie held in the stream again; the movie stops.
        /// </summary>
        public void SetZoomRect(Stream movie)
        {
            playing = false;
        }
    }

    internal static class UIHelpers
    {
        public static bool IsDesignMode(DependencyObject element)
        {
            return DesignerProperties.GetIsInDesignMode(element);
        }
    }

    /// <summary>
    /// Writes a media box's messages to the log at the level given.
    /// </summary>
    internal static class EmptyStringCheck
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmptyStringCheck));

        public static void Log(string message, ___codefort.ErrorSeverityLevel severity)
        {
            if (severity == ___codefort.ErrorSeverityLevel.High)
                log.Error(message);
            else if (severity == ___codefort.ErrorSeverityLevel.Warning)
                log.Warn(message);
            else
                log.Info(message);
        }
    }

    internal static class BitmapSourceExtensions
    {
        /// <summary>
        /// Freezes a snapshot made from a bitmap handle, so it no longer changes and can be shown
        /// from any thread.
        /// </summary>
        public static void Cleanup(this System.Windows.Media.Imaging.BitmapSource source)
        {
            if (source.CanFreeze)
                source.Freeze();
        }
    }
}
