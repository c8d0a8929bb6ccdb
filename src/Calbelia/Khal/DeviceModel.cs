/*
 * Lists device models; each generic model is a DeviceType value shifted left 24 bits.
 */
namespace Calbelia.Khal
{
    public enum DeviceModel
    {
        AtlantaMediaRemote = 33554511,
        GenericDisplay = 67108864,
        GenericKeyboard = 33554432,
        /// <summary>
        /// For example, DeviceType.Mouse (1) shifted left 24 bits gives 16777216.
        /// </summary>
        GenericMouse = 16777216,
        GenericReceiver = 50331648,
        Invalid = -1,
        ZootBulge = 50331684
    }
}
