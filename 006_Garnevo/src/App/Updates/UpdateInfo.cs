/*
 * Update description that the reflection serializer maps to an UpdateInfo tree node. The version,
 * missed-update count, upgrade and downgrade strings and the applicability flag are node fields
 * under the names given in their attributes, while ReleaseNotes is a nested child node.
 * CanUpgrade, CanDowngrade and IsUpgrade carry no serialization attribute and read no stored
 * state.
 */
using System.Runtime.CompilerServices;
using Garnevo.Publisher2.Logic.VersionInformation;
using Garnevo.Utilities.XmlSerialization;
namespace App.Updates {
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "UpdateInfo")]
    internal class UpdateInfo {
#region UpdateInfo()
/// <summary>
/// Public and parameterless, so the object can be created before its properties are filled.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public UpdateInfo() {
}

#endregion

#region CanUpgrade()
[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
public bool CanUpgrade() {
return true;}

#endregion

#region CanDowngrade()
[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
public bool CanDowngrade() {
return true;}

#endregion

#region NumberOfMissedUpdates
/// <summary>
/// The node field name differs from the property name, so renaming the property alone leaves the
/// stored name MissedUpdates unchanged.
/// </summary>
[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MissedUpdates")]
public int NumberOfMissedUpdates { get; set; }

#endregion

#region Version
[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Version")]
public string Version { get; set; }

#endregion

#region ReleaseNotes
/// <summary>
/// Stored as a nested child node instead of a field value.
/// </summary>
[ReflectionSerializationBase.SerializeChildTreeNode]
public Garnevo.Publisher2.Logic.VersionInformation.ReleaseNotes ReleaseNotes { get; set; }

#endregion

#region Upgrade
[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Upgrade")]
public string Upgrade { get; set; }

#endregion

#region Downgrade
[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Downgrade")]
public string Downgrade { get; set; }

#endregion

#region IsApplicable
[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsApplicable")]
public bool IsApplicable { get; set; }

#endregion

#region IsUpgrade
public bool IsUpgrade
{
    [MethodImpl(MethodImplOptions.NoInlining)] 
    get {
return true;}
}

#endregion

}
}
