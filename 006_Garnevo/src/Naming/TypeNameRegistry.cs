using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Naming
{
    /// <summary>
    /// Node type descriptor for the XML serializer: a SerializeTreeNode attribute names a subclass
    /// as its NodeDescriptorType, and the "Type" field of each node is written and read through it.
    /// Subclasses map a type to its stored name and a stored name back to a type name; a null from
    /// either override means "not mapped", and the type's full name is used instead.
    /// </summary>
    internal abstract class TypeNameRegistry : INodeTypeDescriptor
    {
        protected virtual string GetNameForType(Type type)
        {
            return type.FullName;
        }

        protected virtual string GetTypeForName(string name)
        {
            return name;
        }

        public string GetTypeFieldValue(Type nodeInprocType)
        {
            return GetNameForType(nodeInprocType) ?? nodeInprocType.FullName;
        }

        public Type GetNodeInprocType(string typeFieldValue)
        {
            string typeName = GetTypeForName(typeFieldValue) ?? typeFieldValue;
            Type type = string.IsNullOrEmpty(typeName) ? null : FindType(typeName);
            if (type == null)
                throw new ReflectionSerializationException(string.Format("Type field value '{0}' names no known type.", typeFieldValue));
            return type;
        }

        /// <summary>
        /// An assembly-qualified or full name is looked up directly; a full name is then looked up in
        /// this program and in the loaded assemblies, and a short name last.
        /// </summary>
        private Type FindType(string typeName)
        {
            Type type = Type.GetType(typeName, false) ?? GetType().Assembly.GetType(typeName, false);
            if (type != null)
                return type;
            var assemblies = new[] { GetType().Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()).ToList();
            return assemblies.Select(assembly => assembly.GetType(typeName, false)).FirstOrDefault(found => found != null)
                ?? LoadableTypes(GetType().Assembly).FirstOrDefault(candidate => candidate.Name == typeName);
        }

        /// <summary>
        /// The types of the assembly that can be loaded here; those that need an absent assembly
        /// are skipped.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(type => type != null);
            }
        }
    }
}
