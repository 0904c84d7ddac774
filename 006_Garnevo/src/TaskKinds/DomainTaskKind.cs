/*
 * Task kinds: AddDomain is 1, and SendReport follows CheckForUpdate = 3, so SendReport is 4.
 */
namespace TaskKinds;

public enum DomainTaskKind
{
	AddDomain = 1,
	CheckForUpdate = 3,
	SendReport
}
