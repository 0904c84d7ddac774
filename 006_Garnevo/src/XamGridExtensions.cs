/*
 * Extends the Infragistics XamGrid with a configuration method. Two static handler fields hold one
 * mouse-up delegate and one active-cell-changing delegate that are shared by every grid.
 */
using System.Windows;
using Infragistics.Controls.Grids;
using System;
using System.Windows.Controls;
using System.Windows.Input;

public static class XamGridExtensions
{
	private static MouseEventHandler mouseUpHandler;
	private static EventHandler<ActiveCellChangingEventArgs> activeCellChangingHandler;

	/// <summary>
	/// Both switches default to true when they are omitted.
	/// </summary>
	public static void ConfigureGrid(this XamGrid grid, bool disableMouse = true, bool disableKB = true)
    {
    }

	private static void OnXamGridMouseUp1(object sender, MouseEventArgs e)
    {
    }

	private static void OnXamGridActiveCellChanging1(object sender, ActiveCellChangingEventArgs e)
    {
    }
}
