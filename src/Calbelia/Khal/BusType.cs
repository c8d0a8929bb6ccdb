/*
 * Names the bus a device is attached by; default(BusType) is Unknown.
 */
namespace Calbelia.Khal
{
    public enum BusType
    {
        Bluetooth = 3,
        Ps2 = 1,
        Unknown = 0,
        Usb = 2
    }
}
