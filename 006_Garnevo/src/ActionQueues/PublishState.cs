namespace Reports2
{
	/// <summary>
	/// The saved state of an action queue: the last packet version and whether a full run is due.
	/// </summary>
	internal class PublishState
	{
		public bool ShouldExecuteAllActions { get; set; }
		public long PacketVersion { get; set; }
	}
}
