using System.Collections.Generic;

namespace ___codefort
{
    /// <summary>
    /// A handler of the program's errors, kept in a handler chain (HandlerBase).
    /// </summary>
    internal interface CatalogBase
    {
    }

    /// <summary>
    /// Something that follows the program's global settings.
    /// </summary>
    internal interface GlobalSettingsBase
    {
    }

    /// <summary>
    /// A chain of error handlers, in the order they were added.
    /// </summary>
    internal abstract class HandlerBase
    {
        private readonly List<CatalogBase> handlers = new List<CatalogBase>();

        public IEnumerable<CatalogBase> Handlers
        {
            get { return handlers; }
        }

        protected void __ncfb3a16b2004b033bee01461(CatalogBase handler)
        {
            handlers.Add(handler);
        }
    }

    /// <summary>
    /// A saved set of settings that applies only where it is available.
    /// </summary>
    internal abstract class FilterBase
    {
        protected virtual bool IsAvailable
        {
            get { return true; }
        }
    }

    /// <summary>
    /// A container of named items.
    /// </summary>
    internal abstract class ContainerBase
    {
    }
}
