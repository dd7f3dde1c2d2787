/*
 * Lists the compression factors x1 to x7 with matching display labels; their underlying values run
 * from 0 to 6.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum CompressionFactor
    {
        [Description("x1")]
        x1,
        [Description("x2")]
        x2,
        [Description("x3")]
        x3,
        [Description("x4")]
        x4,
        [Description("x5")]
        x5,
        [Description("x6")]
        x6,
        [Description("x7")]
        x7
    }
}
