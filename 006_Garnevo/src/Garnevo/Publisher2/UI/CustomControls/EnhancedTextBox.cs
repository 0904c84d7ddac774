using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.CustomControls
{
    /// <summary>
    /// A text box whose edits reach the bound source when a subclass commits them, not on every key.
    /// </summary>
    public class EnhancedTextBox : TextBox
    {
        /// <summary>
        /// True inside a designer.
        /// </summary>
        protected bool DesignMode
        {
            get { return DesignerProperties.GetIsInDesignMode(this); }
        }

        /// <summary>
        /// Writes the text to the bound source.
        /// </summary>
        protected virtual void CommitEdit(BindingExpression bindingExpression)
        {
            bindingExpression.UpdateSource();
        }
    }
}
