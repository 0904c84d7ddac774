/*
 * Project-scoped criteria collection in All mode with a new evaluator, set non-strict, holding
 * page, import and project criteria plus a type filter built from IImportItem; ProjectFilter is a
 * nested filter with only a constructor.
 */
using ___codefort;
using System;

internal class ImportPipeline : CriteriaCollection
{
    public ImportPipeline()
        : base(CriteriaScope.Project, CriteriaMode.All, new CriteriaEvaluator())
    {
        isStrict = false;

        AddCriterion(new PageCriterion());
        AddCriterion(new ImportCriterion());
        AddCriterion(new ProjectFilter());
        AddFilter(new TypeCriterion(new Type[] { typeof(IImportItem) }, false));
    }

    private class ProjectFilter : PipelineFilterBase
    {
        public ProjectFilter()
        {
        }
    }
}
