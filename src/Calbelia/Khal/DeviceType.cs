/*
 * Names device categories; Mouse through Display match the top byte of DeviceModel's generic
 * values.
 */
namespace Calbelia.Khal
{
    public enum DeviceType
    {
        Display = 4,
        Global = 0,
        Keyboard = 2,
        Mouse = 1,
        Receiver = 3
    }
}
