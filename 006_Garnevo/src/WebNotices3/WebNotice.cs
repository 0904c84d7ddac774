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
            // Runs once, before the first use of WebNotice. If the resource lookup or the read
            // throws, the type initializer fails and WebNotice stays unusable for the rest of the
            // process.
            var resourceInfo = Application.GetResourceStream(new Uri(Runtime2.Bootstrapper.GetResource(408924)));
            using (var stream = resourceInfo.Stream)
            using (var buffer = new MemoryStream())
            {
                // The bytes are copied into memory so that ProfessorIcon still holds them after
                // both streams are disposed.
                stream.CopyTo(buffer);
                ProfessorIcon = buffer.ToArray();
            }
        }

        #endregion

        #region Properties

        public UpdateInfo Update { get { return null; } private set { } }

        public bool IsReady { get { return true; } }

        public bool IsEnabled { get { return true; } set { } }

        private NoticeSchedule Schedule { get { return null; } }

        public event EventHandler IsShowedChanged { add { } remove { } }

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

        public override bool CanShow()
        {
            return true;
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
            get { return default(DownloadState); }
            private set { }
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

        public WebNotice(UpdateInfo update)
        {
        }

        #endregion

        #region Public Methods

        public void Shutdown()
        {
        }

        public void Start()
        {
        }

        #endregion

        #region Instance Methods

        public void MarkAsShowed()
        {
        }

        public void ResetAsShowed(bool b)
        {
        }

        public void ReplaceUpdate(UpdateInfo update)
        {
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
