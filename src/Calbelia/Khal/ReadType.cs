/*
 * Selects which kinds of data a read returns, one bit per kind.
 */
namespace Calbelia.Khal
{
    public enum ReadType
    {
        /// <summary>
        /// All is 1|2|4. Without [Flags], other combinations such as 3 print as numbers.
        /// </summary>
        All = 7,
        HotData = 4,
        Responses = 1,
        Spontaneous = 2
    }
}
