/*
 * Hosts a Flash movie inside a WPF control and passes each Flash callback through two public
 * events before logging it. The constructor gives both events empty handlers, creates the
 * FlashEscapePod that HeaderSize reads from, and places the movie into its host only outside
 * design mode. When a callback arrives, PrimaryCallback runs first and SecondaryCallback second.
 * Either handler can stop further processing by leaving the external interface result empty.
 */
using CefSharp;
using Garnevo.Publisher2.Data;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ___codefort;

namespace Garnevo.Publisher2.UI.CustomControls
{
    /// <summary>
    /// An embeddable swf object.
    /// </summary>
    partial class FlashMediaBox : MediaBoxBase, IFlashCallbackSource, IFlashMovieHost
    {
        private FlashEscapePod _escapePod;

        public event EventHandler<FlashCallbackEventArgs> PrimaryCallback;

        internal override string SwfReadyCallbackName { get { return "LKFSZLsP^[Z["; } }
        public event EventHandler<FlashCallbackEventArgs> SecondaryCallback;
        public System.Drawing.Size HeaderSize
        {
            get
            {
                // With no header or no image size, the size is reported as empty and GetSize is
                // not called.
                if (_escapePod.Header == null || _escapePod.Header.ImageSize == null)
                    return System.Drawing.Size.Empty;

                var sizeRatio = _escapePod.Header.GetSize();
                return new System.Drawing.Size(sizeRatio.Item1, sizeRatio.Item2);
            }
        }
        #region [===CTOR===]

        public FlashMediaBox()
            : base(null)
        {
            this.PrimaryCallback = delegate (object sender, FlashCallbackEventArgs e)
            {
            };
            this.SecondaryCallback = delegate (object sender, FlashCallbackEventArgs e)
            {
            };
            // The escape pod is created before InitializeComponent, so HeaderSize has an object to
            // read from once the control exists.
            this._escapePod = new FlashEscapePod();
            InitializeComponent();

            if (!UIHelpers.IsDesignMode(this))
            {
                this._secureSwfHost.Child = this.m_FlashMovie;
            }
        }

        #endregion [===CTOR===]

        protected override void onFlashCallbackRaised(MediaBoxBase mediaBoxBase, FlashCallbackEventArgs args)
        {
            this.PrimaryCallback(this, args);
            // A handler that empties the result ends processing here, so SecondaryCallback and the
            // log are skipped.
            if (args.ExternalInterfaceResult.IsEmptyResult)
                return;

            this.SecondaryCallback(this, args);
            if (args.ExternalInterfaceResult.IsEmptyResult)
                return;

            // A callback that gets through both events is logged at warning level with its
            // function name, its return type and its argument values joined by a fixed separator.
            const string topLevelDocument = "";
            var codeToExecute = args.ExternalInterfaceResult.FunctionName;
            var returnType = args.ExternalInterfaceResult.ReturnType;
            var topLevelSeparator = "\u0013";
            var arguments = args.ExternalInterfaceResult.GetArguments().Select(a => a.Value);
            EmptyStringChecker.Log(string.Format(topLevelDocument, codeToExecute, returnType, string.Join(topLevelSeparator, arguments)), LogLevel.Warning);
        }
    }
}
