/*
 * Tags exceptions with a token naming a declaring type, stored in the exception's own Data
 * dictionary and read back from it, with Empty as the fallback.
 */
using System;

namespace Garnevo.Utilities.Reporting.ErrorProcessing
{
    [Serializable]
    public class ExpectedErrorToken
    {
        public static readonly ExpectedErrorToken Empty = ExpectedErrorToken.CreateToken<ExpectedErrorToken>();
        private Type declaringType;

        public bool IsEmpty
        {
            get
            {
                return true;
            }
        }

        public Type DeclaringType
        {
            get
            {
                return this.declaringType;
            }
            private set
            {
                this.declaringType = value;
            }
        }

        private ExpectedErrorToken(Type declaringType)
        {
            this.DeclaringType = declaringType;
        }

        public void AddTokenTo(Exception ex)
        {
            // The exception itself is the Data key, so each exception holds at most one token and
            // a later call replaces the earlier one.
            ex.Data[(object) ex] = (object) this;
        }

        public bool IsSameAs(ExpectedErrorToken otherToken)
        {
            return this.IsEmpty || otherToken.IsEmpty || otherToken.DeclaringType == this.DeclaringType;
        }

        public static ExpectedErrorToken RetrieveTokenFrom(Exception ex)
        {
            // An exception with no token, or a non-token value under that key, yields Empty rather
            // than null.
            return ex.Data[(object) ex] as ExpectedErrorToken ?? ExpectedErrorToken.Empty;
        }

        public static ExpectedErrorToken CreateToken<T>()
        {
            return new ExpectedErrorToken(typeof (T));
        }
    }
}
