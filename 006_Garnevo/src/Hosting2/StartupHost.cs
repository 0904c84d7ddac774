/*
 * Its constructor only passes its RecipientGroup on to MemberItemBase.
 */
using HostBases;
using RecipientGroups;

namespace Hosting2
{
	class StartupHost : MemberItemBase
	{
		public StartupHost(RecipientGroup group)
			: base(group)
		{
		}
	}
}
