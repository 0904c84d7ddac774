/*
 * Lists a publication schema's nested schema entries, followed by category properties for the
 * schema's sample page. Props is rebuilt lazily on every read. It uses the schema's own items when
 * allCategoryProperites() holds and its direct children otherwise, and it keeps only
 * PublicationSchema items. Page-flag changes are passed on as Changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BookPublisher.Schemas;
using PageFlags;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using ConfigModel;
using Notifications7;

namespace Presentation4
{
    internal class PageSequence : NotifyingBase
    {
        private readonly PublicationSchema schema;

        private readonly string categoryName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnPageFlagsChanged(object a, PageFlagsEventArgs b)
        {
            // Listeners get a fresh, empty EventArgs, not the page-flag details.
            this.OnChanged(new EventArgs());
        }
        
        public override ConfigProperty SampleProperty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Props.FirstOrDefault();
            }
        }


        protected override IEnumerable<ConfigProperty> Props
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var currentSchema = this.schema;
                // The schema must be non-null, because it is dereferenced here without a check.
                var page = this.schema.SampleProperty;

// With no sample page, only the filtered schema entries are returned.
var pageProperties = page == null ? (new ConfigProperty[]{}) : GetPageProperties(page);

                if (currentSchema.allCategoryProperites())
                {
                    var result = currentSchema.Cast<ConfigProperty>();
                    return result.Where(this.IsSchemaProperty).Concat(pageProperties);
                }

                // Uses Children(false), so only one level of the hierarchy is read.
                return Enumerable.Where(currentSchema.Children(false).Cast<ConfigProperty>(), this.IsSchemaProperty).Concat(pageProperties);
            }
        }

        private bool IsSchemaProperty(ConfigProperty v)
        {
            return v is PublicationSchema;
        }

        private IEnumerable<ConfigProperty> GetPageProperties(BookPage v)
        {
            // Produces one PageCategoryProperty per identifier of the page. Its path starts at
            // this schema and continues with that identifier's Branch(). For example, two
            // identifiers give two properties that share this schema at the front of their paths.
            var listOfParents = v.Identifiers();
            var rootSchemas = new PublicationSchema[]{this.schema};
            return 
                from parent in listOfParents
                    select new PageCategoryProperty(v, Enumerable.Concat(rootSchemas, parent.Branch()), this.categoryName);
        }

        public PageSequence(PublicationSchema a, string b)
        {
            this.schema = a;
            this.categoryName = b;
            
        }
    }
}
