/*
 * Text box for a first page number. At run time it takes its style from resources, and it refuses
 * to commit text that is null or that the binding already flags as invalid.
 */
using System.Windows;
using System.Windows.Data;
using Garnevo.Publisher2.Properties;

namespace Garnevo.Publisher2.UI.CustomControls
{
    public class FirstPageNumberEditor : EnhancedTextBox
    {
        public FirstPageNumberEditor()
        {
            if (!DesignMode)
                Style = GeneralHelper.FindStyleByTargetType(this.GetType(), FindResource(typeof(EnhancedTextBox)) as Style);
        }       

        protected override void CommitEdit(BindingExpression bindingExpression)
        {
            if(Text == null) return;
            if (bindingExpression.HasError) return;
            base.CommitEdit(bindingExpression);
        }        
    }    
}
