/*
 * Stores a property name with an ordered list of member names, each held once. Only derived
 * classes can construct it and add members; callers read them through an enumerable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garnevo.Publisher2.Data
{
    public class MandatoryEnumPropertyInfo
    {

        private readonly List<string> memberNames;

        private string name;

        public string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }

        public IEnumerable<string> MemberNames
        {
            get
            {
                return memberNames;
            }
        }

        protected MandatoryEnumPropertyInfo(string propertyName)
        {
            Name = propertyName;
            memberNames = new List<string>();
        }

        /// <summary>
        /// Adds a name only if it is not already present, so insertion order is kept and repeats
        /// are dropped. The check is a linear scan of the list.
        /// </summary>
        protected void AddMember(string name)
        {
            if (!memberNames.Contains(name))
            {
                memberNames.Add(name);
            }
        }

    }

}
