using System;
using System.Collections.Generic;
using System.Linq;
using Editors.Descriptors;
using Garnevo.Publisher2.Data.SwfDom;
using Garnevo.Utilities.Lib.SwfProp;
using ObjectMembers;
using SwfTreeModel;

namespace Schema.Binding
{
    /// <summary>
    /// A class responsible for converting 8 format schema into internal SWF found under Type either in PropParser or customized one
    /// </summary>
    internal class SwfTypeMapper
    {

        #region SWF - Class - Type Association

        /// <summary>
        /// Following are the SWF Type corresponding to CLASS. Please add as they appear
        /// </summary>
        private static readonly IDictionary<string, Type> SwfTypeByClass;



        /// <summary>
        /// Reverse lookup built from SwfTypeByClass; each value type may appear only once there, or
        /// building this map throws.
        /// </summary>
        private static readonly IDictionary<Type, string> SwfClassByType;

        private PropertySchemaInfo info;

        static SwfTypeMapper()
        {
            // Keys are schema class names and must be unique, since a repeated key makes the
            // collection initializer throw.
            SwfTypeByClass = new Dictionary<string, Type>
            {
                { SpecialStringValues.Classes.SwfMatrix, typeof(MatrixPropertyType) },
                { SpecialStringValues.Classes.SwfColorTransform, typeof(ColorPropertyColorTransform) },
                { SpecialStringValues.Classes.SwfColor, typeof(ColorPropertyColor) },
                { SpecialStringValues.Classes.SwfPoint, typeof(PointPropertyType) },
                { SpecialStringValues.Classes.SwfDouble, typeof(SinglePropertyType) },
                { SpecialStringValues.Classes.SwfColorValues, typeof(ColorValuesPropertyColorValues) },
                { SpecialStringValues.Classes.SwfInt32, typeof(Int32PropertyType) },
                { SpecialStringValues.Classes.SwfUInt32, typeof(UInt32PropertyType) },
                { SpecialStringValues.Classes.SwfBool, typeof(BoolPropertyType) },
                { SpecialStringValues.Classes.SwfString, typeof(StringPropertyType) },
                { SpecialStringValues.Classes.SwfRectangle, typeof(RectanglePropertyType) }
            };

            // Sized to the forward map, because every entry is copied across exactly once.
            SwfClassByType = new Dictionary<Type, string>(SwfTypeByClass.Count);

            foreach (var item in SwfTypeByClass)
            {
                // Add, not the indexer, so a type listed under two class names fails at type
                // initialization rather than keeping only one of the names.
                SwfClassByType.Add(item.Value, item.Key);
            }
        }

        #endregion

        #region Initialization

        public PropertySchemaInfo GetSchemaInfo()
        {
            return info;
        }

        private void SetSchemaInfo(PropertySchemaInfo value)
        {
            info = value;
        }

        /// <summary>
        /// Base constructor of the class.
        /// </summary>
        public SwfTypeMapper(PropertySchemaInfo info)
        {
            SetSchemaInfo(info);
        }

        #endregion

        #region methods

        public ValueEditorBase ResolveMember(string className, string classParameter)
        {
            return null;
        }

        /// <summary>
        /// Internal method to create internal object structure, which later converted to view model
        /// </summary>
        /// <param name="member">Not so real member of SWF structure. This a root of the tree (will be renamed)</param>
        public IObjectMemberValue MapMember(PropertyMember member)
        {
            Type valueType;
            // For class references the lookup key is ClassParameter; the plain-class branch below
            // uses Class with "Property" appended.
            if (IsClassReference(member.Class))
            {
                // A known simple type becomes a typed value straight away, without building a
                // class node.
                if (SwfTypeByClass.TryGetValue(member.ClassParameter, out valueType))
                {
                    return CreateValue(GetTypeName(valueType), member.ClassConstraints);
                }

                // The name is compared case-sensitively against the schema's own classes.
                var element = GetSchemaInfo().Classes.FirstOrDefault(cls => cls.Name == member.ClassParameter);

                if (element == null)
                {
                    // An unknown class still keeps its constraints as an object value on the
                    // member, while the caller receives an external class node.
                    member.Value = CreateValue(GetTypeName(typeof(ObjectPropertyType)), member.ClassConstraints);
                    return CreateClassNode(member.Class, member.ClassParameter, true);
                }

                // Passing false marks the class as defined inside the schema, unlike the external
                // nodes made for unresolved names.
                var swfClass = CreateClassNode(member.Class, element.Name, false);


                foreach (var item in GetClassMembers(element))
                {
                    swfClass.ObjectMembers.Add(item);
                }

                return swfClass;
            }
            // Plain class names are matched by appending "Property", so a class named "X" resolves
            // through the key "XProperty".
            if (SwfTypeByClass.TryGetValue(string.Concat(member.Class, "Property"), out valueType))
            {
                return CreateValue(GetTypeName(valueType), member.ClassConstraints); //Since the previous method generates the value this time, I should avoid double creation. So it's only needed to construct the class and return the value.
            }
            else
            {
                member.Value = CreateValue(GetTypeName(typeof(ObjectPropertyType)), member.ClassConstraints);
                return CreateClassNode(member.Class, member.ClassParameter, true);
            }
        }

        private IEnumerable<IObjectMemberValue> GetClassMembers(PropertyClass cls)
        {
            return null;
        }

        public static string GetTypeName(Type type)
        {
            return null;
        }

        private static bool IsClassReference(string value)
        {
            return true;
        }

        private static bool IsClassName(string value)
        {
            return true;
        }

        private static IObjectMemberValue CreateValue(string className, string constraints)
        {
            return null;
        }

        private static TreeNodeCollection CreateClassNode(string className, string classParameter, bool isExternal)
        {
            return null;
        }

        private void ValidateMember(ValueEditorBase complexProp)
        {
        }

        #endregion
    }
}
