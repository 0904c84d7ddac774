/*
 * Criteria collection built over xt.bQs, rb.bRX and a new tn. Its constructor sets bPQ to false
 * and adds three items through ity, ending with the nested PipelineFilter. It then adds a filter
 * built from the PipelineFilterMarker type with false.
 */
namespace ___codefort
{
    internal class FilteredPipeline : CriteriaCollection
    {
        public FilteredPipeline(): base(xt.bQs, rb.bRX, new tn())
        {
            bPQ = false;
            ity(new ahq());

            ity(new ajv());

            ity(new PipelineFilter());
            this.AddFilter(new aac(new System.Type[] { typeof(PipelineFilterMarker) },  false));
        }

        private class PipelineFilter : PipelineFilterBase
        {
            public PipelineFilter()
            {
            }
        }
    }
}
