/*
 * Defines a dialog named "series" on DialogBase that holds the series record it is constructed
 * with and adds no initialization steps.
 */
using Core4;
using ItemCollections;

namespace Commands4 {

    internal class SeriesDialog : DialogBase {
        /// <summary>
        /// Readonly, so the record reference set by the constructor stays fixed for the dialog's
        /// lifetime.
        /// </summary>
        private readonly SeriesRecord series;

        public override string Name {
            get { return "series"; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="series">series record</param>
        public SeriesDialog(SeriesRecord series) {
            this.series = series;
        }

        protected override void OnInitialize() {
        }
    }
}
