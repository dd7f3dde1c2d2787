/*
 * A named list of protocol labels, starting with an empty name and list; ToString returns the name
 * for display.
 */
using System.Collections.Generic;

namespace BelteNia.Datalayer {
    public class Protocol {
        public string ProtocolName { get; set; }
        public List<ProtocolLabel> ProtocolLabelList { get; set; }
        public Protocol() {
            ProtocolName = "";
            ProtocolLabelList = new List<ProtocolLabel>();
        }
        public override string ToString() {
            return ProtocolName;
        }
    }
}
