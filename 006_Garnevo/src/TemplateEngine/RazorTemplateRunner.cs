using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Westwind.RazorHosting;

namespace TemplateEngine
{
    /// <summary>
    /// This class provides a simple way to render Razor templates from strings.
    /// </summary>
    internal class RazorTemplateRunner : Templating.ITemplateRenderer, IDisposable
    {
        private readonly RazorStringHostContainer _host;

        public RazorTemplateRunner(Type[] extraReferencedAssemblies)
        {
            // Create the Razor host.
            _host = new RazorStringHostContainer {ForceAssemblyReferences = extraReferencedAssemblies};
            // Templates may use the JetBrains.Annotations namespace without importing it.
            _host.ReferencedNamespaces.AddRange(new[] {"JetBrains.Annotations"});
            _host.UseCodeDomProvider = true;
            // All host settings are assigned before Start is called.
            _host.Start();
        }

        /// <summary>
        /// Renders a string from a Razor Template for a given model type.
        /// </summary>
        public string Render<T>([NotNull] string template, T model)
        {
            // The template string is compiled and run by the host for each call.
            return _host.RenderTemplate(template, model);
        }

        public void Dispose()
        {
            _host.Dispose();
        }
    }
}
