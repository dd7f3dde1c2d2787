/*
 * Holds a layout's fields, scanner names, delimiter and protocols; the constructor starts all
 * three lists empty rather than null.
 */
using System.Collections.Generic;

namespace BelteNia.Datalayer {
    public class Layout {
        public List<Field> Fields { get; set; }
        public List<string> ScannerList { get; set; }
        public string Delimiter { get; set; }
        public List<Protocol> ProtocolList { get; set; }
        public Layout() {
            Fields = new List<Field>();
            ScannerList = new List<string>();
            ProtocolList = new List<Protocol>();
        }
    }
}
