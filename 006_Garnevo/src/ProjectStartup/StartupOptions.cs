using System.Runtime.CompilerServices;
namespace ProjectStartup
{
	internal class StartupOptions
	{
		/// <summary>
		/// Reads always return true, the same as OpenProject, so both choices report selected.
		/// </summary>
		public bool CreateNewProject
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

		public bool OpenProject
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

		/// <summary>
		/// Returns null, so callers must handle a missing path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetProjectPath()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetProjectPath(string value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartupOptions()
		{
		}
	}
}
