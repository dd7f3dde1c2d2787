/*
 * Plain data holder naming a counter variable, with letter and zero-padding flags.
 */
namespace BelteNia.Datalayer {
    public class CounterObject {
        public string VariableName { get; set; }
        public bool IsLetter { get; set; }
        public bool ZeroPadding { get; set; }
        public CounterObject() { }
    }
}
