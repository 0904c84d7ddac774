/*
 * Pixel-shader effect that loads a compiled shader from an embedded resource. It maps Input to
 * sampler register 0 and DesaturationFactor to constant register 0.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Reactive.Disposables;

namespace Ui.Effects
{
	public class DesaturateEffect : ShaderEffect
	{
		public static readonly DependencyProperty InputProperty =
				RegisterPixelShaderSamplerProperty("Input", typeof(DesaturateEffect), 0);

		// Brush to input in shader
		public Brush Input
				{
			get { return (Brush)this.GetValue(InputProperty); }
			set { this.SetValue(InputProperty, value); }
		}

		public static readonly DependencyProperty DesaturationFactorProperty =
			DependencyProperty.Register("DesaturationFactor"
				, typeof(double)
				, typeof(DesaturateEffect)
				, new UIPropertyMetadata(0.0
					, PixelShaderConstantCallback(0)
					, (i, v) => coerceDesat(i, v)));


		/// <summary>
		/// The coercion returns the base value unchanged, so any double reaches the shader as
		/// given, with no clamping.
		/// </summary>
		private static object coerceDesat(DependencyObject d, object baseValue)
		{
			return (double)baseValue;
		}

		// Value must be within 0 <= x <= 1
		public double DesaturationFactor
		{
			get { return (double)this.GetValue(DesaturationFactorProperty); }
			set { this.SetValue(DesaturationFactorProperty, value); }
		}

		public DesaturateEffect()
		{
			PixelShader pixelShader = new PixelShader();

			var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// The resource name must match the embedded shader's logical name exactly.
			pixelShader.SetStreamSource(assembly.GetManifestResourceStream(@"Publisher2.UI.Controls.Controls.Effects.Controls.Effects.ps"));
			PixelShader = pixelShader;

			// Pushes the current values to the shader once at construction, because the registers
			// are otherwise only written when a value changes.
			UpdateShaderValue(InputProperty);
			UpdateShaderValue(DesaturationFactorProperty);
		}
	}
}
