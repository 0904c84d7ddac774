/*
 * Converts an object graph to a tree and back, choosing which types and members take part by
 * custom attributes whose configuration name equals CurrentConfigName. Serialize and Save hand the
 * object to a recursive walk that drives an ISerializationTreeBuilder, and Deserialize and Load
 * rebuild objects by moving an ISerializationTreeTraverser through the loaded tree. Both walks
 * handle a node's parts in the same order: type field, node fields, then either the single content
 * member or the child nodes, plain lists and child node lists. The builder or traverser is stored
 * in an instance field for the length of a call, and all recursive helpers use it. Member lookups
 * are cached statically per configuration name, type and attribute type under a lock, and
 * attribute lookups are cached in a concurrent dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization
{
    /// <summary>
    /// Generic director that maps SourceType to and from a tree whose nodes and content are of
    /// TargetType. Every public entry point first requires SourceType to carry a tree node
    /// attribute for CurrentConfigName, and throws ReflectionSerializationException when it
    /// doesn't.
    /// </summary>
    public class ReflectionSerializationManager<TargetType, SourceType> : ITreeSerializationDirector<TargetType, SourceType>
    {
        #region Private constants

        /// <summary>
        /// Attribute types used as lookup keys in findMembersOfTypeMarkedByAttributeType and as
        /// second-level keys in MembersCache, so each kind of marked member has its own cached
        /// array.
        /// </summary>
        private static readonly Type m_TreeNodeAttributeType = typeof(ReflectionSerializationBase.SerializeTreeNodeAttribute);
        private static readonly Type m_ChildTreeNodeAttributeType = typeof(ReflectionSerializationBase.SerializeChildTreeNodeAttribute);
        private static readonly Type m_NodeFieldAttributeType = typeof(ReflectionSerializationBase.SerializeNodeFieldAttribute);
        private static readonly Type m_NonTreeNodeListAttributeType = typeof(ReflectionSerializationBase.SerializeNonTreeNodeListAttribute);
        private static readonly Type m_ChildTreeNodeListAttributeType = typeof(ReflectionSerializationBase.SerializeChildTreeNodeListAttribute);
        private static readonly Type m_NodeContentAttributeType = typeof(ReflectionSerializationBase.SerializeNodeContentAttribute);
        /// <summary>
        /// Marks methods that deserialization calls once all node fields of an object are read,
        /// passing them the read values.
        /// </summary>
        private static readonly Type m_OnNodeFieldsDeserializedAttributeType = typeof(ReflectionSerializationBase.OnNodeFieldsDeserializedAttribute);
        /// <summary>
        /// Static type of the root, checked for the tree node attribute at every entry point and
        /// cast to when deserializing the root.
        /// </summary>
        private static readonly Type m_SourceType = typeof(SourceType);

        /// <summary>
        /// Field name that holds a value whenever that value gets a child node of its own: type
        /// fields, node fields with AsTreeNode, and elements of plain lists.
        /// </summary>
        public const string SimpleValueAttribName = "value";

        #endregion

        #region Caches

        /// <summary>
        /// Maps configuration name, then declaring type, then attribute type, to the marked members
        /// ordered base class first. It is shared by all instances and only touched inside
        /// lock(MembersCache), so inner dictionaries are plain ones.
        /// </summary>
        private static readonly IDictionary<string, IDictionary<Type, IDictionary<Type, MemberInfo[]>>> MembersCache =
            new Dictionary<string, IDictionary<Type, IDictionary<Type, MemberInfo[]>>>();

        /// <summary>
        /// Keyed by a MemberInfo or a Type and then by attribute type. Holds the arrays returned by
        /// GetCustomAttributes with inherit set to false.
        /// </summary>
        private static readonly ConcurrentDictionary<ICustomAttributeProvider, ConcurrentDictionary<Type, object[]>> CustomAttributesCache =
            new ConcurrentDictionary<ICustomAttributeProvider, ConcurrentDictionary<Type, object[]>>();

        #endregion

        #region Helper classes

        /// <summary>
        /// Compares members by metadata token and owning module rather than by reference. The same
        /// inherited member found through the derived type and through its base comes back as
        /// distinct MemberInfo objects, and this comparison counts them once.
        /// </summary>
        private class MemberInfoEqualityComparer : IEqualityComparer<MemberInfo>
        {
            /// <summary>
            /// Two MemberInfo objects reached through different reflected types count as equal when
            /// token and module match. findMembersOfTypeMarkedByAttributeType depends on this to
            /// drop a protected member found once on the derived type and again on its base.
            /// </summary>
            public bool Equals(MemberInfo x, MemberInfo y)
            {
                return (x.MetadataToken == y.MetadataToken) && x.Module.Equals(y.Module);
            }

            public int GetHashCode(MemberInfo obj)
            {
                return obj.GetHashCode();
            }
        }

        #endregion

        #region Instance fields

        /// <summary>
        /// Converter used to write and read type field strings. On read the result is cast to
        /// string, so it has to give back a string.
        /// </summary>
        private readonly IFieldValueConverter m_TypeFieldsValueConverter = new ValueConverters.StringFieldValueConverter();

        /// <summary>
        /// Set by serializeCommon on each call and read by every serialize helper below it.
        /// </summary>
        private ISerializationTreeBuilder<TargetType> m_Builder;
        /// <summary>
        /// Set by deserializeCommon on each call and read by every deserialize helper below it.
        /// </summary>
        private ISerializationTreeTraverser<TargetType> m_Traverser;

        #endregion
        
        /// <summary>
        /// Selects which attributes apply. Every attribute lookup keeps only attributes whose
        /// ConfigurationName equals this value, and it is the first key of MembersCache, so each
        /// configuration builds its own member lists.
        /// </summary>
        public string CurrentConfigName { get; set; }

        public ReflectionSerializationManager()
        {
            CurrentConfigName = String.Empty;
        }

        #region Serialization logic

        #region ITreeSerializationDirector implementation

        /// <summary>
        /// Builds the tree through serializeCommon and then returns the builder's result tree.
        /// </summary>
        public TargetType Serialize(SourceType serializable, ISerializationTreeBuilder<TargetType> builder)
        {
            serializeCommon(serializable, builder);

            return m_Builder.GetResultTree();
        }

        /// <summary>
        /// Same walk as Serialize, but the builder writes the result tree to targetFileName instead
        /// of returning it.
        /// </summary>
        public void Save(SourceType serializable, ISerializationTreeBuilder<TargetType> builder, string targetFileName)
        {
            serializeCommon(serializable, builder);

            m_Builder.SaveResultTree(targetFileName);
        }

        #endregion

        /// <summary>
        /// Checks the builder and the root attribute before anything is written, so a failed check
        /// leaves the builder untouched.
        /// </summary>
        private void serializeCommon(SourceType serializable, ISerializationTreeBuilder<TargetType> builder)
        {
            if (builder == null)
                throw new ReflectionSerializationBase.ReflectionSerializationException("Tree builder must be defined!");

            m_Builder = builder;

            ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttrib;

            // The root check reads the static SourceType, but serializeTreeNode then reads members
            // of the object's runtime type, which is the attribute-marked type only if the two
            // match or the runtime type's members are marked too. A null serializable fails at
            // GetType with NullReferenceException.
            if (isElementMarkedAsTreeNode(m_SourceType, out treeNodeAttrib, true))
            {
                // Clears any earlier build before the first AppendChildNode.
                m_Builder.ResetTreeBuild();
                serializeTreeNode(serializable, treeNodeAttrib);
            }
            else
            {
                throw new ReflectionSerializationBase.ReflectionSerializationException("Root serializable object must contain tree node attribute!");
            }
        }

        /// <summary>
        /// Writes one object as a child node of the builder's current position and leaves the
        /// builder back at that position. Each AppendChildNode in here is paired with a
        /// ReturnToParent, and the step order matches deserializeTreeNode, which reads the same
        /// parts in the same order.
        /// </summary>
        private void serializeTreeNode(object serializable, ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttrib, string alternateName = null)
        {
            Type elementType = serializable.GetType();

            // Rejects types with no public parameterless constructor here too, since
            // deserializeTreeNode has to create them with Activator.CreateInstance.
            validateTreeNodeType(elementType);

            // The name comes from the runtime type: the member's alternate name first, then the
            // attribute's TreeNodeName, then the CLR type name.
            m_Builder.AppendChildNode(getTreeNodeNameForType(elementType, treeNodeAttrib, alternateName));

            // A type field is written only when both a field name and a descriptor type are given.
            // A new descriptor is created for every node, so the descriptor type needs a public
            // parameterless constructor.
            if (!String.IsNullOrEmpty(treeNodeAttrib.TypeFieldName) && treeNodeAttrib.NodeDescriptorType != null)
            {
                ReflectionSerializationBase.INodeTypeDescriptor typeDesc =
                    (ReflectionSerializationBase.INodeTypeDescriptor) Activator.CreateInstance(treeNodeAttrib.NodeDescriptorType);

                string typeStr = typeDesc.GetTypeFieldValue(elementType);

                // With TypeFieldName "Kind" and TypeFieldAsTreeNode set, the node gets a child
                // "Kind" with field "value" set to the descriptor's string. Without the flag, the
                // string goes in field "Kind" on the node itself.
                if (treeNodeAttrib.TypeFieldAsTreeNode)
                {
                    m_Builder.AppendChildNode(treeNodeAttrib.TypeFieldName);

                    m_Builder.SetNodeFieldValue(SimpleValueAttribName, typeStr, m_TypeFieldsValueConverter);
                    m_Builder.ReturnToParent();
                }
                else
                {
                    m_Builder.SetNodeFieldValue(treeNodeAttrib.TypeFieldName, typeStr, m_TypeFieldsValueConverter);
                }
            }

            // Node fields come in base-class-first order as cached by
            // findMembersOfTypeMarkedByAttributeType.
            MemberInfo[] nodeFieldMembers = findMembersOfTypeMarkedByAttributeType(elementType, m_NodeFieldAttributeType);
            foreach (MemberInfo nodeFieldMember in nodeFieldMembers)
            {
                serializeNodeField(nodeFieldMember, serializable);
            }

            MemberInfo nodeContentMember;

            // A content member excludes all child nodes and lists. isTypeHasNodeContentMembers
            // throws if the type marks more than one.
            if (isTypeHasNodeContentMembers(elementType, out nodeContentMember))
            {
                serializeNodeContent(nodeContentMember, serializable);
            }
            else
            {
                MemberInfo[] childTreeNodeMembers = findMembersOfTypeMarkedByAttributeType(elementType, m_ChildTreeNodeAttributeType);
                foreach (MemberInfo childTreeNodeMember in childTreeNodeMembers)
                {
                    serializeChildTreeNode(childTreeNodeMember, serializable);
                }

                MemberInfo[] nonTreeNodeListMembers = findMembersOfTypeMarkedByAttributeType(elementType, m_NonTreeNodeListAttributeType);
                foreach (MemberInfo nonTreeNodeListMember in nonTreeNodeListMembers)
                {
                    serializeNonTreeNodeList(nonTreeNodeListMember, serializable);
                }

                MemberInfo[] childTreeNodeListMembers = findMembersOfTypeMarkedByAttributeType(elementType, m_ChildTreeNodeListAttributeType);

                foreach (MemberInfo childTreeNodeListMember in childTreeNodeListMembers)
                {
                    serializeTreeNodeList(childTreeNodeListMember, serializable);
                }
            }

            // Closes the node opened by the AppendChildNode at the top.
            m_Builder.ReturnToParent();
        }

        /// <summary>
        /// Writes one marked field or property either as a field of the current node or as a child
        /// node named after the member. The converter is chosen from the member's declared type,
        /// not the value's runtime type.
        /// </summary>
        private void serializeNodeField(MemberInfo nodeFieldMember, object serializeSource)
        {
            object fieldValue = reflectionGetObjectValue(serializeSource, nodeFieldMember);
            ReflectionSerializationBase.SerializeNodeFieldAttribute nodeFieldAttrib = getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeNodeFieldAttribute>(nodeFieldMember);

            IFieldValueConverter converter = getConverterForType(getMemberInfoType(nodeFieldMember), nodeFieldAttrib);
            string nodeFieldName = getNodeFieldNameForMember(nodeFieldMember, nodeFieldAttrib);

            if (nodeFieldAttrib.AsTreeNode)
            {
                m_Builder.AppendChildNode(nodeFieldName);

                if (nodeFieldAttrib.ValueAsNodeContent)
                {
                    object nodeContent = converter.ConvertToString(fieldValue);
                    // The converter's string result is cast straight to TargetType, so this path
                    // only works when TargetType can hold a string object.
                    m_Builder.SetNodeContent((TargetType) nodeContent);
                }
                else
                {
                    m_Builder.SetNodeFieldValue(SimpleValueAttribName, fieldValue, converter);
                }

                m_Builder.ReturnToParent();
            }
            else
            {
                // Field name defaults to the member name, for example a property "Width" with no
                // NodeFieldName gives field "Width".
                m_Builder.SetNodeFieldValue(nodeFieldName, fieldValue, converter);
            }
        }

        private void serializeChildTreeNode(MemberInfo childTreeNodeMember, object serializeSource)
        {
            object childTreeNode = reflectionGetObjectValue(serializeSource, childTreeNodeMember);

            // A null child writes no node at all. deserializeChildTreeNode then finds no node and
            // sets the member to null.
            if (childTreeNode == null)
                return;

            ReflectionSerializationBase.SerializeTreeNodeAttribute childTreeNodeAttrib;

            // The attribute is read from the member's declared type, not the value's runtime type,
            // and without the attribute cache.
            if (!isElementMarkedAsTreeNode(getMemberInfoType(childTreeNodeMember), out childTreeNodeAttrib))
                throw new ReflectionSerializationBase.ReflectionSerializationException("Member marked as child tree node isn't tree node!");


            ReflectionSerializationBase.SerializeChildTreeNodeAttribute childTreeNodeAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeChildTreeNodeAttribute>(childTreeNodeMember);

            // The member attribute's AlternateTreeNodeName, when set, replaces the node name the
            // type would give itself.
            serializeTreeNode(childTreeNode, childTreeNodeAttrib, childTreeNodeAttribute.AlternateTreeNodeName);
        }

        /// <summary>
        /// Writes each element of a marked list as a node named ListElementNodeName that holds the
        /// element in its "value" field.
        /// </summary>
        private void serializeNonTreeNodeList(MemberInfo listMember, object serializeSource)
        {
            ReflectionSerializationBase.SerializeNonTreeNodeListAttribute listAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeNonTreeNodeListAttribute>(listMember);

            serializeGenericList(listMember, serializeSource, listAttribute, delegate(object listElement, Type elementType)
            {
                // Element nodes go under the list node when ListNodeSet is true, otherwise
                // straight under the current node.
                m_Builder.AppendChildNode(listAttribute.ListElementNodeName);
                m_Builder.SetNodeFieldValue(
                    SimpleValueAttribName, listElement,
                    getConverterForType(elementType, listAttribute));
                m_Builder.ReturnToParent();
            });
        }

        /// <summary>
        /// Writes each element of a marked list as a full tree node, each one recursing through
        /// serializeTreeNode.
        /// </summary>
        private void serializeTreeNodeList(MemberInfo listMember, object serializeSource)
        {
            ReflectionSerializationBase.SerializeChildTreeNodeListAttribute listAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeChildTreeNodeListAttribute>(listMember);

            serializeGenericList(listMember, serializeSource, listAttribute, delegate(object listElement, Type elementType)
            {
                // The attribute comes from the list's generic element type, and First throws
                // InvalidOperationException when that type has none for CurrentConfigName.
                ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttrib =
                    getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeTreeNodeAttribute>(elementType);

                serializeTreeNode(listElement, treeNodeAttrib, listAttribute.AlternateTreeNodeName);
            });
        }

        /// <summary>
        /// Shared list walk. It optionally opens a wrapper node, calls action once per element in
        /// list order, and closes the wrapper.
        /// </summary>
        private void serializeGenericList(MemberInfo listMember, object serializeSource, ReflectionSerializationBase.SerializeListAttribute listAttribute, BuildListIterationDelegate action)
        {
            // ActualListType overrides the member's declared type, which lets a member declared as
            // an interface name the concrete generic list used for validation and element type.
            Type listType = listAttribute.ActualListType ?? getMemberInfoType(listMember);
            validateListType(listType);

            if (listAttribute.ListNodeSet)
                m_Builder.AppendChildNode(getListNodeNameForMember(listMember, listAttribute));

            // validateListType has ensured at least one generic argument. For List<int> the
            // element type is int.
            Type elementType = listType.GetGenericArguments()[0];

            // The member's value must be a non-null IList, because the cast and foreach act on it
            // directly.
            System.Collections.IList propList = (System.Collections.IList) reflectionGetObjectValue(serializeSource, listMember);
            foreach (object listElement in propList)
            {
                action(listElement, elementType);
            }

            if (listAttribute.ListNodeSet)
                m_Builder.ReturnToParent();
        }

        private delegate void BuildListIterationDelegate(object listElement, Type elementType);

        /// <summary>
        /// Copies a member's value in as the node's own content.
        /// </summary>
        private void serializeNodeContent(MemberInfo nodeContentMember, object serializeSource)
        {
            object nodeContent = reflectionGetObjectValue(serializeSource, nodeContentMember);

            // A null value also fails the is check, so content members must hold a TargetType
            // instance when serialized.
            if (!(nodeContent is TargetType))
                throw new ReflectionSerializationBase.ReflectionSerializationException("Tree node content can't be cast to target serialization type!");

            m_Builder.SetNodeContent((TargetType) nodeContent);
        }

        #endregion

        #region Deserialization logic

        #region ITreeSerializationDirector implementation

        public SourceType Deserialize(TargetType treeContent, ISerializationTreeTraverser<TargetType> traverser)
        {
            // Loading is passed as a delegate so that deserializeCommon can reject a root type
            // without an attribute before the traverser loads anything.
            return deserializeCommon(() => traverser.LoadTreeContent(treeContent), traverser);
        }

        public SourceType Load(string sourceFileName, ISerializationTreeTraverser<TargetType> traverser)
        {
            // Same as Deserialize but the traverser loads the tree from sourceFileName.
            return deserializeCommon(() => traverser.LoadTreeFile(sourceFileName), traverser);
        }

        #endregion

        /// <summary>
        /// Order matters: check the traverser and root attribute, load the tree, reset the
        /// traversal to the root node, then rebuild the root object.
        /// </summary>
        private SourceType deserializeCommon(Action prepareTreeAction, ISerializationTreeTraverser<TargetType> traverser)
        {
            if (traverser == null)
                throw new ReflectionSerializationBase.ReflectionSerializationException("Tree traverser must be defined!");

            m_Traverser = traverser;

            ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttrib;

            if (isElementMarkedAsTreeNode(m_SourceType, out treeNodeAttrib, true))
            {
                prepareTreeAction();
                traverser.ResetTreeTraverse();
                return (SourceType) deserializeTreeNode(m_SourceType);
            }
            else
            {
                throw new ReflectionSerializationBase.ReflectionSerializationException("Root serializable object must contain tree node attribute!");
            }
        }

        /// <summary>
        /// Builds one object from the traverser's current node, which the caller has already
        /// entered; for the root, ResetTreeTraverse does this. The traverser is left on the same
        /// node when this returns.
        /// </summary>
        private object deserializeTreeNode(Type serializableType)
        {
            ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttrib;

            if (!isElementMarkedAsTreeNode(serializableType, out treeNodeAttrib, true))
                throw new ReflectionSerializationBase.ReflectionSerializationException(String.Format("Given type '{0}' isn't tree node!", serializableType));

            // When a type field is configured, the string read from the tree goes through the
            // descriptor's GetNodeInprocType and replaces serializableType. This lets a node
            // declared as a base type come back as the concrete type written by serializeTreeNode.
            if (!String.IsNullOrEmpty(treeNodeAttrib.TypeFieldName) && treeNodeAttrib.NodeDescriptorType != null)
            {
                ReflectionSerializationBase.INodeTypeDescriptor typeDesc =
                    (ReflectionSerializationBase.INodeTypeDescriptor) Activator.CreateInstance(treeNodeAttrib.NodeDescriptorType);

                string typeStr;

                if (treeNodeAttrib.TypeFieldAsTreeNode)
                {
                    // If the type field child is missing the node can't be typed, so this throws
                    // instead of falling back to the declared type.
                    if (!m_Traverser.FindChildNode(treeNodeAttrib.TypeFieldName))
                        throw new ReflectionSerializationBase.ReflectionSerializationException(String.Format("Type field node missing while processing type '{0}'!", serializableType));

                    typeStr = (string) m_Traverser.GetNodeFieldValue(SimpleValueAttribName, m_TypeFieldsValueConverter);
                    m_Traverser.ReturnToParent();
                }
                else
                {
                    typeStr = (string) m_Traverser.GetNodeFieldValue(treeNodeAttrib.TypeFieldName, m_TypeFieldsValueConverter);
                }

                serializableType = typeDesc.GetNodeInprocType(typeStr);
            }

            // Validation runs after the type may have been replaced, so the concrete type is the
            // one that needs the parameterless constructor.
            validateTreeNodeType(serializableType);

            object deserializeTarget = Activator.CreateInstance(serializableType);

            MemberInfo[] nodeFieldMembers = findMembersOfTypeMarkedByAttributeType(serializableType, m_NodeFieldAttributeType);

            // Methods marked to run after node fields are read. Each one is invoked with one
            // argument, the dictionary of field values.
            List<MethodInfo> postFieldsDeserializeMethods =
                findMembersOfTypeMarkedByAttributeType(serializableType, m_OnNodeFieldsDeserializedAttributeType, MemberTypes.Method)
                .OfType<MethodInfo>()
                .ToList();

            // The field-name-to-value dictionary is only built when some method will receive it.
            // Otherwise null is passed and deserializeNodeField skips recording.
            IDictionary<string, object> fieldValues = (postFieldsDeserializeMethods.Count > 0) ? new Dictionary<string, object>() : null;

            foreach (MemberInfo nodeFieldMember in nodeFieldMembers)
            {
                deserializeNodeField(nodeFieldMember, deserializeTarget, fieldValues);
            }

            // Runs after all node fields are set and before any child node or list is read, so
            // these methods see the fields but no children.
            postFieldsDeserializeMethods.ForEach(mth => mth.Invoke(deserializeTarget, new object[] { fieldValues }));


            MemberInfo nodeContentMember;

            // Same choice as on serialization: a content member means child nodes and lists are
            // not read.
            if (isTypeHasNodeContentMembers(serializableType, out nodeContentMember))
            {
                deserializeNodeContent(nodeContentMember, deserializeTarget);
            }
            else
            {
                MemberInfo[] childTreeNodeMembers = findMembersOfTypeMarkedByAttributeType(serializableType, m_ChildTreeNodeAttributeType);
                foreach (MemberInfo childTreeNodeMember in childTreeNodeMembers)
                {
                    deserializeChildTreeNode(childTreeNodeMember, deserializeTarget);
                }

                MemberInfo[] nonTreeNodeListMembers = findMembersOfTypeMarkedByAttributeType(serializableType, m_NonTreeNodeListAttributeType);
                foreach (MemberInfo nonTreeNodeListMember in nonTreeNodeListMembers)
                {
                    deserializeNonTreeNodeList(nonTreeNodeListMember, deserializeTarget);
                }

                MemberInfo[] childTreeNodeListMembers = findMembersOfTypeMarkedByAttributeType(serializableType, m_ChildTreeNodeListAttributeType);

                foreach (MemberInfo childTreeNodeListMember in childTreeNodeListMembers)
                {
                    deserializeChildTreeNodeList(childTreeNodeListMember, deserializeTarget);
                }
            }

            return deserializeTarget;
        }

        /// <summary>
        /// Reads one field or property and assigns it, recording the value under its node field
        /// name when fieldValues is non-null. The converter is picked from the member's declared
        /// type, as when writing.
        /// </summary>
        private void deserializeNodeField(MemberInfo nodeFieldMember, object deserializeTarget, IDictionary<string, object> fieldValues)
        {
            ReflectionSerializationBase.SerializeNodeFieldAttribute nodeFieldAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeNodeFieldAttribute>(nodeFieldMember);

            string nodeFieldName = getNodeFieldNameForMember(nodeFieldMember, nodeFieldAttribute);
            Type memberType = getMemberInfoType(nodeFieldMember);
            IFieldValueConverter converter = getConverterForType(memberType, nodeFieldAttribute);

            object nodeFieldValue;

            if (nodeFieldAttribute.AsTreeNode)
            {
                // A missing child node yields null for the member instead of an error. On success
                // the traverser is inside the child, hence the ReturnToParent below.
                if (m_Traverser.FindChildNode(nodeFieldName))
                {
                    if (nodeFieldAttribute.ValueAsNodeContent)
                    {
                        TargetType nodeContent = m_Traverser.GetNodeContent();
                        // The node's content goes through ToString and then through the converter.
                        nodeFieldValue = converter.ConvertFromString(nodeContent.ToString());
                    }
                    else
                    {
                        nodeFieldValue = m_Traverser.GetNodeFieldValue(SimpleValueAttribName, converter);
                    }

                    m_Traverser.ReturnToParent();
                }
                else
                {
                    nodeFieldValue = null;
                }
            }
            else
            {
                nodeFieldValue = m_Traverser.GetNodeFieldValue(nodeFieldName, converter);
            }

            if (fieldValues != null)
            {
                // Two members that map to the same node field name, such as a base and a derived
                // member both named "Id", throw here, but only when post-field methods exist.
                if (fieldValues.ContainsKey(nodeFieldName))
                    throw new ReflectionSerializationBase.ReflectionSerializationException(
                        String.Format("Field '{0}' of type '{1}' was already deserialized!", nodeFieldName, m_SourceType));

                fieldValues.Add(nodeFieldName, nodeFieldValue);
            }

            reflectionSetObjectValue(deserializeTarget, nodeFieldMember, nodeFieldValue);
        }

        /// <summary>
        /// Reads one child object from the child node named after the member's declared type and
        /// its alternate name, and assigns null when no such node exists.
        /// </summary>
        private void deserializeChildTreeNode(MemberInfo childTreeNodeMember, object deserializeTarget)
        {
            object childTreeNode;

            Type childNodeType = getMemberInfoType(childTreeNodeMember);

            ReflectionSerializationBase.SerializeTreeNodeAttribute childTreeNodeAttrib;

            if (!isElementMarkedAsTreeNode(childNodeType, out childTreeNodeAttrib))
                throw new ReflectionSerializationBase.ReflectionSerializationException("Member marked as child tree node isn't tree node!");


            ReflectionSerializationBase.SerializeChildTreeNodeAttribute childTreeNodeAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeChildTreeNodeAttribute>(childTreeNodeMember);

            // The node name is worked out as in serializeChildTreeNode but from the declared type,
            // since no object exists yet. The recursive call may still produce a derived type
            // through the type field.
            if (m_Traverser.FindChildNode(getTreeNodeNameForType(childNodeType, childTreeNodeAttrib, childTreeNodeAttribute.AlternateTreeNodeName)))
            {
                childTreeNode = deserializeTreeNode(childNodeType);
                m_Traverser.ReturnToParent();
            }
            else
            {
                childTreeNode = null;
            }

            reflectionSetObjectValue(deserializeTarget, childTreeNodeMember, childTreeNode);
        }

        /// <summary>
        /// Each element node's "value" field is read with a converter for the list's generic
        /// element type.
        /// </summary>
        private void deserializeNonTreeNodeList(MemberInfo nonTreeNodeListMember, object deserializeTarget)
        {
            ReflectionSerializationBase.SerializeNonTreeNodeListAttribute listAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeNonTreeNodeListAttribute>(nonTreeNodeListMember);

            deserializeGenericList(nonTreeNodeListMember, deserializeTarget, listAttribute,
                listElementType =>
                    m_Traverser.GetNodeFieldValue(SimpleValueAttribName, getConverterForType(listElementType, listAttribute)));
        }

        private void deserializeChildTreeNodeList(MemberInfo childTreeNodeListMember, object deserializeTarget)
        {
            ReflectionSerializationBase.SerializeChildTreeNodeListAttribute listAttribute =
                getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeChildTreeNodeListAttribute>(childTreeNodeListMember);

            // deserializeTreeNode is passed as the per-element delegate, so every element may
            // resolve to a concrete type through its own type field.
            deserializeGenericList(childTreeNodeListMember, deserializeTarget, listAttribute, deserializeTreeNode);
        }

        /// <summary>
        /// Builds a new list, adds one element per matching node, and always assigns the list to
        /// the member, even when empty.
        /// </summary>
        private void deserializeGenericList(MemberInfo listMember, object deserializeTarget, ReflectionSerializationBase.SerializeListAttribute listAttribute, TraverseListIterationDelegate action)
        {
            Type listType = listAttribute.ActualListType ?? getMemberInfoType(listMember);
            validateListType(listType);

            // The list type needs a public parameterless constructor. It is created before the
            // wrapper check so that a missing wrapper node still assigns an empty list, not null.
            System.Collections.IList listObj = (System.Collections.IList) Activator.CreateInstance(listType);
            if (listAttribute.ListNodeSet && !m_Traverser.FindChildNode(getListNodeNameForMember(listMember, listAttribute)))
            {
                reflectionSetObjectValue(deserializeTarget, listMember, listObj);
                return;
            }

            Type elementType = listType.GetGenericArguments()[0];

            // With a wrapper node every child of it counts as an element whatever its name.
            // Without one, only children named by getListElementNodeName are taken, so other
            // children of the current node are skipped.
            ITreeNodeEnumerator listElementsNodes =
                listAttribute.ListNodeSet ? m_Traverser.GetAllChildNodes() : m_Traverser.FindChildNodes(getListElementNodeName(listAttribute, elementType));

            while (listElementsNodes.GotoNext())
            {
                object listElement = action(elementType);

                listObj.Add(listElement);
                // Each element step leaves the traverser inside that element node, which is why
                // every element is followed by a ReturnToParent.
                m_Traverser.ReturnToParent();
            }

            // Leaves the wrapper node entered by FindChildNode above.
            if (listAttribute.ListNodeSet)
                m_Traverser.ReturnToParent();

            reflectionSetObjectValue(deserializeTarget, listMember, listObj);
        }

        private delegate object TraverseListIterationDelegate(Type elementType);

        /// <summary>
        /// Gives the member the node's own content as a TargetType object.
        /// </summary>
        private void deserializeNodeContent(MemberInfo nodeContentMember, object deserializeTarget)
        {
            TargetType treeNodeContent = m_Traverser.GetNodeContent();

            Type memberType = getMemberInfoType(nodeContentMember);
            // The member must accept a TargetType value, for example a member declared as
            // TargetType itself or as object.
            if (!memberType.IsAssignableFrom(typeof(TargetType)))
                throw new ReflectionSerializationBase.ReflectionSerializationException("Tree node content can't be passed to target!");

            reflectionSetObjectValue(deserializeTarget, nodeContentMember, treeNodeContent);
        }

        #endregion

        #region Reflection tools

        /// <summary>
        /// Returns instance fields and properties of serializableType, or the member kinds in
        /// types, that carry attributeType for CurrentConfigName, base-class members first. The
        /// cache key has no member-kind part, which works because each attribute type is looked up
        /// here with one member-kind set.
        /// </summary>
        private MemberInfo[] findMembersOfTypeMarkedByAttributeType(Type serializableType, Type attributeType, MemberTypes? types = null)
        {
            lock (MembersCache)
            {
                IDictionary<Type, IDictionary<Type, MemberInfo[]>> configViewCache;
                IDictionary<Type, MemberInfo[]> typeViewCache;
                MemberInfo[] result;

                // Any missing level of the cache is created on the way down, so the Add at the end
                // always has a typeViewCache to store into.
                if (MembersCache.TryGetValue(CurrentConfigName, out configViewCache))
                {
                    if (configViewCache.TryGetValue(serializableType, out typeViewCache))
                    {
                        if (typeViewCache.TryGetValue(attributeType, out result))
                            return result;
                    }
                    else
                    {
                        typeViewCache = new Dictionary<Type, MemberInfo[]>();
                        configViewCache.Add(serializableType, typeViewCache);
                    }
                }
                else
                {
                    configViewCache = new Dictionary<Type, IDictionary<Type, MemberInfo[]>>();
                    typeViewCache = new Dictionary<Type, MemberInfo[]>();
                    configViewCache.Add(serializableType, typeViewCache);
                    MembersCache.Add(CurrentConfigName, configViewCache);
                }

                Type curType = serializableType;

                List<MemberInfo> members = new List<MemberInfo>();

                // The first pass includes public members and inherited protected ones. Base
                // classes are then scanned for non-public members only, which reaches their
                // private members.
                BindingFlags curFlags =
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

                MemberInfoEqualityComparer comparer = new MemberInfoEqualityComparer();

                // Default is fields and properties. Post-field methods are looked up with
                // MemberTypes.Method.
                MemberTypes memberTypes = (types != null) ? (MemberTypes) types : MemberTypes.Property | MemberTypes.Field;

                while (curType != null)
                {
                    // The filter keeps members with at least one attribute of attributeType,
                    // declared directly on them, for the current configuration. It casts each
                    // attribute to SerializeAttributeBase, so every attribute type used here must
                    // derive from it.
                    MemberInfo[] curMembers = curType.FindMembers(memberTypes, curFlags,
                        (memberInfo, criteria) =>
                            memberInfo.GetCustomAttributes(attributeType, false).Cast<ReflectionSerializationBase.SerializeAttributeBase>()
                                .Any(attrib => attrib.ConfigurationName == CurrentConfigName), null);

                    foreach (MemberInfo curMember in curMembers)
                    {
                        // A protected base member returned again when its base class is scanned is
                        // dropped here through the token-and-module comparer.
                        if (members.Contains(curMember, comparer))
                            continue;

                        members.Add(curMember);
                    }

                    curType = curType.BaseType;
                    curFlags = BindingFlags.Instance | BindingFlags.NonPublic;
                }

                // Sorted by the inheritance depth of the declaring type, smallest first. With
                // class A : object (depth 1) and class B : A (depth 2), A's members come before
                // B's. OrderBy is stable, so members at the same depth keep the order FindMembers
                // gave.
                MemberInfo[] membersOrdered = members
                    .OrderBy(info =>
                        {
                            Func<Type, int> inheritanceDeepCalc = type =>
                                {
                                    int depth = 0;
                                    Type baseType = type.BaseType;

                                    while (baseType != null)
                                    {
                                        depth++;
                                        baseType = baseType.BaseType;
                                    }

                                    return depth;
                                };

                            return inheritanceDeepCalc(info.DeclaringType);
                        }).ToArray();

                // Stored under the lock, so a later call with the same configuration, type and
                // attribute returns this array without reflection.
                typeViewCache.Add(attributeType, membersOrdered);

                return membersOrdered;
            }

        }

        /// <summary>
        /// Returns the member's attribute of type T for CurrentConfigName. First throws
        /// InvalidOperationException when there is none.
        /// </summary>
        private T getMemberInfoAttributeOfType<T>(MemberInfo memberInfo) where T : ReflectionSerializationBase.SerializeAttributeBase
        {
            return
                (T)
                getCustomAttributes(memberInfo, typeof(T)).Cast<ReflectionSerializationBase.SerializeAttributeBase>()
                    .First(attrib => attrib.ConfigurationName == CurrentConfigName);
        }

        /// <summary>
        /// Returns GetCustomAttributes(attributeType, false) for provider through a two-level
        /// concurrent cache. The returned array is shared with later callers, who only read it.
        /// </summary>
        private object[] getCustomAttributes(ICustomAttributeProvider provider, Type attributeType)
        {
            object[] attribs;
            ConcurrentDictionary<Type, object[]> cachedAttribs;

            if (CustomAttributesCache.TryGetValue(provider, out cachedAttribs))
            {
                if (cachedAttribs.TryGetValue(attributeType, out attribs))
                    return attribs;
            }
            else
            {
                // GetOrAdd returns the existing inner dictionary if another thread added one for
                // this provider first.
                cachedAttribs = CustomAttributesCache.GetOrAdd(provider, new ConcurrentDictionary<Type, object[]>());
            }

            attribs = provider.GetCustomAttributes(attributeType, false);
            // If another thread already cached this attribute type, TryAdd leaves that entry in
            // place and this call returns its own equal array.
            cachedAttribs.TryAdd(attributeType, attribs);

            return attribs;
        }

        /// <summary>
        /// Reads a field or a non-indexed property. Any member that isn't a field is cast to
        /// PropertyInfo, so it has to be a property.
        /// </summary>
        private static object reflectionGetObjectValue(object serializable, MemberInfo memberInfo)
        {
            bool isField = memberInfo.MemberType == MemberTypes.Field;

            return isField
                ? ((FieldInfo) memberInfo).GetValue(serializable)
                : ((PropertyInfo) memberInfo).GetValue(serializable, null);
        }

        /// <summary>
        /// Writes a field or a non-indexed property by the same field-or-property split as
        /// reflectionGetObjectValue.
        /// </summary>
        private static void reflectionSetObjectValue(object serializable, MemberInfo memberInfo, object value)
        {
            bool isField = memberInfo.MemberType == MemberTypes.Field;

            if (isField)
                ((FieldInfo) memberInfo).SetValue(serializable, value);
            else
                ((PropertyInfo) memberInfo).SetValue(serializable, value, null);
        }

        /// <summary>
        /// Declared type of a field or property, which drives converter choice and list validation.
        /// </summary>
        private static Type getMemberInfoType(MemberInfo memberInfo)
        {
            return (memberInfo.MemberType == MemberTypes.Field ? ((FieldInfo) memberInfo).FieldType : ((PropertyInfo) memberInfo).PropertyType);
        }

        private static void validateListType(Type listType)
        {
            // The type must implement non-generic IList and have at least one generic argument.
            // List<string> passes; ArrayList fails for lack of a generic argument.
            if (!listType.GetInterfaces().Contains(typeof(System.Collections.IList)) || listType.GetGenericArguments().Length == 0)
                throw new ReflectionSerializationBase.ReflectionSerializationException("List type isn't valid, it must implement IList and IList<T> interfaces!");
        }

        private static void validateTreeNodeType(Type treeNodeType)
        {
            // GetConstructors returns public instance constructors only, so a non-public
            // parameterless constructor does not satisfy this check.
            if (!treeNodeType.GetConstructors().Any(constrInfo => constrInfo.GetParameters().Length == 0))
                throw new ReflectionSerializationBase.ReflectionSerializationException(String.Format("Tree node type '{0}' isn't valid, it must define parameterless constructor!", treeNodeType.Name));
        }

        /// <summary>
        /// Finds the type's tree node attribute for CurrentConfigName. useCache only decides
        /// whether the lookup goes through CustomAttributesCache.
        /// </summary>
        private bool isElementMarkedAsTreeNode(Type elementType, out ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttribute, bool useCache = false)
        {
            if (useCache)
            {
                treeNodeAttribute =
                    getCustomAttributes(elementType, m_TreeNodeAttributeType).Cast<ReflectionSerializationBase.SerializeTreeNodeAttribute>()
                        .FirstOrDefault(attrib => attrib.ConfigurationName == CurrentConfigName);
            }
            else
            {
                treeNodeAttribute =
                    elementType.GetCustomAttributes(m_TreeNodeAttributeType, false).Cast<ReflectionSerializationBase.SerializeTreeNodeAttribute>()
                        .FirstOrDefault(attrib => attrib.ConfigurationName == CurrentConfigName);
            }

            return treeNodeAttribute != null;
        }

        /// <summary>
        /// Returns the single content member, if any, and throws when two or more members are
        /// marked as content.
        /// </summary>
        private bool isTypeHasNodeContentMembers(Type serializableType, out MemberInfo nodeContentMember)
        {
            MemberInfo[] contentMembers = findMembersOfTypeMarkedByAttributeType(serializableType, m_NodeContentAttributeType);

            if (contentMembers.Length > 1)
                throw new ReflectionSerializationBase.ReflectionSerializationException("Tree node can't have more than 1 member marked as node content host!");

            bool hasContentMember = contentMembers.Length > 0;
            nodeContentMember = hasContentMember ? contentMembers[0] : null;

            return hasContentMember;
        }

        private static string getTreeNodeNameForType(Type treeNodeType, ReflectionSerializationBase.SerializeTreeNodeAttribute attribute, string alternateName = null)
        {
            // A member's alternate name wins for that member only; the node name defaults to the CLR type name when the attribute gives none.
            if (!String.IsNullOrEmpty(alternateName)) return alternateName;
            return String.IsNullOrEmpty(attribute.TreeNodeName) ? treeNodeType.Name : attribute.TreeNodeName;
        }

        /// <summary>
        /// Node field name is the attribute's NodeFieldName, or the member name when that is null
        /// or empty.
        /// </summary>
        private static string getNodeFieldNameForMember(MemberInfo nodeFieldMember, ReflectionSerializationBase.SerializeNodeFieldAttribute attribute)
        {
            return (String.IsNullOrEmpty(attribute.NodeFieldName) ? nodeFieldMember.Name : attribute.NodeFieldName);
        }

        /// <summary>
        /// Wrapper node name is the attribute's ListNodeName, or the member name when that is null
        /// or empty.
        /// </summary>
        private static string getListNodeNameForMember(MemberInfo nodeFieldMember, ReflectionSerializationBase.SerializeListAttribute attribute)
        {
            return (String.IsNullOrEmpty(attribute.ListNodeName) ? nodeFieldMember.Name : attribute.ListNodeName);
        }

        /// <summary>
        /// A converter given on the attribute takes priority. Otherwise the factory makes one for
        /// the member's type.
        /// </summary>
        private IFieldValueConverter getConverterForType(Type memberType, ReflectionSerializationBase.IValueConverterHost converterHost)
        {
            IFieldValueConverter converter = converterHost.ValueConverter ?? ValueConverters.ValueConverterFactory.CreateConverterForType(memberType);

            // For enum converters, a SerializeEnumAttribute on the enum type for the current
            // configuration sets UseUnderlyingType on the converter instance returned here.
            if (converter is ValueConverters.EnumFieldValueConverter)
            {
                IEnumerable<ReflectionSerializationBase.SerializeEnumAttribute> enumAttribs =
                    getCustomAttributes(memberType, typeof(ReflectionSerializationBase.SerializeEnumAttribute)).Cast<ReflectionSerializationBase.SerializeEnumAttribute>();

                ReflectionSerializationBase.SerializeEnumAttribute enumAttribute = enumAttribs.FirstOrDefault(attrib => attrib.ConfigurationName == CurrentConfigName);

                if (enumAttribute != null)
                {
                    ValueConverters.EnumFieldValueConverter enumConverter = (ValueConverters.EnumFieldValueConverter) converter;
                    enumConverter.UseUnderlyingType = enumAttribute.UseUnderlyingType;
                }    
            }

            return converter;
        }

        /// <summary>
        /// Element node name searched for when a list has no wrapper node. Plain lists use their
        /// fixed element name, and child tree node lists use the element type's node name with the
        /// list's alternate name first.
        /// </summary>
        private string getListElementNodeName(ReflectionSerializationBase.SerializeListAttribute attribute, Type listElementType)
        {
            if (attribute is ReflectionSerializationBase.SerializeNonTreeNodeListAttribute)
            {
                return ((ReflectionSerializationBase.SerializeNonTreeNodeListAttribute) attribute).ListElementNodeName;
            }
            else if (attribute is ReflectionSerializationBase.SerializeChildTreeNodeListAttribute)
            {
                ReflectionSerializationBase.SerializeChildTreeNodeListAttribute castedAttribute = (ReflectionSerializationBase.SerializeChildTreeNodeListAttribute)attribute;
                ReflectionSerializationBase.SerializeTreeNodeAttribute treeNodeAttrib = getMemberInfoAttributeOfType<ReflectionSerializationBase.SerializeTreeNodeAttribute>(listElementType);

                return getTreeNodeNameForType(listElementType, treeNodeAttrib, castedAttribute.AlternateTreeNodeName);
            }
            else
            {
                // Only the two list attribute kinds above are supported. Any other
                // SerializeListAttribute subtype ends here with an exception.
                throw new ReflectionSerializationBase.ReflectionSerializationException("Unknown subtype of SerializeListAttribute passed!");
            }
        }

        #endregion
    }
}
