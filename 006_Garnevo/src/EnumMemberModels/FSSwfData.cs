/*
 * Declares three serializable model types that share no state and use the same attribute scheme as
 * the interop nodes. EnumMemberNode is a standalone "SwfEnumMember" node with an id and a name,
 * and it does not derive from SwfElement. ArrayInteropNode is a "SwfInterop" node with array id,
 * parent array id and root fields, plus operations over Int32 member indices, most of which take
 * an optional array index. SummandConverter is a "Converter" node built on ValueConverterBase,
 * with a nullable Summand field and a Convert/ConvertBack pair.
 */
using System;
using System.Collections.Generic;

namespace EnumMemberModels
{
    // Custom SerializeAttribute(s), which are used to specify a FieldName when serializing with SerializeTreeNode          
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfEnumMember")]
    internal class EnumMemberNode 
        {
        /// <summary>
        /// Private setter: only code inside EnumMemberNode can assign the id.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Id")]		
        public System.String Id
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { ; } }
        
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]		
        public System.String Name
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { ; } }
        }
}

namespace InteropModels
{
    // Custom SerializeAttribute(s), which are used to specify a FieldName when serializing with SerializeTreeNode          
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfInterop")]
    internal class ArrayInteropNode: SwfElements.SwfElement
        {
        
        /// <summary>
        /// Serialized as "ArrayId"; the private setter keeps it read-only to other classes.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ArrayId")]		
        public string ArrayId
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { ; } }

        /// <summary>
        /// The array index defaults to -1, so callers may pass only a member index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryFindMember(System.Int32 memberIndex, System.Int32 arrayIndex = -1)
		 { return true; }

        /// <summary>
        /// Takes a GroupNode, with the same -1 default for the array index as the lookup and
        /// removal methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryAddChild(App.Sessions.Certificates.GroupNode group, System.Int32 arrayIndex = -1)
		 { return true; }

        /// <summary>
        /// Accepts any sequence of member indices and, unlike TryRemoveMembers, takes no array
        /// index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ContainsMembers(System.Collections.Generic.IEnumerable<System.Int32> memberIndices)
		 { return true; }

        /// <summary>
        /// Same optional array index as TryFindMember, applied to a whole sequence of member
        /// indices.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryRemoveMembers(System.Collections.Generic.IEnumerable<System.Int32> memberIndices, System.Int32 arrayIndex = -1)
		 { return true; }
        
        /// <summary>
        /// Unlike ArrayId, the setter is public, so the parent link can be assigned from outside.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ParentArrayId")]		
        public string ParentArrayId
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ; } }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetDisplayName()
		 { return null; }
        
        /// <summary>
        /// Declared here because this class derives from SwfElement, not ContainerNodeBase; it
        /// reuses the field name "Root" but has a private setter instead of a protected one.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Root")]		
        public System.String Root
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { ; } }
        }
}

namespace ConverterModels
{
    // Custom SerializeAttribute(s), which are used to specify a FieldName when serializing with SerializeTreeNode          
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Converter")]
    internal class SummandConverter: ValueConverters4.ValueConverterBase
        {
        /// <summary>
        /// Nullable, so a missing summand (null) stays distinct from an explicit 0.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Summand")]		
        public System.Nullable<System.Int32> Summand
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { ; } }

        /// <summary>
        /// Private and without a SerializeNodeField attribute, so it is not one of the node's named
        /// fields.
        /// </summary>
        private System.Double Value
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (System.Double)0; } }
        
        /// <summary>
        /// Overrides the forward conversion from ValueConverterBase; ConvertBack below is its
        /// reverse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Object Convert(System.Object value)
		 { return (System.Object)null; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Object ConvertBack(System.Object value)
		 { return (System.Object)null; }
    }
}
