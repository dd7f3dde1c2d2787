/*
 * Print direction with explicit values: Straight is 1 and Inverted is 0.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum Direction
    {
        [Description("Straight")]
        Straight = 1,
        [Description("Inverted")]
        Inverted = 0
    }
}
