/*
 * Carries one progress report: a percentage plus the bytes done and the bytes in total. All three
 * are stored as the caller gives them, and nothing here derives or checks one against another.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace App.Progress2
{
	internal class ProgressArgs : EventArgs
	{
		public readonly double Percentage;

		public readonly long BytesDone;

		public readonly long BytesTotal;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		public ProgressArgs(double percentage, long bytesDone, long bytesTotal)
		{
			this.Percentage = percentage;
			this.BytesDone = bytesDone;
			this.BytesTotal = bytesTotal;
		}
	}
}
