/*
 * Plain holder for direction and shift strings used when printing.
 */
namespace BelteNia.Datalayer {
    public class PrintingSettings {
        public string Direction { get; set; }
        public string Shift { get; set; }
    }
}
