using System;
using System.Collections.Generic;
using System.Linq;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    /// <summary>
    /// Class <c>NodeTypeDescriptorUsageHelper</c> provides helper methods for implementing reflection serialization.
    /// </summary>
    public static class NodeTypeDescriptorUsageHelper
    {
        /// <summary>
        /// Verifies if the specified type derived from <c>INodeTypeDescriptor</c>.
        /// </summary>
        /// <returns>
        /// -- AS A RETURN VALUE -- <br />
        /// Returns "true" if type derived from <c>INodeTypeDescriptor</c>; otherwise, "false".
        /// </returns>
        public static bool DeriveFromTypeDescriptor(this Type targetType)
        {
            // Only interfaces are checked, so a type counts when it or any base implements
            // INodeTypeDescriptor. A null type returns false rather than throwing.
            return
                targetType != null &&
                targetType.GetInterfaces().Contains(typeof(INodeTypeDescriptor));
        }
    }

    /// <summary>
    /// Class <c>NodeTypeDescriptorBase</c> is the base class of serialzable or deserializable descriptor virtual types.
    /// </summary>
    public abstract class NodeTypeDescriptorBase : INodeTypeDescriptor
    {
        /// <summary>
        /// This map and m_TypesResolver are kept as exact inverses, so each type field value maps
        /// to one type and each type maps back to one value. registerNodeType is the only writer,
        /// and it adds to both or neither.
        /// </summary>
        private readonly IDictionary<string, Type> m_TypesContainer = new Dictionary<string, Type>();
        private readonly IDictionary<Type, string> m_TypesResolver = new Dictionary<Type, string>();

        /// <summary>
        /// Returns the error message which will be used to build an exception if some error occurs during invoking the <see cref="GetTypeFieldValue(Type)"/> method.
        /// </summary>
        /// <param name="inprocType">The node type body (it can be a common "Struct" or "Class") which is invalid from the <see cref="GetTypeFieldValue(Type)"/> method.</param>
        /// <returns>
        /// -- AS A RETURN VALUE -- <br />
        /// The error message to build an exception if some error occurs during invoking the <see cref="GetTypeFieldValue(Type)"/> method.
        /// </returns>
        protected abstract string getInvalidInprocTypeMessage(Type inprocType);

        /// <summary>
        /// Returns the error message which will be used to build an exception if some error occurs during invoking the <see cref="GetNodeInprocType(string)"/> method.
        /// </summary>
        /// <param name="typeFieldValue">The type field value which is invalid from the <see cref="GetNodeInprocType(string)"/> method.</param>
        /// <returns>
        /// -- AS A RETURN VALUE -- <br />
        /// The error message to build an exception if some error occurs during invoking the <see cref="GetNodeInprocType(string)"/> method.
        /// </returns>
        protected abstract string getInvalidTypeFieldValueMessage(string typeFieldValue);

        /// <summary>
        /// This is a live view of the container's keys, so later registrations show up in it.
        /// Enumerating it while registerNodeType runs would throw.
        /// </summary>
        protected IEnumerable<string> registeredTypeFieldValues
        {
            get
            {
                return m_TypesContainer.Keys;
            }
        }

        /// <summary>
        /// Obtains the node type field value which will be used to serialize a type body to xml.
        /// </summary>
        /// <param name="nodeInprocType">The type body which to get a reflection serialization type field value for.</param>
        /// <exception cref="Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.ReflectionSerializationException">Node inproc type not found in types container.</exception>
        public string GetTypeFieldValue(Type nodeInprocType)
        {
            // try to search the type field value by node inproc type
            if (m_TypesResolver.ContainsKey(nodeInprocType))
                return m_TypesResolver[nodeInprocType];
            // otherwise, throw an exception
            else throw new ReflectionSerializationException(getInvalidInprocTypeMessage(nodeInprocType));
        }

        /// <summary>
        /// Obtains the node type body using the type field value.
        /// </summary>
        /// <param name="typeFieldValue">The type field value which to get the node type body for.</param>
        /// <exception cref="Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.ReflectionSerializationException">Type field value not found in types container.</exception>
        public Type GetNodeInprocType(string typeFieldValue)
        {
            // try to search the node inproc type using the type field value
            if (m_TypesContainer.ContainsKey(typeFieldValue))
                return m_TypesContainer[typeFieldValue];
            // otherwise, throw an exception
            else throw new ReflectionSerializationException(getInvalidTypeFieldValueMessage(typeFieldValue));
        }

        /// <summary>
        /// Both duplicate checks run before either Add. Without them, a duplicate could be added to
        /// the first map and then fail on the second, leaving the maps out of step. A null or empty
        /// value is rejected as well, so every registered name can be looked up.
        /// </summary>
        protected void registerNodeType(Type nodeType, string typeFieldValue)
        {
            // if "nodeType" or "typeFieldValue" parameter is an invalid one
            // then throw an exception
            if (nodeType == null || string.IsNullOrEmpty(typeFieldValue))
                throw new ReflectionSerializationException("Node type and type field value must be defined.");
            // if node type or type field value already exists in type containers
            // then throw exceptions
            if (m_TypesContainer.ContainsKey(typeFieldValue) || m_TypesResolver.ContainsKey(nodeType))
                throw new ReflectionSerializationException(
                    string.Format("Node type '{0}' or type field value '{1}' is already registered.", nodeType.Name, typeFieldValue));
            // store it to the types conaitiners
            m_TypesContainer.Add(typeFieldValue, nodeType);
            // Registration is not thread-safe: the maps are plain Dictionary instances with no
            // locking.
            m_TypesResolver.Add(nodeType, typeFieldValue);
        }
    }
}
