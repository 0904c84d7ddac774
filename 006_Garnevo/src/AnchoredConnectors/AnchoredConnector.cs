/*
 * A template item collection that carries start and end anchor filters, which only this class can
 * set.
 */
using DataSchemaFilters;
using Templates2;

namespace AnchoredConnectors
{
    class AnchoredConnector : TemplateCollection<TemplateItemBase>
    {
        public DataSchemaFilter StartAnchor { get; private set; }

        public DataSchemaFilter EndAnchor { get; private set; }
    }
}
