/*
 * Splits fields into text and code; FieldManager numbers each kind separately.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum FieldType
    {
        [Description("Text")]
        Text,
        [Description("Code")]
        Code
    }
}
