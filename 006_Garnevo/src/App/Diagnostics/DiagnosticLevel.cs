/*
 * Public diagnostic levels: Status is 2 and Error is 3, and zero has no name.
 */
namespace App.Diagnostics
{
public enum DiagnosticLevel
{
Status = 2,
Error = 3
}
}
