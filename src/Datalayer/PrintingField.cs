/*
 * One variable name paired with its content to print; the class is marked Serializable.
 */
using System;

namespace BelteNia.Datalayer {
    [Serializable]
    public class PrintingField {
        public string VariableName { get; set; }
        public string Content { get; set; }
        public PrintingField() { }
    }
}
