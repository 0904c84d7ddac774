/*
 * DialogBase variant with a null Name and no initialization work.
 */
using Core4;

namespace NullItems
{
	internal class NullNamedItem : DialogBase
	{
		public override string Name
		{
			get { return null; }
		}

		protected override void OnInitialize()
		{
		}
	}
}
