/*
 * Style value exposing its ConfigProperty source and a settable object value, with alpha, filter
 * and undefined flags plus Reset and Apply.
 */
using ConfigModel;

namespace App.Styles
{
	internal interface IStyleValue
	{
	ConfigProperty GetSource { get; }
	object Value { get; set; }
	bool UseAlpha { get; }
	bool IsUndefined { get; }
	bool UseFilter { get; }
	void Reset();
	void Apply();
	}
}
