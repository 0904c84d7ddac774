/*
 * Holds the color-space component that a change refers to. The constructor sets it, and
 * SetComponent can replace it on the one instance that every handler in the event's invocation
 * list shares.
 */
using System;
using Garnevo.Publisher2.UI.CustomControls.ColorPicker;
namespace ColorPickerEvents;
public class ComponentChangedEventArgs : EventArgs
{
	private ColorSpaceComponent component;

	public ColorSpaceComponent GetComponent()
	{
		return this.component;
	}

	public void SetComponent(ColorSpaceComponent component)
	{
		this.component = component;
	}

	public ComponentChangedEventArgs(ColorSpaceComponent component)
	{
		this.component = component;
	}
}
