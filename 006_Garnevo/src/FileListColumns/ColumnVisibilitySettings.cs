/*
 * Holds on/off flags for file list columns, with every flag starting out true. Six of them are
 * fixed and cannot be changed, and four are plain auto-properties that callers may switch off.
 * None of them raises change notification, so a view must read them again after a change.
 */
using System.Runtime.CompilerServices;

namespace FileListColumns
{
    class ColumnVisibilitySettings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnVisibilitySettings()
        {
        }

        /// <summary>
        /// This getter and the five after it return a constant true and have no setter, so these
        /// columns cannot be hidden through this object.
        /// </summary>
        public bool DisplayCoverColumn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DisplayShareOptionColumn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DisplayNameColumn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DisplayDescriptionColumn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DisplaySizeColumn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DisplayProductVersionColumn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag and the three after it start true and are the only ones a caller can turn off.
        /// </summary>
        public bool DisplayCreatorNameColumn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;

        public bool DisplayDeletionDateColumn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;

        public bool DisplayModificationDateColumn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;

        public bool DisplayTeamworkInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;
    }
}
