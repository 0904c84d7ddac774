/*
 * Defines an abstract WPF control base for color pickers. It exposes color-space components and
 * raises ValueChanged with a ComponentChangedEventArgs that wraps the affected component.
 * Subclasses supply color-map images and value updates through the abstract members, and they can
 * override CreateComponenets. The static constructor starts a runtime helper and registers three
 * dependency properties whose names come from resource lookups.
 */
using Garnevo.Publisher2.Data;
using Garnevo.Publisher2.UI.CustomControls.ColorPicker;
using ColorPickerEvents;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace ColorPickerCore;
public abstract class ColorPickerBase : Control
{
	/// <summary>
	/// Raised by both OnComponentValueChanged and RaiseValueChanged, and each handler gets a new
	/// args object for the component passed in.
	/// </summary>
	public event EventHandler<ComponentChangedEventArgs> ValueChanged;

	public event EventHandler<ComponentChangedEventArgs> ColorChanged;

	public static readonly DependencyProperty ComponentsProperty;

	public static readonly DependencyProperty NormalComponentProperty;

	public static readonly DependencyProperty NeedsChangePositionProperty;

	public ColorPickerBase()
	{
	}

	public IEnumerable<ColorSpaceComponent> Components
	{
		get;
		set;
	}

	public ColorSpaceComponent NormalComponent
	{
		get;
		set;
	}

	/// <summary>
	/// Starts as true, the same as the default in the NeedsChangePositionProperty metadata.
	/// </summary>
	public bool NeedsChangePosition { get; set; } = true;


	public void RefreshComponents()
	{
	}

	private void HandleCreateComponents(object sender, EventArgs e)
	{
		this.CreateComponenets();
	}

	protected virtual void CreateComponenets()
	{
	}

	private void HandleRefreshComponents(object sender, EventArgs e)
	{
		this.RefreshComponents();
	}

	/// <summary>
	/// The handler is copied into a local before the null check, so if a subscriber is removed
	/// between the check and the call, the code does not invoke null. Overrides must call base for
	/// ValueChanged to still be raised.
	/// </summary>
	protected virtual void OnComponentValueChanged(ColorSpaceComponent ComponentValueChanged)
	{
		EventHandler<ComponentChangedEventArgs> eventHandler = this.ValueChanged;
		if (eventHandler != null)
		{
			ComponentChangedEventArgs e = new ComponentChangedEventArgs(ComponentValueChanged);
			eventHandler(this, e);
		}
	}

	public abstract Image CreateColorMap(int width, int height);

	public abstract Image CreateNormalColorMap(int width, int height, Color normal);

	public abstract void UpdateValues(ColorSample colorspaceType);

	private void RaiseValueChanged(ColorSpaceComponent component)
	{
		this.ValueChanged?.Invoke(this, new ComponentChangedEventArgs(component));
	}

	static ColorPickerBase()
	{
		// Initialize runs before the GetResource calls that supply each registered property name.
		Runtime2.Bootstrapper.Initialize();
		ComponentsProperty = DependencyProperty.Register(Runtime2.Bootstrapper.GetResource(393156), typeof(IEnumerable<ColorSpaceComponent>), typeof(ColorPickerBase), new UIPropertyMetadata(null));
		NormalComponentProperty = DependencyProperty.Register(Runtime2.Bootstrapper.GetResource(392300), typeof(ColorSpaceComponent), typeof(ColorPickerBase), new UIPropertyMetadata(null));
		NeedsChangePositionProperty = DependencyProperty.Register(Runtime2.Bootstrapper.GetResource(393180), typeof(bool), typeof(ColorPickerBase), new UIPropertyMetadata(true));
	}
}
