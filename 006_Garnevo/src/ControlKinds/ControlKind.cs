/*
 * Two control kinds with implicit values: Menu is 0 and Button is 1.
 */
namespace ControlKinds;

internal enum ControlKind
{
	Menu,
	Button
}
