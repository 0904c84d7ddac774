using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Garnevo.Utilities.XmlSerialization
{
    /// <summary>
    /// Class <c>ReflectionExtensions</c> provides helper methods for implementing deserialization.
    /// </summary>
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Searchs a matched member of a specified type by search key.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Two or more matches found in searchType.</exception>
        /// <param name="searchType">The type which to search in.</param>
        /// <param name="searchKey">The key which to search for.</param>
        /// <returns>
        /// -- AS a return value -- <br />
        /// The matched member if one search match was hit; otherwise, "null".
        /// </returns>
        public static MemberInfo SearchMatchedMember(this Type searchType, string searchKey)
        {
            // search the member using Linq Framework
            var retVal =
                from info in searchType.GetMembers()
                let searchAttribs =
                    from ReflectiveMemberSearchAttribute attrib in
                        (info.GetCustomAttributes(typeof(ReflectiveMemberSearchAttribute), true))
                    where attrib.SearchKey == searchKey
                    select attrib
                where searchAttribs.SingleOrDefault() != null
                select info;
            // Only public members are searched, because GetMembers is called without binding
            // flags. Each member may carry the attribute at most once, so the inner
            // SingleOrDefault sees zero or one match. If two members share the key, the outer
            // SingleOrDefault throws InvalidOperationException. If none has it, the result is
            // null.
            return retVal.SingleOrDefault();
        }

        /// <summary>
        /// Verifies if a field value is between a dictionary of field values scanned from a xml file or stream.
        /// </summary>
        /// <param name="fieldValues">A dictionary of field values scanned from a xml file or stream.</param>
        /// <param name="fieldName">The name of the field whose value to be verified.</param>
        public static bool IsNodeFieldValueDefined(this IDictionary<string, object> fieldValues, string fieldName)
        {
            // A key that is present but mapped to null counts as undefined, the same as a missing
            // key or a null dictionary. This lets GetNodeFieldValue fall back to its default in
            // all three cases.
            return fieldValues != null && (fieldValues.ContainsKey(fieldName) ? fieldValues[fieldName] : null) != null;
        }

        /// <summary>
        /// Gets a field value from the dictionary of field values already scanned from a xml file or stream.
        /// </summary>
        /// <typeparam name="T">The sepecifed typed of the value to be read.</typeparam>
        /// <param name="fieldValues">A dictionary of field values scanned from a xml file or stream.</param>
        /// <param name="fieldName">The name of the field whose value to be read.</param>
        /// <param name="defaultValue">The default value in case the field value is not defined.</param>
        /// <returns>
        /// -- AS A RETURN VALUE -- <br />
        /// The specified value read or "defaultValue" otherwise.
        /// </returns>
        public static T GetNodeFieldValue<T>(this IDictionary<string, object> fieldValues, string fieldName, T defaultValue)
        {
            // The cast is an unboxing or reference cast, not a conversion. A stored boxed int read
            // as long throws InvalidCastException, and only a null or missing value yields
            // defaultValue.
            return IsNodeFieldValueDefined(fieldValues, fieldName) ? (T)fieldValues[fieldName] : defaultValue;
        }
    }
}
