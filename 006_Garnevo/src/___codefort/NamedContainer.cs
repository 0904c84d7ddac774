/*
 * Container type whose nested NamedItem identifies template items by name alone.
 */
using Templates2;

namespace ___codefort
{
    internal class NamedContainer : ContainerBase
    {

        internal class NamedItem : TemplateItemBase
        {
            public NamedItem(string name)
            {
                Name = name;
            }

            /// <summary>
            /// Matches only another NamedItem whose Name is equal by ordinal string comparison, so
            /// two null names also match.
            /// </summary>
            public override bool IsMatch(TemplateItemBase other)
            {
                return other is NamedItem && other.Name == Name;
            }
        }
    }
}
