/*
 * A property whose allowed values are a fixed list of member names: the constructor validates the
 * name through MDataContext.ValidatePropertyName, and each derived class registers its members in
 * order through AddMember.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Garnevo.Publisher2.Data
{
    // ReSharper disable once InconsistentNaming
    public interface IMandatoryEnumProperty : IEnumeratedProperty
    {
        IEnumerable<string> MemberNames { get; } 
    }

    public abstract class MandatoryEnumProperty : IMandatoryEnumProperty
    {
        private readonly List<string> _members = new List<string>();
        private string _name;
        public string Name { get; private set; }
        /// <summary>
        /// Returns the backing list itself, so members added after a caller takes this sequence
        /// still show up when it is enumerated.
        /// </summary>
        public IEnumerable<String> MemberNames { get { return _members; } }

        protected MandatoryEnumProperty(string propertyName)
        {
            Name = MDataContext.ValidatePropertyName(propertyName);
        }

        /// <summary>
        /// Appends without any check, so a name added twice is listed twice.
        /// </summary>
        protected void AddMember(string name){ _members.Add(name); }
    }
}
