/*
 * Compares two binary images with pixel-wise AND, EOR and OR, using three pairs of image buffers:
 * a master grey image and its binary copy, a target grey image and its binary copy, and a binary
 * result. Images come from a camera grab or from a 512×480 bitmap, and grey images become binary
 * copies through a fixed threshold that is stored separately for master and target. Three
 * button-style radio buttons pick which binary buffer is shown, which buffer Grab, Load and Save
 * work on, and which stored threshold the text box edits. Picking the result view disables the
 * input buttons. Load must run first: it shows the license dialog, creates the display and may
 * open the video device that Grab and FormClosed rely on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

// FVDATASLibを参照してください

namespace BinCalc
{
    // 2値処理演算サンプル
    // 処理対象のメモリオブジェクトは512*480 8bit僕瘧A1/8bit僕瘧以外のbmpは読込みません
    public partial class frmMain : Form
    {

        // 処理範囲(フレーム単位)
        public FVDATASLib.FvRectangle m_ExeRegion = new FVDATASLib.FvRectangleClass();

        // ビデオconfファイルパス
        private string m_strVideoConfFilePath = "";

        // ビデオ使用かどうか
        private bool m_blnVideoOpened;

        // マスタ画像の2値化閾値
        private int m_intMasterBinLevel = 128;
        // 処理対象画像の2値化閾値
        private int m_intSrcBinLevel = 128;



        // 初期カレントディレクトリ名
        private string m_strDirectory;

        public frmMain()
        {
            InitializeComponent();
        }

        // ビデオの取込はできない時、画像ファイルの編集になる
        private void frmMain_Load(object sender, EventArgs e)
        {

            // Receives the device's error code from GetErrReport. The failure messages show this
            // code, not the caught exception.
            int intErrCode = 0;

            // Both dialogs are created here, but the license dialog is shown first and decides
            // whether setup continues.
            frmSelectvideoConfFile FrmSelectVideoConfFile = new frmSelectvideoConfFile();
            frmLicense FrmLicense = new frmLicense();

            // ビデオアクセスできないとき
            m_blnVideoOpened = false;
            btnGrab.Enabled = false;


            // The display is created before any DrawImage, including the draw set off by
            // radioDispMaster.Checked on every path that does not exit.
            axFvxDisplayEx1.CreateDisplay();

            // 処理範囲
            m_ExeRegion.xs = -1;
            // The region starts at -1 on all four sides and keeps that value until
            // btnExeRegion_Click accepts a rectangle. Until then it is passed to the ROI dialog as
            // is.
            m_ExeRegion.xe = -1;
            m_ExeRegion.ys = -1;
            m_ExeRegion.ye = -1;


            // 初期ディレクトリ
            m_strDirectory = System.IO.Directory.GetCurrentDirectory();




            // Cancelling the license dialog calls Application.Exit and skips the rest of setup.
            if (FrmLicense.ShowDialog() == DialogResult.OK)
            {

                // If this dialog is cancelled, m_strVideoConfFilePath keeps its initial value, and
                // that is what the video control receives if the camera box is left unchecked.
                if (FrmSelectVideoConfFile.ShowDialog() == DialogResult.OK)
                {
                    m_strVideoConfFilePath = FrmSelectVideoConfFile.strVideoConfFilePath;

                }
                // カメラを使用する場合
                if (FrmSelectVideoConfFile.chkNotUseCamera.Checked == false)
                {

                    // The configuration path has to be assigned before OpenDevice reads it.
                    axFvxVideo1.VideoConfFile = m_strVideoConfFilePath;

                    // OpenDivece()
                    try
                    {
                        axFvxVideo1.OpenDevice();
                    }
                    catch (Exception ex)
                    {
                        axFvxVideo1.GetErrReport(ref intErrCode);
                        MessageBox.Show("ビデオデバイスのオープンに失敗しました｡ ErrCode= " + intErrCode + "\r\n画像ファイルのみの利用になります。");
                        // Returning here leaves m_blnVideoOpened false and btnGrab disabled, so
                        // FormClosed never calls CloseDevice.
                        radioDispMaster.Checked = true;
                        return;
                    }

                    Thread.Sleep(350);   // logicool QCam Pro 9000対応

                    // 画像バッファをビデオ補正
                    axFvxVideo1.ChangeImageSize(axFvxImageMaster.GetOcx());
                    // Both buffers are resized to the video format before anything is grabbed, so
                    // master and target share one layout.
                    axFvxVideo1.ChangeImageSize(axFvxImageSrc.GetOcx());


                    // 同期取り込みで画像を取り込む
                    try
                    {
                        // If the first grab fails, the device is closed right here.
                        // m_blnVideoOpened is still false, so FormClosed would not close it.
                        axFvxVideo1.GrabSync(axFvxImageMaster.GetOcx());
                    }
                    catch (Exception ex)
                    {
                        axFvxVideo1.GetErrReport(ref intErrCode);
                        axFvxVideo1.CloseDevice();
                        MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + intErrCode + "\r\n画像ファイルのみの利用になります。");
                        radioDispMaster.Checked = true;
                        return;
                    }

                    // This flag is set only after the device opens and the first grab succeeds.
                    // FormClosed and the radio handlers read it.
                    m_blnVideoOpened = true;
                    btnGrab.Enabled = true;


                    // 仮の値128で2値化する

                    axFvxChangeImage1.FixedLevel(axFvxImageMaster.GetOcx(), axFvxImageMasterBin.GetOcx(), 128);

                    //マスタ画像を表示
                    axFvxDisplayEx1.DrawImage(axFvxImageMasterBin.GetOcx());


                    // The target buffer is resized but not grabbed here. It is binarized at 128,
                    // which matches m_intSrcBinLevel's starting value.
                    axFvxChangeImage1.FixedLevel(axFvxImageSrc.GetOcx(), axFvxImageSrcBin.GetOcx(), 128);


                }
                // Setting Checked raises radioDispMaster_CheckedChanged. That handler draws the
                // master binary image, writes the master threshold into the text box and enables
                // the input buttons. This runs with or without a camera.
                radioDispMaster.Checked = true;



            }
            else
            {
                Application.Exit();
            }

        }

        // ビデオの解放
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CloseDevice is paired only with a successful open and grab. The failed-grab path in
            // Load has already closed the device.
            if (m_blnVideoOpened)
            {
                axFvxVideo1.CloseDevice();
            }
        }



        // 取込
        private void btnGrab_Click(object sender, EventArgs e)
        {

            // 2値化の閾値(表示中の画像のもの。入力欄が空でも使える)
            int intBinLevel = (radioDispMaster.Checked == true) ? m_intMasterBinLevel : m_intSrcBinLevel;


            // 画像バッファをビデオ補正
            axFvxVideo1.ChangeImageSize(axFvxImageMaster.GetOcx());
            // Resizing on every grab keeps both buffers in step with the current video format.
            axFvxVideo1.ChangeImageSize(axFvxImageSrc.GetOcx());

            int intErrCode = 0;

            // Only the master or target view grabs. With the result view selected neither branch
            // runs, but that view also disables this button.
            try
            {
                // 画像のグレイ化と2値化を行い、表示
                if (radioDispMaster.Checked == true)
                {
                    axFvxVideo1.GrabSync(axFvxImageMaster.GetOcx());

                    // The fresh grey frame is binarized at the level stored for the master view,
                    // so the displayed binary image matches the text box.
                    axFvxChangeImage1.FixedLevel(axFvxImageMaster.GetOcx(), axFvxImageMasterBin.GetOcx(), intBinLevel);

                    //マスタ画像を表示
                    axFvxDisplayEx1.DrawImage(axFvxImageMasterBin.GetOcx());

                }
                else if (radioDispSrc.Checked == true)
                {
                    axFvxVideo1.GrabSync(axFvxImageSrc.GetOcx());

                    axFvxChangeImage1.FixedLevel(axFvxImageSrc.GetOcx(), axFvxImageSrcBin.GetOcx(), intBinLevel);

                    //処理対象画像を表示
                    axFvxDisplayEx1.DrawImage(axFvxImageSrcBin.GetOcx());
                }

            }
            catch (Exception ex)
            {

                // A failed grab leaves the grey and binary buffers of the current view as they
                // were before this attempt.
                axFvxVideo1.GetErrReport(ref intErrCode);
                MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + intErrCode);
                return;
            }

        }

        // ファイル読込
        private void btnLoadImage_Click(object sender, EventArgs e)
        {

            // 初期ディレクトリ
            openFileDialog1.InitialDirectory = m_strDirectory;
            // BMPファイルを表示
            openFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
            openFileDialog1.DefaultExt = "*.bmp";
            // Cancelling the dialog leaves every buffer unchanged.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            if (openFileDialog1.FileName.Length > 0)
            {
                int intErrCode = 0;

                axFvxFileAccess1.FilePath = openFileDialog1.FileName;

                try
                {
                    // Loading into the temporary buffer first means a file that is rejected below
                    // never overwrites the master or target images.
                    axFvxFileAccess1.LoadBitmap(axFvxImageTemp.GetOcx());

                }
                catch (Exception ex)
                {
                    axFvxFileAccess1.GetErrReport(ref intErrCode);
                    MessageBox.Show("読込みに失敗しました｡ ErrCode= " + intErrCode);
                    return;
                }
                // 512*480 8bit僕瘧A1/8bit僕瘧以外のbmpは読込みません
                if ((axFvxImageTemp.ImageType != FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_GREY)
                   || (axFvxImageTemp.ImageWidth != 512)
                   || (axFvxImageTemp.ImageHeight != 480))
                {
                    MessageBox.Show("512*480 1/8bitグレイの画像ではありません｡", "error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // After the warning, the temporary buffer's format properties are set back to
                    // 8-bit grey 512×480, so it has that layout for the next load.
                    axFvxImageTemp.BitPerPixel = 8;
                    axFvxImageTemp.ImageType = FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_GREY;
                    axFvxImageTemp.ImageWidth = 512;
                    axFvxImageTemp.ImageHeight = 480;
                    return;
                }

                // 1bit画像の場合
                if (axFvxImageTemp.BitPerPixel == 1)
                {
                    // A 1-bit file is already binary. It is copied straight into the binary buffer
                    // and the grey buffer is cleared, with no threshold applied. A later threshold
                    // edit binarizes again from that cleared grey buffer, and the result replaces
                    // the loaded binary image.
                    if (radioDispMaster.Checked == true)
                    {
                        // クリアしておく
                        axFvxImageMaster.ClearImage();

                        axFvxImageTemp.CopyTo(axFvxImageMasterBin.GetOcx());
                        axFvxDisplayEx1.DrawImage(axFvxImageMasterBin.GetOcx());

                    }
                    else if (radioDispSrc.Checked == true)
                    {
                        // クリアしておく
                        axFvxImageSrc.ClearImage();

                        axFvxImageTemp.CopyTo(axFvxImageSrcBin.GetOcx());

                        axFvxDisplayEx1.DrawImage(axFvxImageSrcBin.GetOcx());
                    }
                }
                else if (axFvxImageTemp.BitPerPixel == 8)
                {
                    if (radioDispMaster.Checked == true)
                    {
                        // The 8-bit bitmap replaces the grey image and is thresholded at the
                        // stored level for this view.
                        axFvxImageTemp.CopyTo(axFvxImageMaster.GetOcx());

                        // グレー画像を2値化
                        axFvxChangeImage1.FixedLevel(axFvxImageMaster.GetOcx(), axFvxImageMasterBin.GetOcx(), m_intMasterBinLevel);

                        //マスタ画像を表示
                        axFvxDisplayEx1.DrawImage(axFvxImageMasterBin.GetOcx());

                    }
                    else if (radioDispSrc.Checked == true)
                    {
                        // This matches the master branch: the grey image is replaced, then
                        // binarized at the target's stored level.
                        axFvxImageTemp.CopyTo(axFvxImageSrc.GetOcx());

                        // グレー画像を2値化
                        axFvxChangeImage1.FixedLevel(axFvxImageSrc.GetOcx(), axFvxImageSrcBin.GetOcx(), m_intSrcBinLevel);

                        //処理対象画像を表示
                        axFvxDisplayEx1.DrawImage(axFvxImageSrcBin.GetOcx());
                    }
                }
                else   // 1/8bit以外の場合
                {
                    // Other bit depths stay only in the temporary buffer; nothing visible changes.
                    MessageBox.Show("1/8bit以外のbmpです", "error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

            }
        }

        // 処理範囲設定
        private void btnExeRegion_Click(object sender, EventArgs e)
        {

            // The ROI dialog sets intResult. Only a result of 1 together with a valid rectangle
            // changes the region.
            int intResult = 0;
            double dblWk = 0;

            // The current region is used as the dialog's starting rectangle; on first use all
            // sides are -1.
            axFvxROI1.SetRectangle(m_ExeRegion);
            // マスタ画像の少数点座標を求める
            axFvxROI1.UsePoint = false;

            // マスタ画像(2値)で処理範囲を指定する

            axFvxROI1.MakeROIDialog(axFvxImageMasterBin.GetOcx(), ref intResult);

            // Cancelling the dialog or drawing an invalid rectangle leaves m_ExeRegion, the
            // filter's area and the overlay unchanged.
            if ((intResult == 1) && (axFvxROI1.CheckRectangle == 1))
            {

                // m_ExeRegion is overwritten in place with the rectangle the user drew.
                axFvxROI1.GetRectangle(m_ExeRegion);

                //念のため、xe>=xs、ye>=ysを確認しておく
                if (m_ExeRegion.xe < m_ExeRegion.xs)
                {
                    // Ends dragged right to left are swapped. For example, xs=300 and xe=120
                    // become xs=120 and xe=300, and dblWk holds the old xs during the swap.
                    dblWk = m_ExeRegion.xs;
                    m_ExeRegion.xs = m_ExeRegion.xe;
                    m_ExeRegion.xe = dblWk;
                }
                if (m_ExeRegion.ye < m_ExeRegion.ys)
                {
                    dblWk = m_ExeRegion.ys;
                    m_ExeRegion.ys = m_ExeRegion.ye;
                    m_ExeRegion.ye = dblWk;
                }


                // The normalized rectangle goes to the same binary filter control that performs
                // the AND, EOR and OR operations.
                axFvxBinFilter1.SetInspectArea(m_ExeRegion);

                // 直前に書いていた表示枠を消去する
                axFvxDisplayEx1.ClearOverlay(-1);

                // 表示色を青色に指定する
                axFvxDisplayEx1.PenColor = Color.Blue;

                // The earlier frame was cleared just above, so only the latest region is drawn, in
                // blue.
                axFvxDisplayEx1.DrawData(0, m_ExeRegion);


            }


        }

        // ファイル保存

        private void btnSaveImage_Click(object sender, EventArgs e)
        {

            // 初期ディレクトリ
            saveFileDialog1.InitialDirectory = m_strDirectory;
            //BMPファイルを表示
            saveFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
            saveFileDialog1.DefaultExt = "*.bmp";
            // Cancelling the dialog saves nothing.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            if (saveFileDialog1.FileName.Length > 0)
            {
                int intErrCode = 0;

                axFvxFileAccess1.FilePath = saveFileDialog1.FileName;


                // The radio buttons form one group, so at most one is checked and at most one
                // buffer is written. The result view saves the last AND, EOR or OR output.
                try
                {
                    // マスタ画像
                    if (radioDispMaster.Checked == true)
                    {
                        axFvxFileAccess1.SaveBitmap(axFvxImageMasterBin.GetOcx());
                    }

                    // 処理対象画像
                    if (radioDispSrc.Checked == true)
                    {
                        axFvxFileAccess1.SaveBitmap(axFvxImageSrcBin.GetOcx());
                    }

                    // 結果画像
                    if (radioDispDst.Checked == true)
                    {
                        axFvxFileAccess1.SaveBitmap(axFvxImageDstBin.GetOcx());
                    }
                }
                catch (Exception ex)
                {
                    axFvxFileAccess1.GetErrReport(ref intErrCode);
                    // A failed save leaves all image buffers untouched; only the error code is
                    // reported.
                    MessageBox.Show("保存に失敗しました。\u3000ErrCode= " + intErrCode);
                    return;
                }

            }
        }

        // AND演算

        private void btnAnd_Click(object sender, EventArgs e)
        {
            // 結果画像を表示するラジオボタンをオフにしておく
            // これをしないと、何もしないうち表示が結果画像になってしまう
            radioDispDst.Checked = false;

            // Checked was cleared first, so setting it back to true always raises
            // radioDispDst_CheckedChanged. The new result is therefore drawn even when the result
            // view was already selected.
            axFvxBinFilter1.And(axFvxImageMasterBin.GetOcx(), axFvxImageSrcBin.GetOcx(), axFvxImageDstBin.GetOcx());

            //結果画像を表示
            radioDispDst.Checked = true;

        }

        // EOR演算
        private void btnEOR_Click(object sender, EventArgs e)
        {

            // 結果画像を表示するラジオボタンをオフにしておく
            // これをしないと、何もしないうち表示が結果画像になってしまう
            radioDispDst.Checked = false;

            // Like AND, this reads only the two binary buffers and overwrites the result buffer.
            axFvxBinFilter1.Eor(axFvxImageMasterBin.GetOcx(), axFvxImageSrcBin.GetOcx(), axFvxImageDstBin.GetOcx());

            //結果画像を表示
            radioDispDst.Checked = true;

        }

        // OR演算
        private void btnOr_Click(object sender, EventArgs e)
        {

            // 結果画像を表示するラジオボタンをオフにしておく
            // これをしないと、何もしないうち表示が結果画像になってしまう
            radioDispDst.Checked = false;

            // Like AND and EOR, this reads only the two binary buffers and overwrites the result
            // buffer.
            axFvxBinFilter1.Or(axFvxImageMasterBin.GetOcx(), axFvxImageSrcBin.GetOcx(), axFvxImageDstBin.GetOcx());

            //結果画像を表示
            radioDispDst.Checked = true;

        }

        // 画像表示(マスタ画像(2値))
        private void radioDispMaster_CheckedChanged(object sender, EventArgs e)
        {

            //マスタ画像を表示
            axFvxDisplayEx1.DrawImage(axFvxImageMasterBin.GetOcx());

            // 2値化の閾値表示(選択が外れた時は書かない)
            if (radioDispMaster.Checked == true)
            {
                // When the text actually changes, txtBinLevel_TextChanged runs. It binarizes the
                // master again at this same level and redraws it.
                txtBinLevel.Text = Convert.ToString(m_intMasterBinLevel);
            }

            // These buttons were disabled by the result view, so selecting an input view turns
            // them back on.
            btnLoadImage.Enabled = true;
            btnExeRegion.Enabled = true;

            // ビデオでアクセスしている時はGrabもできる
            if (m_blnVideoOpened == true)
            {
                // Grab is re-enabled only when the video device opened and the first grab
                // succeeded.
                btnGrab.Enabled = true;
            }

        }

        // 画像表示(処理対象画像(2値))
        private void radioDispSrc_CheckedChanged(object sender, EventArgs e)
        {

            //処理対象画像を表示
            axFvxDisplayEx1.DrawImage(axFvxImageSrcBin.GetOcx());

            // 2値化の閾値表示(選択が外れた時は書かない)
            if (radioDispSrc.Checked == true)
            {
                // When the text changes, TextChanged binarizes the target again at its stored
                // level.
                txtBinLevel.Text = Convert.ToString(m_intSrcBinLevel);
            }

            btnLoadImage.Enabled = true;
            btnExeRegion.Enabled = true;

            // ビデオでアクセスしている時はGrabもできる
            if (m_blnVideoOpened == true)
            {
                btnGrab.Enabled = true;
            }

        }

        // 画像表示(結果画像(2値))
        private void radioDispDst_CheckedChanged(object sender, EventArgs e)
        {

            //結果画像を表示
            axFvxDisplayEx1.DrawImage(axFvxImageDstBin.GetOcx());

            // While the result view is selected, the inputs are locked. They unlock when the
            // master or target view is chosen again.
            btnLoadImage.Enabled = false;
            btnExeRegion.Enabled = false;
            btnGrab.Enabled = false;

        }


        // 2値化閾値変更
        private void txtBinLevel_TextChanged(object sender, EventArgs e)
        {
            // An empty box leaves both stored levels and all images as they were.
            if (txtBinLevel.Text.Length != 0)
            {

                int intNum;

                // If TryParse fails, for example on a number too large for int, intNum is 0 and
                // the image is binarized at 0.
                int.TryParse(txtBinLevel.Text, out intNum);

                if (intNum < 0)
                {
                    intNum = 0;
                    // Writing the clamped text raises this handler again, which then parses the
                    // in-range value. For example, "300" becomes "255", and the image is binarized
                    // at 255.
                    txtBinLevel.Text = "0";
                }
                else if (intNum > 255)
                {
                    intNum = 255;
                    txtBinLevel.Text = "255";
                }
                // 画像表示(マスタ画像または処理対象画像(2値))

                // マスタ画像の場合は、g－をマスタ画像、表示をマスタ画像(2値)にして表示
                if (radioDispMaster.Checked == true)
                {
                    // Each view keeps its own level. Switching views writes that view's level back
                    // into the box.
                    m_intMasterBinLevel = intNum;

                    axFvxChangeImage1.FixedLevel(axFvxImageMaster.GetOcx(), axFvxImageMasterBin.GetOcx(), m_intMasterBinLevel);

                    //マスタ画像を表示
                    axFvxDisplayEx1.DrawImage(axFvxImageMasterBin.GetOcx());

                }
                else if (radioDispSrc.Checked == true)
                {
                    // With the result view selected, neither branch runs, so typing changes no
                    // level.
                    m_intSrcBinLevel = intNum;

                    axFvxChangeImage1.FixedLevel(axFvxImageSrc.GetOcx(), axFvxImageSrcBin.GetOcx(), m_intSrcBinLevel);

                    //処理対象画像を表示
                    axFvxDisplayEx1.DrawImage(axFvxImageSrcBin.GetOcx());
                }
            }


        }

        // 2値化閾値に入力できるのは数字だけ
        private void txtBinLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit and Backspace keystrokes are accepted. Text that arrives another way,
            // such as a context-menu paste, is checked only by the clamp in TextChanged.
            if (((e.KeyChar < '0') || ('9' < e.KeyChar)) && (e.KeyChar != (char)Keys.Back))
            {
                e.Handled = true;
            }

        }

    }
}
