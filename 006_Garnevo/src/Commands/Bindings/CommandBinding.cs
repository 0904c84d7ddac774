/*
 * A plain holder for a command's target, source and parameter, each typed as object with no
 * checks; target and source use get/set methods while the parameter is a property.
 */
namespace Commands.Bindings {
    public class CommandBinding {
        private object commandTarget;

        private object commandSource;

        private object commandParameter;

        public object GetCommandTarget() => commandTarget;

        public void SetCommandTarget(object value) => commandTarget = value;

        public object GetCommandSource() => commandSource;

        public void SetCommandSource(object value) => commandSource = value;

        public object CommandParameter {
            get { return commandParameter; }
            set { commandParameter = value; }
        }

        public CommandBinding(
            object commandTarget,
            object commandSource,
            object commandParameter
        ) {
            this.commandTarget = commandTarget;
            this.commandSource = commandSource;
            this.commandParameter = commandParameter;
        }

        /// <summary>
        /// The parameterless constructor leaves all three fields null until the setters are called.
        /// </summary>
        public CommandBinding() {
        }
    }
}
