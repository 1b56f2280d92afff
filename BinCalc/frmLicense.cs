/*
 * Shows read-only license text; its result comes only from the DialogResult set on the agree and
 * disagree buttons.
 */
using System.Windows.Forms;

namespace BinCalc
{
    // 使用許諾契約
    // 同意する(DialogResult.OK)以外は、frmMain がアプリケーションを終了する
    public partial class frmLicense : Form
    {
        public frmLicense()
        {
            InitializeComponent();
        }
    }
}
