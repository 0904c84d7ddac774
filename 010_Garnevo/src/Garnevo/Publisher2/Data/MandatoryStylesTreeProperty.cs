/*
 * Holds a validated property name and an ordered path of object names. AddPathValue appends one
 * segment per call and returns the same instance, so calls can be chained. The enum subclass adds
 * a member list that derived classes fill through AddMember.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Garnevo.Publisher2.Data
{
    public class MandatoryStylesTreeSingletoneProperty
    {
        private readonly List<string> _fullPath = new List<string>();
        private readonly string _name;

        public IEnumerable<string> FullPath { get { return _fullPath; } }
        public string Name { get { return _name; }}

        public MandatoryStylesTreeSingletoneProperty(string propertyName)
        {
            _name = MDataContext.ValidatePropertyName(propertyName);
        }

        /// <summary>
        /// Path order follows call order: AddPathValue("a").AddPathValue("b") leaves FullPath as a,
        /// then b.
        /// </summary>
        public MandatoryStylesTreeSingletoneProperty AddPathValue(string objectName)
        {
            _fullPath.Add(objectName);
            return this;
        }
    }

    public abstract class MandatoryStylesTreeEnumProperty : MandatoryStylesTreeSingletoneProperty, IMandatoryEnumProperty
    {
        private readonly List<string> _members = new List<string>();
        public IEnumerable<String> MemberNames { get { return _members; } }

        protected MandatoryStylesTreeEnumProperty(string propertyName) : base(propertyName) { }

        /// <summary>
        /// Members are kept apart from the path segments, and a repeated name is stored again.
        /// </summary>
        protected void AddMember(string name){ _members.Add(name); }
    }
}
