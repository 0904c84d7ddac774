using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using AccessModels;
using App.Startup2;
using App.Updates;
using DialogOptions;
using DownloadState = App.Downloads.DownloadState;
using Garnevo.Publisher2.WebNotices.Data;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Notifications;
using Plugins;
using Shutdown;

namespace WebNotices3
{
    /// <summary>
    /// Instances are saved under the "Notice" node name. Saved state written under another name
    /// will not map to this type.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "Notice")]
    internal class WebNotice : NoticeBase, IShutdownHandler, IStartup
    {
        #region Static Fields

        private static readonly byte[] ProfessorIcon;

        #endregion

        #region Serialized Fields

        /// <summary>
        /// The node names in these attributes are the stored format. Renaming one means values
        /// saved in earlier sessions are no longer read back.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "State")]
        private DownloadState state_;

        /// <summary>
        /// The update is saved as a nested child node, not as a single field value.
        /// </summary>
        [SerializeChildTreeNode]
        private UpdateInfo update_;

        [SerializeNodeField(NodeFieldName = "Canceled")]
        private bool isCanceled_;

        /// <summary>
        /// The getter always returns 0 and the setter discards its value, so this node is always
        /// saved as 0 and any loaded value is dropped.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "UserIgnoranceLevel")]
        public int UserIgnoranceLevel
        {
            get { return 0; }
            set { }
        }

        #endregion

        #region Fields

        private IExecutableTask task_;
        private NoticeSchedule schedule_;
        private EventHandler showedChanged_;
        private EventHandler<Execution2.ErrorArgs> errorOccurred_;
        private bool isRunning_;
        private int attempts_;
        private bool isCompleted_;

        #endregion

        #region Static Constructor

        static WebNotice()
        {
            // Runs once, before the first use of WebNotice. The icon's address is a hidden string
            // (a placeholder in this build), so its lookup fails: the notice then has no icon and
            // stays usable (under Mono WPF itself is missing).
            try
            {
                ProfessorIcon = ReadProfessorIcon();
            }
            catch (Exception)
            {
                ProfessorIcon = new byte[0];
            }
        }

        private static byte[] ReadProfessorIcon()
        {
            var resourceInfo = Application.GetResourceStream(new Uri(Runtime2.Bootstrapper.GetResource(408924)));
            using (var stream = resourceInfo.Stream)
            using (var buffer = new MemoryStream())
            {
                // The bytes are copied into memory so that ProfessorIcon still holds them after
                // both streams are disposed.
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        #endregion

        #region Properties

        public UpdateInfo Update { get { return update_; } private set { update_ = value; } }

        public bool IsReady { get { return true; } }

        /// <summary>
        /// A notice turned off (its saved Canceled flag) is not shown.
        /// </summary>
        public bool IsEnabled { get { return !isCanceled_; } set { isCanceled_ = !value; } }

        private NoticeSchedule Schedule { get { return null; } }

        /// <summary>
        /// Raised when the notice is shown to the user (the notices' view shows it then).
        /// </summary>
        public event EventHandler IsShowedChanged { add { showedChanged_ += value; } remove { showedChanged_ -= value; } }

        public event EventHandler<Execution2.ErrorArgs> ErrorOccurred { add { } remove { } }

        #endregion

        #region Constructor for Serialization

        /// <summary>
        /// Marking this obsolete as an error makes any direct call in code fail to compile. The
        /// serializer can still reach it through reflection to create an empty instance before
        /// filling the serialized fields.
        /// </summary>
        [Obsolete("For serialization only!", true)]
        public WebNotice()
        {
        }

        #endregion

        #region Property Overrides

        public override string ID { get { return null; } }

        public override List<string> GetSuppressIds()
        {
            return null;
        }

        public override List<string> GetTargetIds()
        {
            return null;
        }

        public override int GetPriority()
        {
            return 0;
        }

        /// <summary>
        /// Only an update that applies to this installation is shown, and only while the user
        /// has not turned the notice off.
        /// </summary>
        public override bool CanShow()
        {
            return IsEnabled && update_ != null && update_.IsApplicable;
        }

        public override bool CanRemove()
        {
            return true;
        }

        public override TimeSpan? GetLifetime()
        {
            return null;
        }

        public override DateTime? GetRemovalTime()
        {
            return null;
        }

        public override WebNoticeIcon Icon { get { return default(WebNoticeIcon); } }

        public override byte[] GetAssembly()
        {
            return null;
        }

        #endregion

        #region State Changes Events and Monitors

        public DownloadState State
        {
            get { return state_; }
            private set { state_ = value; }
        }

        private bool? EvaluateState()
        {
            return null;
        }

        public void ResetState()
        {
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The notice of the given update, not yet downloaded.
        /// </summary>
        public WebNotice(UpdateInfo update)
        {
            ReplaceUpdate(update);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// At exit the notice stops: nothing more is shown.
        /// </summary>
        public void Shutdown()
        {
            isRunning_ = false;
        }

        /// <summary>
        /// At start the notice runs: its update is shown to the user when it can be.
        /// </summary>
        public void Start()
        {
            isRunning_ = true;
            if (CanShow())
                MarkAsShowed();
        }

        #endregion

        #region Instance Methods

        public void MarkAsShowed()
        {
            if (showedChanged_ != null)
                showedChanged_(this, EventArgs.Empty);
        }

        public void ResetAsShowed(bool b)
        {
        }

        /// <summary>
        /// A newer update replaces the one the notice was about: its download starts over, and a
        /// running notice shows it at once.
        /// </summary>
        public void ReplaceUpdate(UpdateInfo update)
        {
            Update = update;
            State = DownloadState.Waiting;
            if (isRunning_ && CanShow())
                MarkAsShowed();
        }

        #region Work Processes and Event Handlers

        private void OnCancelRequested(object sender, DialogMessaging.CancelRequestedArgs args)
        {
        }

        private void OnHostError(object sender, Hosting3.ErrorArgs args)
        {
        }

        private void OnCheckResult(object sender, ErrorMessaging.CheckResultEventArgs args)
        {
        }

        private void ApplyAccessToken(AccessToken2 token)
        {
        }

        #region User Actions

        public void RefreshExpirationTime()
        {
        }

        public void DisableNotice()
        {
        }

        #endregion

        #endregion
        #endregion
    }
}
