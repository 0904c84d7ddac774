/*
 * Defines a DialogBase dialog named "import" that keeps the path string given to its constructor
 * and adds no initialization steps.
 */
using System;
using Core4;

namespace Validation4 {

    internal class ValidationDialog : DialogBase {
        /// <summary>
        /// Readonly and assigned without checks, so a null or empty path is stored as given.
        /// </summary>
        private readonly string definitionPath;

        public override string Name {
            get { return "import"; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="definitionPath">path and var name</param>
        public ValidationDialog(String definitionPath) {
            this.definitionPath = definitionPath;
        }

        protected override void OnInitialize() {
        }
    }
}
