/*
 * A variable's content within a protocol, plus a flag, starting false, marking it editable.
 */
namespace BelteNia.Datalayer {
    public class ProtocolField {
        public string VariableName { get; set; }
        public string Content { get; set; }
        public bool IsEditableInProtocol { get; set; }
        public ProtocolField() {
            IsEditableInProtocol = false;
        }
    }
}
