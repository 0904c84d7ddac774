using System;
using System.Reflection;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    /// <summary>
    /// Class <c>ReflectiveMemberSearchAttribute</c> indicates that what search key of a certain member can be used to search in deserialization or serialization routine.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Property,
        AllowMultiple = false,
        Inherited = true)]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class ReflectiveMemberSearchAttribute : Attribute
    {
        /// <summary>
        /// Indicates a search key corresponding to a certain member.
        /// </summary>
        /// <value>The custom search key of a decorated member.</value>
        public string SearchKey
        {
            // The key is fixed at construction and never null or empty. That keeps null-key
            // members out of SearchMatchedMember, which compares keys with ==, an ordinal and
            // case-sensitive match.
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectiveMemberSearchAttribute"/> class.
        /// </summary>
        /// <param name="searchKey">The search key corresponding to a certain member.</param>
        /// <exception cref="Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.ReflectionSerializationException">Search key is null or empty.</exception>
        public ReflectiveMemberSearchAttribute(string searchKey)
        {
            // if "searchKey" is a null value
            // then throw an exception
            if (string.IsNullOrEmpty(searchKey)) throw
                new ReflectionSerializationException(
                    string.Format("Search key must not be null. Actual value was '{0}'.", searchKey));
            // store the set custom seach key
            SearchKey = searchKey;
        }
    }
}
