using System;

namespace Garnevo.Publisher2.Models.Exceptions
{
    /// <summary>
    /// Thrown when an entry is added to a folder node that already holds it.
    /// </summary>
    internal class ItemAlreadyExistsInParentEntity : Exception
    {
        public ItemAlreadyExistsInParentEntity()
            : base("The item already exists in its parent.")
        {
        }
    }
}
