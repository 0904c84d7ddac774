namespace Rules
{
	/// <summary>
	/// A rule that may apply and may be offered for selection; both answers come from the
	/// subclass.
	/// </summary>
	internal abstract class RuleBase
	{
		protected virtual bool CanApply()
		{
			return true;
		}

		public abstract bool IsSelectable();
	}
}
