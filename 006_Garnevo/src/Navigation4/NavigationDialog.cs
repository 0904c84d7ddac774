/*
 * Defines a DialogBase dialog named "array" that adds no initialization steps.
 */
using Core4;

namespace Navigation4 {

    internal class NavigationDialog : DialogBase {

        public override string Name {
            get { return "array"; }
        }

        protected override void OnInitialize() {
        }
    }
}
