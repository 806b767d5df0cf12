/*
 * Three states for a row: hidden, showing minutes, or showing upgrades.
 */
namespace JAWS.AboutUI
{
    public enum RemainingRowStatus
    {
        Hidden,
        Minutes,
        Upgrades,
    }
}
