/*
 * Lists the four cartridge modes, Right, Left, Both and Manual, each with a display label.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum CartridgeMode
    {
        [Description("Right")]
        Right,
        [Description("Left")]
        Left,
        [Description("Both")]
        Both,
        [Description("Manual")]
        Manual
    }
}
