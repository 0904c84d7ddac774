/*
 * Defines a modal DialogBase dialog whose Name is the fixed string "$eq" and that adds no
 * initialization steps.
 */
using Core4;

namespace Handlers3 {

    internal class HandlerDialog : DialogBase {

        public override string Name {
            get { return "$eq"; }
        }

        protected override bool IsModal {
            get { return true; }
        }

        protected override void OnInitialize() {
        }
    }
}
