/*
 * Lists the four barcode symbologies a code field can use; GenerateLine maps each to its own
 * command.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum CodeType
    {
        [Description("Code 128")]
        Code128,
        [Description("Datamatrix")]
        Datamatrix,
        [Description("QR Code")]
        QrCode,
        [Description("ITF 25")]
        ITF25
    }
}
