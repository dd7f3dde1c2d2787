/*
 * A cartridge mode with the list of fields to print; that list starts empty.
 */
using System.Collections.Generic;

namespace BelteNia.Datalayer {
    public class PrintingLabel {
        public CartridgeMode Mode { get; set; }
        public List<PrintingField> PrintingFieldList { get; set; }
        public PrintingLabel() {
            PrintingFieldList = new List<PrintingField>();
        }
    }
}
