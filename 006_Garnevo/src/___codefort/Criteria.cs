using System;
using System.Collections.Generic;
using System.Linq;

namespace ___codefort
{
    /// <summary>
    /// What the properties of a criteria collection are correlated over.
    /// </summary>
    internal enum CorrelationType
    {
        Project,
        Page
    }

    /// <summary>
    /// Whether a property group must pass all filters or any of them.
    /// </summary>
    internal enum FilteringType
    {
        All,
        Any
    }

    internal static class CriteriaScope
    {
        public const CorrelationType Project = CorrelationType.Project;
    }

    internal static class CriteriaMode
    {
        public const FilteringType All = FilteringType.All;
    }

    internal static class xt
    {
        public const CorrelationType bQs = CorrelationType.Project;
    }

    internal static class aje
    {
        public const CorrelationType bQs = CorrelationType.Project;
    }

    internal static class rb
    {
        public const FilteringType bRX = FilteringType.All;
    }

    internal static class zh
    {
        public const FilteringType bRU = FilteringType.Any;
    }

    /// <summary>
    /// A criterion by which properties are grouped.
    /// </summary>
    internal abstract class PipelineFilterBase
    {
    }

    internal class CriteriaEvaluator : PipelineFilterBase
    {
    }

    internal class PageCriterion : PipelineFilterBase
    {
    }

    internal class ImportCriterion : PipelineFilterBase
    {
    }

    internal class tn : CriteriaEvaluator
    {
    }

    internal class vx : CriteriaEvaluator
    {
    }

    internal class ahq : PageCriterion
    {
    }

    internal class ajv : ImportCriterion
    {
    }

    /// <summary>
    /// A filter on the properties of a group.
    /// </summary>
    internal abstract class CriteriaFilter
    {
        public abstract bool Matches(IDataProperty property);
    }

    /// <summary>
    /// Passes the properties of the given types, or, when excluding, those of no given type.
    /// </summary>
    internal class TypeCriterion : CriteriaFilter
    {
        private readonly Type[] types;
        private readonly bool exclude;

        public TypeCriterion(Type[] types, bool exclude)
        {
            this.types = types;
            this.exclude = exclude;
        }

        public override bool Matches(IDataProperty property)
        {
            return types.Any(type => type.IsInstanceOfType(property)) != exclude;
        }
    }

    internal class aac : TypeCriterion
    {
        public aac(Type[] types, bool exclude)
            : base(types, exclude)
        {
        }
    }

    internal interface PipelineFilterMarker
    {
    }

    internal interface IImportItem
    {
    }

    partial class CriteriaCollection
    {
        protected bool bPQ;

        protected bool isStrict
        {
            get { return bPQ; }
            set { bPQ = value; }
        }

        public void AddCriteria(PipelineFilterBase criteria)
        {
            if (criteria != null)
                _multiCriteriaKeys.Add(criteria);
        }

        protected void ity(PipelineFilterBase criteria)
        {
            AddCriteria(criteria);
        }

        protected void AddCriterion(PipelineFilterBase criteria)
        {
            AddCriteria(criteria);
        }

        private void AttachFilter(CriteriaFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException("filter");
        }

        private bool IsMatch(ICollection<IDataProperty> properties)
        {
            Func<IDataProperty, bool> passes = property => _filteringType == FilteringType.All
                ? _filters.All(filter => filter.Matches(property))
                : _filters.Any(filter => filter.Matches(property));
            return properties.Any(passes);
        }

        private static PropertyCollection CreatePropertyCollection(ICollection<IDataProperty> properties)
        {
            return new PropertyCollection(properties);
        }

        private PropertyCollection CreateFilteredPropertyCollection(ICollection<IDataProperty> properties)
        {
            return new PropertyCollection(properties.Where(property => _filters.All(filter => filter.Matches(property))).ToList());
        }
    }
}
