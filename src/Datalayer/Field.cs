/*
 * Describes one field: its names, display text, position, hidden flag and type, with nested
 * content and render settings.
 */
namespace BelteNia.Datalayer {
    public class Field {
        public string LabelName { get; set; }
        public string VariableName { get; set; }
        public string DisplayText { get; set; }
        public int Position { get; set; }
        public bool Hidden { get; set; }
        public FieldType FieldType { get; set; }
        public FieldContent FieldContent { get; set; }
        public FieldRender FieldRender { get; set; }
        public Field() { }
    }
}
