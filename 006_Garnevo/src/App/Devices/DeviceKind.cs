namespace App.Devices
{
	/// <summary>
	/// iPhone is zero and is the default device.
	/// </summary>
	internal enum DeviceKind
	{
	iPhone = 0,
	iPad = 1,
	iPadMini = 2,
	AndroidPhone = 3,
	AndroidTablet = 4,
	// A tablet of any make, the form factor the mobile version preview shows.
	Tablet = 5
	}
}
