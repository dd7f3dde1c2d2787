/*
 * A cartridge mode with its protocol fields, which start as an empty list.
 */
using System.Collections.Generic;

namespace BelteNia.Datalayer {
    public class ProtocolLabel {
        public List<ProtocolField> ProtocolFields { get; set; }
        public CartridgeMode Mode { get; set; }
        public ProtocolLabel() {
            ProtocolFields = new List<ProtocolField>();
        }
    }
}
