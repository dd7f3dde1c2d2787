/*
 * Field rotations in 90-degree steps, each labelled with its angle in degrees.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum FieldOrientation
    {
        [Description("0")]
        Deg0,
        [Description("90")]
        Deg90,
        [Description("180")]
        Deg180,
        [Description("270")]
        Deg270
    }
}
