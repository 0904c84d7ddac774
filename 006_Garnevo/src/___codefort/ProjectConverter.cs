/*
 * Holds a project conversion operation, a collection that groups data properties by key values,
 * and two small serializable nodes. ConversionProject reads the project file header when it is
 * constructed to decide whether a conversion step is needed, then registers its progress steps
 * with the progress manager in a fixed order. CriteriaCollection keeps property groups in a
 * dictionary keyed by CriterionKey and accepts filters until they are locked. It enumerates either
 * every group or only the matching ones, depending on its filtering mode.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.Conversion.Operations;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Data.Model.Schemas.Types.StyleObjects;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Publisher2.Data.Model;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    class ConversionProject : ProgressOperation
    {
        public ConversionProject(BookProject hostProject, string projectFilePath)
            : base(hostProject, TaskKind.ProjectConversion)
        {
            this._conversionProgress = new ProgressStep(30);
            _originsCorrelation = new ProgressStep(13);

            this.changeCancelability(false);

            _projectFilePath = projectFilePath;
            var serializationFormat = ServiceLocator.GetCurrentInstance<ISerializationFormat>();
            // The project file is read during construction, before any progress is reported, and
            // the serialization format decides from its header whether conversion is required.
            _requiresConversion = serializationFormat.Requires(SerializationHelper.Load<ProjectFileHeader>(_projectFilePath));
        }

        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();

            // The conversion step is registered only when the header required conversion, and the
            // two store steps only when _storeSource is set, while all other steps are added every
            // time in this order.
            if (this._requiresConversion)
                this.CurrentProgressManager.AddOperationProgress(this._conversionProgress);
            this.CurrentProgressManager.AddOperationProgress(this._projectSource);
            this.CurrentProgressManager.AddOperationProgress(this._menuSource);
            this.CurrentProgressManager.AddOperationProgress(this._illustrationsSource);
            this.CurrentProgressManager.AddOperationProgress(this._imagesSource);
            this.CurrentProgressManager.AddOperationProgress(this._flashsSource);
            this.CurrentProgressManager.AddOperationProgress(this._videosSource);
            this.CurrentProgressManager.AddOperationProgress(this._originsCorrelation);
            this.CurrentProgressManager.AddOperationProgress(this._normalization);
            if (this._storeSource)
            {
                this.CurrentProgressManager.AddOperationProgress(this._storesSource);
                this.CurrentProgressManager.AddOperationProgress(this._storesCorrelation);
            }
        }
        private ProgressStep _conversionProgress, _originsCorrelation, _projectSource, _menuSource, _illustrationsSource, _imagesSource, _flashsSource, _videosSource, _normalization, _storesSource, _storesCorrelation;
        private string _projectFilePath;
        private bool _requiresConversion, _storeSource;
    }
    partial class CriteriaCollection : IEnumerable
    {
        /// <summary>
        /// Groups of data properties keyed by criterion values, relying on CriterionKey equality so
        /// that criteria with equal key values land in the same group.
        /// </summary>
        private Dictionary<CriterionKey, ICollection<IDataProperty>> _multiCriteria;
        private List<PipelineFilterBase> _multiCriteriaKeys;
        private List<CriteriaFilter> _filters;
        private CorrelationType _correlationType;
        private FilteringType _filteringType;
        /// <summary>
        /// While true, enumeration returns every group unfiltered, and when false only the groups
        /// that pass IsMatch are returned.
        /// </summary>
        private bool _toggleInitialModeFiltering;
        /// <summary>
        /// Once set, AddFilter refuses further filters.
        /// </summary>
        private bool _filtersLocked;
        private int _resultCount;

        public CriteriaCollection(CorrelationType correlationType, FilteringType filteringType, PipelineFilterBase initialCriteria)
        {
            this._multiCriteria = new Dictionary<CriterionKey, ICollection<IDataProperty>>();
            this._multiCriteriaKeys = new List<PipelineFilterBase>();
            this._filters = new List<CriteriaFilter>();

            this._correlationType = correlationType;
            this._filteringType = filteringType;
            this._toggleInitialModeFiltering = true;
            // The initial criteria are added only after every collection has been created, because
            // AddCriteria runs during construction.
            this.AddCriteria(initialCriteria);
        }

        public void AddFilter(CriteriaFilter filter)
        {
            // Filters can be added only before the lock is set, and afterwards a DataException is
            // thrown and the filter is neither attached nor stored.
            if (this._filtersLocked)
                throw new System.Data.DataException("qZH\u001F\\PMMZS^KVPQ\u001FYVSKZM\u001F\\^Q\u0018K\u001F]Z\u001F^[[Z[\u001F^YKZM\u001FYVMLK\u001F\\PMMZS^KVPQ\u0011");
            // The filter is attached before it is stored, so a failure in AttachFilter leaves the
            // filter list unchanged.
            this.AttachFilter(filter);
            this._filters.Add(filter);
        }

        public IEnumerator<PropertyCollection> GetEnumerator()
        {
            if (this._toggleInitialModeFiltering)
            {
                ICollection<ICollection<IDataProperty>> values = this._multiCriteria.Values;
                // ToList builds the results at call time, so later changes to the dictionary do
                // not affect an enumerator that has already been returned.
                return values.Select(c => CreatePropertyCollection(c)).ToList().GetEnumerator();
            }

            IEnumerable<ICollection<IDataProperty>> matching = this._multiCriteria.Values.Where(c => this.IsMatch(c));
            return matching.Select(c => CreateFilteredPropertyCollection(c)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Reset()
        {
            // Reset clears the groups and the result count but keeps the filters, the lock and
            // both modes.
            this._resultCount = 0;
            this._multiCriteria.Clear();
        }

        private class CriterionKey
        {
            private List<object> _keys;

            public CriterionKey(IEnumerable<object> criterionKeys)
            {
                this._keys = new List<object>();
                // The keys are copied into a private list, so changing the source sequence
                // afterwards does not change this key.
                this._keys.AddRange(criterionKeys);
            }

            // Criteria with equal key values share one entry of the criteria dictionary.
            public override bool Equals(object obj)
            {
                var other = obj as CriterionKey;
                return other != null && this._keys.SequenceEqual(other._keys);
            }

            public override int GetHashCode()
            {
                // Element hashes are combined in order, starting at 17 and multiplying by 31, with
                // null counting as 0, so a key holding one null hashes to 17 * 31 + 0 = 527. This
                // is order-sensitive like SequenceEqual in Equals.
                return this._keys.Aggregate(17, (hash, key) => hash * 31 + (key == null ? 0 : key.GetHashCode()));
            }
        }
    }

    class DefaultContext : CatalogBase
    {
        public DefaultContext() { }
    }

    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName="SchemaStore")]
    class SchemaStoreNode : SchemaStoreBase
    {
        public SchemaStoreNode()
        {
            // The sub-registry list starts out empty rather than null.
            this._subRegistry = new List<Garnevo.Publisher2.Data.XmlSerialization.BookRegistry>();
        }

        private List<Garnevo.Publisher2.Data.XmlSerialization.BookRegistry> _subRegistry;
    }
}
