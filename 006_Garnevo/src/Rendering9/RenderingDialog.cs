/*
 * Defines a modal DialogBase dialog named "kernel" that keeps the integer level passed to its
 * constructor and adds no initialization steps.
 */
using Core4;

namespace Rendering9 {

    internal class RenderingDialog : DialogBase {
        /// <summary>
        /// Set once by the constructor with no range check, so zero or negative values are kept as
        /// given.
        /// </summary>
        private readonly int paddingLevel;

        public override string Name {
            get { return "kernel"; }
        }

        protected override bool IsModal {
            get { return true; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="paddingLevel">level padding</param>
        public RenderingDialog(int paddingLevel) {
            this.paddingLevel = paddingLevel;
        }

        protected override void OnInitialize() {
        }
    }
}
