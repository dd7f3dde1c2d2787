/*
 * Placement, size, orientation, date format and zero-padding for a field; the constructor starts
 * every new instance at Deg0 orientation.
 */
namespace BelteNia.Datalayer {
    public class FieldRender {
        public int XPosition { get; set; }
        public int YPosition { get; set; }
        public int XSize { get; set; }
        public int YSize { get; set; }
        public FieldOrientation Orientation { get; set; }
        public string DateFormat { get; set; }
        public bool ZeroPadding { get; set; }
        public FieldRender() {
            Orientation = FieldOrientation.Deg0;
        }
    }
}
