using System;
using Garnevo.Publisher2.Framework;

namespace HostBases
{
    #region Support Classes

    /// <summary>
    /// Base for list entries. Only derived types set the ownership, group and invite flags.
    /// </summary>
    internal abstract class MemberItemBase : CommandBindingHostBase
    {
        private bool isSelected;

        #region Construction
        public MemberItemBase()
        {
        }

        /// <summary>
        /// An entry for a recipient group: it shows the group's name and counts as a group.
        /// </summary>
        protected MemberItemBase(RecipientGroups.RecipientGroup group)
        {
            this.DisplayName = group.DisplayName;
            this.IsGroup = group.IsGroup;
        }
        #endregion

        #region Public Properties
        public string DisplayName
        {
            get; set;
        }

        public bool IsOwner
        {
            get; protected set;
        }

        public bool IsSelf
        {
            get; protected set;
        }

        public bool CanUninvite
        {
            get; protected set;
        }

        public bool IsGroup
        {
            get; protected set;
        }

        public event EventHandler StateChanged;
        #endregion

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                // The event is raised only on a real change, and after the field is stored, so
                // handlers read the new IsSelected value.
                if (isSelected != value)
                {
                    isSelected = value;
                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        // An entry that starts selected or not (MenuHost).
        protected MemberItemBase(bool isSelected)
        {
            this.isSelected = isSelected;
        }
    }
    #endregion
}
