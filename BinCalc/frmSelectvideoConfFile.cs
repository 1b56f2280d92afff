/*
 * Dialog for choosing a video conf file path, either typed or browsed, and whether to skip the
 * camera. The path is exposed through strVideoConfFilePath and the camera choice through the
 * public chkNotUseCamera.
 */
using System;
using System.Windows.Forms;

namespace BinCalc
{
    // ビデオconfファイルの選択
    // OKのとき、strVideoConfFilePath にパスが入る
    public partial class frmSelectvideoConfFile : Form
    {
        // ビデオconfファイルパス
        public string strVideoConfFilePath = "";

        public frmSelectvideoConfFile()
        {
            InitializeComponent();
        }

        // 参照
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtVideoConfFilePath.Text = openFileDialog1.FileName;
            }
        }

        // OK
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Runs before ShowDialog returns OK. The text is copied unchecked, so it may be empty
            // or name a missing file, and Cancel leaves the field unchanged.
            strVideoConfFilePath = txtVideoConfFilePath.Text;
        }
    }
}
