/*
 * Dialog whose controls and layout are all set up by InitializeComponent.
 */
using System.Windows.Forms;

namespace TS_500PC {
    public partial class frmSelectMachine : Form {
        public frmSelectMachine() {
            InitializeComponent();
        }
    }
}
