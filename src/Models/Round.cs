/*
 * Holds the round stored for each event; new events start as All.
 */
namespace Dolphin50.Models
{
    public enum Round
    {
        All,
        Prelim,
        Final
    }
}
