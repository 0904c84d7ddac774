/*
 * Checks page numbers against an allowed set, by default the consecutive pages 1 to pagesCount.
 * Validate inspects the BookPage items of a BindingGroup, and ValidatePageNumber checks a single
 * index.
 */
namespace PageValidation
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
    using Garnevo.Publisher2.Data.Model.Schemas.Types;

    internal class PageRangeValidationRule : ValidationRule
    {
        IEnumerable<int> pageNumbers;

        /// <summary>
        /// A rule over the pages 1 to pagesCount.
        /// </summary>
        public PageRangeValidationRule(int pagesCount)
        {
            // A pagesCount of 0 gives an empty set, so Validate always passes and
            // ValidatePageNumber always fails; a negative count throws.
            this.pageNumbers = Enumerable.Range(1, pagesCount);
        }

        public IEnumerable<int> PageNumbers
        {
            get { return this.pageNumbers; }
            set { this.pageNumbers = value; }
        }

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            var bindingGroup = value as BindingGroup;
            if (bindingGroup == null || this.pageNumbers == null || !this.pageNumbers.Any()) { return new ValidationResult(true, null); }
            var positions = bindingGroup.Items.OfType<BookPage>().Select(a => a.PageNumber).ToArray();
            // Uses the last item in binding order, not the largest: with pages 1..5 and items
            // numbered 7 then 0, 1 > 0 fails.
            if (positions.Length > 0 && this.pageNumbers.First() > positions.Last()) { return new ValidationResult(false, null); }
            return new ValidationResult(true, null);
        }

        public ValidationResult ValidatePageNumber(int positionIndex) 
        {
            // Passes any index between the smallest and largest entries: with {1,5}, 3 passes
            // while 0 and 6 fail.
            bool isInRange = this.pageNumbers != null && this.pageNumbers.Any(v => v <= positionIndex) && this.pageNumbers.Any(v => v >= positionIndex);

            if (isInRange) { return new ValidationResult(true, null); }
            return new ValidationResult(false, null);
        }
    }
}
