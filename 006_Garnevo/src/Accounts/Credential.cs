/*
 * Holds one login and password with a validity start and end date, plus an Empty sentinel and
 * checks for emptiness, matching and validity. The static constructor runs the runtime
 * bootstrapper before it builds Empty, so Empty is set before any instance member compares against
 * it. Instances come only from the four-argument constructor. Login and password are read-only
 * from outside, while the two dates can be changed through their set methods.
 */
using System;
using System.Linq;
namespace Accounts
{
    internal class Credential
    {
        /// <summary>
        /// Order matters here: Empty is assigned last, and IsEmpty reads Empty.Login and
        /// Empty.Password, so Empty must exist before any IsEmpty call.
        /// </summary>
        static Credential()
        {
            Runtime2.Bootstrapper.Initialize();
            InitializeStatics();
            Empty = new Credential(string.Empty, string.Empty, GetMinDate(), GetMinDate());
        }
        #region Properties
        /// <summary>
        /// Sentinel with empty login and password and both dates at DateTime.MinValue; the store
        /// returns it when no credential can be read.
        /// </summary>
        internal static readonly Credential Empty;
        string login;
        internal string Login
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return login;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                login = value;
            }
        }
        string password;
        internal string Password
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return password;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                password = value;
            }
        }
        System.DateTime validFrom;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.DateTime GetValidFrom()
        {
            return validFrom;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetValidFrom(System.DateTime a)
        {
            validFrom = a;
        }
        DateTime validTo;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.DateTime GetValidTo()
        {
            return validTo;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetValidTo(System.DateTime a)
        {
            validTo = a;
        }
        public bool IsEmpty
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Both strings must be non-null, since Enumerable.SequenceEqual throws on a null
                // source. ValidTo is not checked, so empty strings with a MinValue start count as
                // empty whatever the end date.
                return Login.SequenceEqual(Empty.Login) && Password.SequenceEqual(Empty.Password) && GetValidFrom() == DateTime.MinValue;
            }
        }
        #endregion
        #region Constructors
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Credential(string a, string b, System.DateTime c, System.DateTime d)
        {
            Login = a;
            Password = b;
            SetValidFrom(c);
            SetValidTo(d);
        }
        #endregion
        #region Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool MatchesCredential(Credential a)
        {
            // Uses ordinal string equality on login and password only, so two credentials with
            // different validity dates still match.
            return Login == a.Login && Password == a.Password;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsValidNow()
        {
            // Non valid if empty
            if (IsEmpty)
                return false;
            // A credential whose login equals its password is rejected. No date is consulted, so
            // login "a" with password "b" returns true for any dates.
            if (Login == Password)
                return false;
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetAgeDays()
        {
            // Yields DateTime.CompareTo of start against end: negative when ValidFrom is earlier,
            // zero when equal, positive when later. With ValidTo at MinValue, as the store reads
            // it back, any later ValidFrom gives a positive result.
            return GetValidFrom().CompareTo(GetValidTo());
        }
        #endregion
        #region Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetMinDate()
        {
            // Used for both dates of Empty, so the MinValue test in IsEmpty matches the sentinel.
            return DateTime.MinValue;
        }
        #endregion
    }
}
