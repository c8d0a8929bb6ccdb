/*
 * Names session state changes; no member is 0, so default(SessionEvent) is unnamed.
 */
namespace Calbelia.Khal
{
    public enum SessionEvent
    {
        ConsoleConnect = 4,
        ConsoleDisconnect = 3,
        SessionEnded = 5,
        SessionLocked = 1,
        SessionUnlocked = 2
    }
}
