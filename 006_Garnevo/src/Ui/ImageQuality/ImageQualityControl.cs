/*
 * Code-behind whose constructor only loads the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace Ui.ImageQuality
{
	public partial class ImageQualityControl : UserControl
	{
		public ImageQualityControl()
		{
			InitializeComponent();
		}
	}
}
