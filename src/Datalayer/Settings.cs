/*
 * Plain holder for printer, font and code page names.
 */
namespace BelteNia.Datalayer {
    public class Settings {
        public string Printer { get; set; }
        public string Font { get; set; }
        public string CodePage { get; set; }
    }
}
