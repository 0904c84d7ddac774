/*
 * Reports both HTML option flags as always true, discarding any assigned value and the
 * constructor's argument; a static constructor builds one shared change-notification args object
 * for the selected flag.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using App.Expressions;
using Garnevo.Publisher2.Framework;
namespace Expressions.HtmlOptions
{
	internal class HtmlOptionsProbe : CommandBindingHostBase
	{
		public bool IsHtmlOptionSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool IsHtmlOptionAvailable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public static readonly PropertyChangedEventArgs IsHtmlOptionSelectedChangedArgs;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HtmlOptionsProbe(bool isHtmlOptionAvailable)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static HtmlOptionsProbe()
		{
			// Selecting the property by lambda rather than by string means a renamed property
			// fails to compile here instead of going out of step.
			HtmlOptionsProbe.IsHtmlOptionSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<HtmlOptionsProbe>(x => x.IsHtmlOptionSelected);
		}
	}
}
