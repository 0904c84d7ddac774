using Garnevo.Utilities.XmlSerialization;

namespace Logging;

/// <summary>
/// The underlying numbers are serialized, so renaming is harmless but renumbering changes stored
/// data.
/// </summary>
[ReflectionSerializationBase.SerializeEnum(UseUnderlyingType = true)]
internal enum LogLevel
{
	/// <summary>
	/// Information is 2 and Fatal is 8; the values are spaced apart rather than sequential.
	/// </summary>
	Information = 2,
	Fatal = 8,
	// No level: a message shown without an icon (ShellViewModel.ShowMessage).
	none = 0
}
