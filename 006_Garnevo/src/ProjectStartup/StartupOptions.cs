using System.Runtime.CompilerServices;
namespace ProjectStartup
{
	/// <summary>
	/// The choice of the startup dialog (ProjectWindowViewModel.ShowStartupDialog): a new project or
	/// an existing one, and the project's path (null until one is chosen).
	/// </summary>
	internal class StartupOptions
	{
		private bool createNewProject;
		private bool openProject;
		private string projectPath;

		public bool CreateNewProject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return createNewProject;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				createNewProject = value;
			}
		}

		public bool OpenProject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return openProject;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				openProject = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetProjectPath()
		{
			return projectPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetProjectPath(string value)
		{
			projectPath = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartupOptions()
		{
		}
	}
}
