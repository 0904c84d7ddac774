/*
 * Holds an address book entry with one grant id and further grant ids.
 */
using System;
using System.Collections.Generic;
using Records;

namespace AccessGrants
{
    internal class AccessGrant
    {
        public AddressBookEntry Entry;

        public Guid GrantId;

        public IEnumerable<Guid> GrantIds;
    }
}
