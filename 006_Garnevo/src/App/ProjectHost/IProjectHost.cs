/*
 * Supplies editor-session options and project commands through methods, plus a ProjectChanged
 * event.
 */
using App.ProjectCommands;
using Collections5;
using System;

namespace App.ProjectHost
{
	internal interface IProjectHost
	{
		IEditorSession Options();
		IProjectCommands Commands();
		event EventHandler ProjectChanged;
	}
}
