/*
 * Plain holder for an element count and a starting element.
 */
namespace BelteNia.Datalayer {
    public class RangeObject {
        public int NumberOfElements { get; set; }
        public int StartingElement { get; set; }
        public RangeObject() { }
    }
}
