/*
 * Project actions: Import is zero and the default, then SaveProject; IOperationHost.Status returns
 * one of these.
 */
namespace App.ProjectActions
{
	internal enum ProjectAction
	{
	Import = 0,
	SaveProject = 1
	}
}
