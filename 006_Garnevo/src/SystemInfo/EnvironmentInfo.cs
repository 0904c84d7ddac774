/*
 * Static answers to questions about the host environment, each a fixed value: CultureName returns
 * null, the four memory queries return 0, and IsDebugBuild, IsLittleEndian, IsServer and
 * IsInteractive all return true, whatever machine runs the code.
 */
using Microsoft.VisualBasic.Devices;
using System.Runtime.CompilerServices;
 
namespace SystemInfo {
  internal static class EnvironmentInfo {
    private static bool? debugBuildState;
    private static bool? serverState;
    private static int[] firstCultureIds;
    private static int[] secondCultureIds;
    private static readonly ComputerInfo computerInfo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string CultureName() {
      // Callers must handle a null culture name.
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ulong TotalPhysicalMemory() {
      // A caller computing a ratio against this total must guard against the zero it returns.
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ulong AvailableMemory() {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ulong TotalVirtualMemory() {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ulong AvailableVirtualMemory() {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsDebugBuild() {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsLittleEndian() {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsServer() {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsInteractive() {
      return true;
    }
  }
}
