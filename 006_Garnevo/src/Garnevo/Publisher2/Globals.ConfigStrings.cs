using System.IO;
#if !CS_WINRT
using Garnevo.Utilities;
#endif
using System.Runtime.CompilerServices;

namespace Garnevo.Publisher2
{
	////////////////////////////////////////////////////////////////////////////////////////////////////
	static partial class Globals
	{
		public static class ConfigStrings
		{
			private static readonly string configRoot;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath1;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath2;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath3;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath4;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath5;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath6;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static readonly string ConfigPath7;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ConfigStrings()
			{
				Runtime2.Bootstrapper.Initialize();
#pragma warning disable 618
				Globals.ConfigStrings.configRoot = Path.Combine(DESIGN_FOLDER_PATH, Runtime2.Bootstrapper.GetResource(437564));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath1 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437586));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath2 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437612));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath3 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437644));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath4 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437670));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath5 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437704));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath6 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437732));
#pragma warning disable 618
				Globals.ConfigStrings.ConfigPath7 = Path.Combine(Globals.ConfigStrings.configRoot, Runtime2.Bootstrapper.GetResource(437762));
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
}
