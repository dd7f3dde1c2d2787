/*
 * Plain data holder for a field's content: text and code types, a content list, a function string
 * and a limit range.
 */
using System.Collections.Generic;

namespace BelteNia.Datalayer {
    public class FieldContent {
        public TextType TextType { get; set; }
        public CodeType CodeType { get; set; }
        public List<string> ContentList { get; set; }
        public string Function { get; set; }
        public int LimitRange { get; set; }
        public FieldContent() { }
    }
}
