namespace Calbelia.IO.Hidpp
{
	/// <summary>
	/// The number of a HID++ register; callers cast the number to it.
	/// </summary>
	public enum RegisterAddress : byte
	{
	}
}
