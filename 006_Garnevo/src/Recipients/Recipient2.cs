/*
 * Abstract recipient base with an optional id and display name fixed at construction; subclasses
 * decide whether they are groups.
 */
namespace Recipients
{
    internal abstract class Recipient2
    {
        public int? Id { get; private set; }
        public string DisplayName { get; private set; }
        public abstract bool IsGroup { get; }

        protected Recipient2(int? id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
        }
    }
}
