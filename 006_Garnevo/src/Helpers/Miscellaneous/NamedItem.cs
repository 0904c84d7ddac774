/*
 * Holds a name that is set once in the constructor.
 */
namespace Helpers.Miscellaneous
{
	public class NamedItem
	{
		private string name;

		public string Name
		{
			get
			{
				return this.name;
			}
			private set
			{
				this.name = value;
			}
		}

		public NamedItem(string name)
		{
			this.Name = name;
		}
	}
}
