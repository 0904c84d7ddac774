/*
 * Reports whether a capability is supported, available and enabled, and yields its attribute nodes
 * as items.
 */
using AttributeModels;
using System.Collections.Generic;

namespace Capabilities
{
    internal interface ICapabilityProvider
    {
        bool IsSupported();

        bool IsAvailable();

        bool IsEnabledCapability();

        IEnumerable<AttributeNode> GetItems();
    }
}
