using System;
using ProjectInfoModels;

namespace NodeEvents {
    /// <summary>
    /// Event arguments carrying the old and the new project info.
    /// </summary>
    internal class NodeChangedEventArgs : EventArgs {
        // Old value.
        private ProjectInfo2 mOldValue;
        // New value.
        private ProjectInfo2 mNewValue;
        #region Properties

        /// <summary>
        /// Returns the old value.
        /// </summary>
        public ProjectInfo2 GetOldValue() {
            return mOldValue;
        }

        /// <summary>
        /// The setters are private, so both values are fixed once the constructor has run.
        /// </summary>
        private void SetOldValue(ProjectInfo2 value) {
            mOldValue = value;
        }

        /// <summary>
        /// Returns the new value.
        /// </summary>
        public ProjectInfo2 GetNewValue() {
            return mNewValue;
        }

        private void SetNewValue(ProjectInfo2 value) {
            mNewValue = value;
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        public NodeChangedEventArgs(ProjectInfo2 oldValue, ProjectInfo2 newValue) {
            // Either value may be null; nothing here checks them or requires them to differ.
            SetOldValue(oldValue);
            SetNewValue(newValue);
        }
    }
}
