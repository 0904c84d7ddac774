/*
 * Wraps an optional Member definition for a menu; the enabled flag goes to the base item, and the
 * host counts as active only while a definition is held.
 */
using Definitions;
using HostBases;

namespace MenuHosting
{
    internal class MenuHost : MemberItemBase
    {
        private Member _definition;

        public MenuHost(Member definition, bool enabled)
            : base(enabled)
        {
            SetDefinition(definition);
        }

        public bool IsActive()
        {
            return _definition != null;
        }

        public Member GetDefinition()
        {
            return _definition;
        }

        private void SetDefinition(Member value)
        {
            _definition = value;
        }
    }
}
