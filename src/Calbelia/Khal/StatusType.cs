/*
 * Lists status codes. Success is 0, four other members are small positive values, and every
 * remaining member lies just above int.MinValue. Code can compare a status against 0 or against a
 * single member, but the sign alone does not separate every code that names a problem.
 */
namespace Calbelia.Khal
{
    public enum StatusType
    {
        ClientUnloaded = 4,
        DeviceInvalidStatus = -2147483626,
        DeviceNotCapable = -2147483627,
        DeviceNotConnected = -2147483625,
        DeviceRemoval = -2147483638,
        DeviceReturnedInvalidData = -2147483619,
        DllOrFunctionNotFound = -2147483622,
        EventDuplication = -2147483623,
        ExclusiveConflict = -2147483633,
        ForwardToAnotherUmd = 30,
        /// <summary>
        /// HardwareError is positive, so a test of status &lt; 0 does not catch it.
        /// </summary>
        HardwareError = 3,
        InternalError = -2147483636,
        InvalidCallback = -2147483635,
        InvalidDuid = -2147483642,
        InvalidEvent = -2147483640,
        InvalidFunction = -2147483641,
        InvalidHandle = -2147483634,
        /// <summary>
        /// InvalidParameter is int.MinValue + 1, the lowest code; MutexError, at int.MinValue + 30,
        /// is the highest negative one.
        /// </summary>
        InvalidParameter = -2147483647,
        InvalidPointer = -2147483645,
        InvalidSize = -2147483646,
        IoControlError = -2147483632,
        ListOverflow = -2147483637,
        LowResources = -2147483644,
        MainProcessError = -2147483643,
        MoreProcessingRequired = 1,
        MutexError = -2147483618,
        NotImplemented = -2147483629,
        RegistryError = -2147483620,
        SequenceError = -2147483628,
        /// <summary>
        /// This member is distinct from SessionEvent.SessionLocked (1); casting one enum to the
        /// other does not map between them.
        /// </summary>
        SessionLocked = -2147483624,
        /// <summary>
        /// Because Success is 0, default(StatusType) reads as Success.
        /// </summary>
        Success = 0,
        SystemError = -2147483621,
        Timeout = -2147483630,
        Unsuccessful = -2147483631
    }
}
