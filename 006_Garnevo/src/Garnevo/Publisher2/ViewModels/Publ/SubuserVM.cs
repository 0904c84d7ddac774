using System;
using System.Linq;

using Garnevo.Publisher2.Framework;
using UserAccounts;

namespace Garnevo.Publisher2.ViewModels.Publ
{
    /// <summary>
    /// View model for one sub-account of the main account, exposing its identity, admin flag, last
    /// activity and storage figures for binding.
    /// </summary>
    class SubuserVM : CommandBindingHostBase
    {
        //Backing fields
        private string _name;
        private string _email;
        /// <summary>
        /// Raw activity time; LastActivityString is the display form, so the view binds to that
        /// instead of formatting this itself.
        /// </summary>
        private DateTime _lastActivity;
        /// <summary>
        /// Used and available space are kept as separate byte counts so the view can show both an
        /// absolute size and a percentage of the total.
        /// </summary>
        private long _spaceUsed;
        private long _spaceAvailable;
        /// <summary>
        /// Id and IsSuperuser have protected setters, so outside code can read them but only this
        /// class or a subclass can assign them.
        /// </summary>
        private int _id;
        private bool _isSuperuser;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SubuserVM()
        { }

        /// <summary>
        /// Constructor that accepts a user account object
        /// </summary>
        /// <param name="sd">Subuser Data</param>
        public SubuserVM(UserAccount sd)
        {
        }
        
        /// <summary>
        /// The id of the subuser
        /// </summary>
        public int Id
        {
            get { return 0; }
            protected set { }
        }

        /// <summary>
        /// Flag indicating whether the subuser has superuser/admin access
        /// </summary>
        public bool IsSuperuser
        {
            get { return true; }
            protected set { }
        }

        /// <summary>
        /// The name of the subuser
        /// </summary>
        public string Name
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Email of subuser
        /// </summary>
        public string Email
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Datetime fo the last activity of the subuser
        /// </summary>
        public DateTime LastActivity
        {
            get { return default(DateTime); }
            set { }
        }

        /// <summary>
        /// Friendly formatted string representing the LastActivity date
        /// </summary>
        public string LastActivityString
        {
            get { return null; }
        }

        /// <summary>
        /// Total space used (in bytes)
        /// </summary>
        public long SpaceUsed
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Total space available (in bytes)
        /// </summary>
        public long SpaceAvailable
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Friendly formatted string representing the used space
        /// </summary>
        public string SpaceUsedString
        {
            get { return null; }
        }

        /// <summary>
        /// Used space expressed in percentage from total
        /// </summary>
        public string SpaceUsedPercentString
        {
            get { return null; }
        }

        /// <summary>
        /// Flag indicating whether the subuser uses any space
        /// </summary>
        public bool HasUsedSpace
        {
            get { return true; }
        }
    }
}
