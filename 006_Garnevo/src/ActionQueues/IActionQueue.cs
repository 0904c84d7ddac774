/*
 * Contract for a queue of command handlers that can be enumerated directly, with a Measurement
 * stored alongside each added handler and read back by GetActionInfo. A packet is announced
 * through AboutToExecutePacket with a long version, and PacketWasExecuted reports on it
 * afterwards; GetActionsToExecute returns the handlers to run. The queue's contents can be written
 * to and read from a PublishState through ExportState and ImportState.
 */
using Reports2;
using Measures;
using CommandHandling;
namespace ActionQueues
{
  using System.Collections.Generic;

  internal interface IActionQueue : IEnumerable<ICommandHandler>
  {
    #region Properties

    long PacketVersion { get; }
    bool ShouldExecuteAllActions { get; }
    double PdfCopyTimeSeconds { get; set; }

    #endregion

    #region Methods

    void AddAction(ICommandHandler action, Measurement info);
    void RemoveAction(ICommandHandler action);
    bool ContainsAction(ICommandHandler action);
    IEnumerable<ICommandHandler> GetActionsToExecute();
    Measurement GetActionInfo(ICommandHandler action);
    void AboutToExecutePacket(long packetVersion);
    bool PacketWasExecuted();
    PublishState ExportState();
    void ImportState(PublishState state);

    #endregion
  }
}
