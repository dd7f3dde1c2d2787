/*
 * Plain Windows form whose setup is only the designer's InitializeComponent call.
 */
using System.Windows.Forms;

namespace BelteNia
{
    public partial class BarcodeForm : Form
    {
        public BarcodeForm()
        {
            InitializeComponent();
        }
    }
}
