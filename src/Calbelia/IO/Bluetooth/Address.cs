namespace Calbelia.IO.Bluetooth
{
	/// <summary>
	/// The address of a Bluetooth device; nothing in this version builds one.
	/// </summary>
	public class Address
	{
	}
}
