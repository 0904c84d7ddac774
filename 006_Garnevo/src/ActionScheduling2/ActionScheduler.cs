using Reports2;
using CommandHandling;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Core;
using ActionQueues;

namespace ActionScheduling2
{
	/// <summary>
	/// This class is responsible for deciding which actions need to be executed, depending on the client state
	/// </summary>
	internal class ActionScheduler : IActionQueue, IEnumerable<ICommandHandler>, System.Collections.IEnumerable
    {
		/// <summary>
		/// The current client version
		/// </summary>
		private long packetVersion;

		/// <summary>
		/// (Action, should re-execute, execution time)
		/// </summary>
		private readonly Dictionary<ICommandHandler, Measures.Measurement> actions;

		/// <summary>
		/// true if the client has done full version execution for this document version
		/// </summary>
		private bool fullVersionExecuted;

		/// <summary>
		/// The time the pdf parser takes.
		/// </summary>
		private double pdfCopyTimeSeconds;

		/// <summary>
		/// The current client version
		/// </summary>
		public long PacketVersion
		{
			get { return packetVersion; }
			private set { packetVersion = value; }
		}

		/// <summary>
		/// If true, a full version execution state reset is necessary
		/// </summary>
		public bool ShouldExecuteAllActions
		{
			// A new scheduler starts with fullVersionExecuted false, so the first packet always
			// runs every action.
			get { return !fullVersionExecuted; }
			private set { fullVersionExecuted = !value; }
		}

		/// <summary>
		/// The time the pdf parser takes.
		/// </summary>
		public double PdfCopyTimeSeconds
		{
			get { return pdfCopyTimeSeconds; }
			set { pdfCopyTimeSeconds = value; }
		}

		public ActionScheduler()
		{
			 actions = new Dictionary<ICommandHandler, Measures.Measurement>();
		}

		public void AddAction(ICommandHandler a, Measures.Measurement b)
		{
			 // An indexer assignment is used, so adding a handler that is already present replaces
			 // its measurement and does not throw.
			 actions[a] = b;
		}

		public void RemoveAction(ICommandHandler a)
		{
			 actions.Remove(a);
		}

		public bool ContainsAction(ICommandHandler a)
		{
			return  actions.ContainsKey(a);
		}

		public IEnumerable<ICommandHandler> GetActionsToExecute()
		{
			// Client-side actions run when their measurement asks for re-execution or when a full
			// run is due; actions on both sides run only during a full run. Since && binds tighter
			// than ||, the two clauses are alternatives.
			return from kv in  actions
				where kv.Key.GetExecutionSide() == ExecutionSide.Client && (kv.Value.ShouldReExecute() || 
					 ShouldExecuteAllActions) || kv.Key.GetExecutionSide() == ExecutionSide.Both &&  ShouldExecuteAllActions
				select kv.Key;
		}

		public Measures.Measurement GetActionInfo(ICommandHandler a)
		{
			Measures.Measurement info;
			 // An unknown handler gives null here instead of an exception.
			 actions.TryGetValue(a, out info);
			return info;
		}

		public void AboutToExecutePacket(long a)
		{
			// Packets must be run in strict sequence, so only the version one past the last
			// executed packet is accepted; a skipped or repeated packet fails the assertion.
			Trace.Assert(a ==  PacketVersion + 1);
			foreach (var kv in  actions)
			{
				// Measurements left running by an earlier packet are reset, so each packet begins
				// with no timing still in progress.
				if (kv.Value.IsRunning())
				{
					kv.Value.Reset();
				}
			}
		}

		public bool PacketWasExecuted()
		{
			// The flag is read before it is cleared, so the caller learns whether the packet that
			// just finished was a full run.
			var wasFullExecution = ShouldExecuteAllActions;
			ShouldExecuteAllActions = false;
			 // For example, a scheduler at version 4 moves to version 5, and the next
			 // AboutToExecutePacket call must then pass 6.
			 PacketVersion += 1;
			return wasFullExecution;
		}

		public PublishState ExportState()
		{
			return new PublishState
			{
				 ShouldExecuteAllActions =  ShouldExecuteAllActions,
				 PacketVersion =  PacketVersion
			};
		}

		public void ImportState(PublishState a)
		{
			 // Both values are restored together so that the next packet number and the full-run
			 // flag stay consistent with the exported state.
			 ShouldExecuteAllActions = a. ShouldExecuteAllActions;
			 PacketVersion = a. PacketVersion;
		}

		#region IEnumerable Members
		public IEnumerator<ICommandHandler> GetEnumerator()
		{
			return  actions.Keys.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
			return  actions.Keys.GetEnumerator();
        }
		#endregion
	}
}
