/*
 * Hosts the checkout editor in a dialog and decides, on close, whether its edits to the shop's
 * DataSchema stand. The constructor hands the live schema to a CheckoutViewModel, which writes
 * each change into it directly. It also keeps a separate DataSchema holding a copy of the checkout
 * settings taken when the dialog opens. AddCommandBindings wires OK and Cancel to handlers that
 * record m_dialogResult and call Close. confirmClosing then copies the saved settings back into
 * the live schema unless the result is OK.
 */
namespace ShopEditorViewModels
{
    using System.Collections.Generic;
    using System.Windows.Input;

    using App.Expressions;
    using App.Presentation;


    using CheckoutViewModels;

    using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

    internal class ShopEditorViewModel : DialogWindowBase
    {
        #region ViewModelPropertyProxy

        /// <summary>
        /// Shared event args for changes to ShopEditorVM, built once from a lambda that selects
        /// that property.
        /// </summary>
        public static readonly System.ComponentModel.PropertyChangedEventArgs ShopEditorVMChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ShopEditorViewModel>(p => p.ShopEditorVM);

        #endregion

        #region Fields

        private DataSchema schema;

        private DataSchema editedSchema;

        private System.Windows.Input.ICommand okCommand;

        private System.Windows.Input.ICommand cancelCommand;

        private CheckoutViewModel shopEditorVM;

        #endregion

        #region ViewModelCommandsEventProxies

        public System.Windows.Input.ICommand OkCommand
        {
            get { return this.okCommand; }
            set { this.okCommand = value; }
        }

        public System.Windows.Input.ICommand CancelCommand
        {
            get { return this.cancelCommand; }
            set { this.cancelCommand = value; }
        }

        #endregion

        #region ViewModelProxies

        public CheckoutViewModel ShopEditorVM
        {
            get { return this.shopEditorVM; }
            private set { this.shopEditorVM = value; }
        }

        #endregion

        public ShopEditorViewModel(DataSchema schema, IEnumerable<Currency> currencyList)
        {
            this.schema = schema;
            this.OkCommand = new RoutedCommand();
            this.CancelCommand = new RoutedCommand();
            // The copy below is taken after this view model is built. That still captures the
            // settings as found, because CheckoutViewModel's constructor only reads the schema.
            this.ShopEditorVM = new CheckoutViewModel(schema, currencyList);
            // The settings as the dialog found them; any end but OK goes back to them.
            this.editedSchema = new DataSchema();
            this.editedSchema.CopyCheckoutFrom(schema);
        }

        public override void AddCommandBindings(CommandBindingCollection CommandData)
        {
            base.AddCommandBindings(CommandData);

            // Each binding ties one of the RoutedCommands created in the constructor to its
            // handlers; without these bindings the commands would reach no handler here.
            CanExecuteRoutedEventHandler OkCommandCanExecuteDelegate = OkCommandCanExecuteRoutedEventHandler;
            ExecutedRoutedEventHandler OkCommandExecutedDelegate = OkCommandExecutedRoutedEventHandler;
            CommandBinding OkCommandCommandBinding = new CommandBinding(OkCommand, OkCommandExecutedDelegate, OkCommandCanExecuteDelegate);
            CommandData.Add(OkCommandCommandBinding);

            ExecutedRoutedEventHandler CancelCommandExecutedDelegate = CancelCommandExecutedRoutedEventHandler;
            CommandBinding CancelCommandCommandBinding = new CommandBinding(CancelCommand, CancelCommandExecutedDelegate);
            CommandData.Add(CancelCommandCommandBinding);
        }

        private void OkCommandCanExecuteRoutedEventHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            // OK is enabled unconditionally, so no validation state keeps the user from
            // confirming.
            e.CanExecute = true;
        }

        /// <summary>
        /// OK keeps the settings as the checkout editor left them; Cancel, like closing the window,
        /// puts back those the dialog found (confirmClosing).
        /// </summary>
        private void OkCommandExecutedRoutedEventHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The result has to be set before Close, because confirmClosing reads it while the
            // window closes.
            m_dialogResult = Dialogs3.ButtonResult.OK;
            Close();
        }

        private void CancelCommandExecutedRoutedEventHandler(object sender, ExecutedRoutedEventArgs e)
        {
            m_dialogResult = Dialogs3.ButtonResult.Cancel;
            Close();
        }

        protected override ClosingDecision confirmClosing()
        {
            // Any result other than OK, Cancel included, restores from the snapshot. The copy runs
            // before the base class makes its own closing decision.
            if (m_dialogResult != Dialogs3.ButtonResult.OK)
                this.schema.CopyCheckoutFrom(this.editedSchema);
            return base.confirmClosing();
        }

        protected override void onDispose(bool disposing)
        {
            // Adds no cleanup of its own and only passes through to the base.
            base.onDispose(disposing);
        }

        protected override bool validatePropertyOnDemand(System.ComponentModel.PropertyChangedEventArgs a, IList<string> errorMessages)
        {
            // Adds no checks of its own, so any errors come only from the base implementation.
            return base.validatePropertyOnDemand(a, errorMessages);
        }
    }
}
