/*
 * Drives frmMain end to end through the Ui helpers. Each button press runs inside a Ui scope that
 * is given actions answering the forms the press opens, and results are read from the form's image
 * controls and views. Most tests first load a 512×480 8-bit master image and source image, and the
 * asserts rebuild the expected binary pixels from the same formulas.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FVXCOMIMAGELib;
using Xunit;

namespace BinCalc.Tests
{
    public class FrmMainTests
    {
        // マスタ画像は x、処理対象画像は y の方向のグレーの傾斜(閾値128で右半分、下の 1/15 が1)
        private static readonly string s_strMaster = Ui.Bmp(512, 480, 8, (x, y) => x / 2);
        /// <summary>
        /// In integer division y * 255 / 479 first reaches 128 at y = 241 (240 * 255 / 479 is 127),
        /// so source rows 241..479 become 1; the master's x / 2 reaches 128 at x = 256.
        /// </summary>
        private static readonly string s_strSrc = Ui.Bmp(512, 480, 8, (x, y) => y * 255 / 479);

        private static void Click(frmMain form, string button, params Action<Form>[] answers)
        {
            using (new Ui(answers))
            {
                Ui.Find<Button>(form, button).PerformClick();
            }
        }

        /// <summary>
        /// Loads go to the view chosen by the radio buttons, so the source radio must be clicked
        /// between the two loads; the source view stays selected on return, which later tests rely
        /// on.
        /// </summary>
        private static frmMain StartWithImages()
        {
            frmMain form = Ui.Start(null);
            Click(form, "btnLoadImage", Ui.FileName(s_strMaster));
            Ui.Find<RadioButton>(form, "radioDispSrc").PerformClick();
            Click(form, "btnLoadImage", Ui.FileName(s_strSrc));
            return form;
        }

        [Fact]
        public void Start_AgreeWithoutCamera_OpensMainWindowOnMasterView()
        {
            frmMain form = Ui.Start(null);

            Assert.True(form.Visible);
            Assert.True(Ui.Find<RadioButton>(form, "radioDispMaster").Checked);
            Assert.False(Ui.Find<Button>(form, "btnGrab").Enabled);
            form.Close();
        }

        // Application.Exit は他のテストのダイアログも止めるので、別の AppDomain で試す
        [Fact]
        public void Start_Disagree_Quits()
        {
            // AppDomain.CreateDomain and DoCallBack work only on .NET Framework; the new domain
            // reuses the current setup, and Disagree is static and reports back through SetData
            // because it runs inside that domain.
            AppDomain domain = AppDomain.CreateDomain("Disagree", null, AppDomain.CurrentDomain.SetupInformation);

            domain.DoCallBack(Disagree);

            // The result is read before the domain is unloaded.
            Assert.Equal(true, domain.GetData("closed"));
            AppDomain.Unload(domain);
        }

        private static void Disagree()
        {
            frmMain form = new frmMain();
            using (new Ui(Ui.Press("btnDisagree")))
            {
                form.Show();
            }
            AppDomain.CurrentDomain.SetData("closed", form.IsDisposed);
        }

        [Fact]
        public void LoadImage_ThresholdsEightBitAndKeepsOneBit()
        {
            frmMain form = StartWithImages();

            Assert.Equal(Ui.Pixels(512, 480, (x, y) => (x >= 256) ? 1 : 0), Ui.Image(form, "axFvxImageMasterBin").Pixels);
            Assert.Equal(Ui.Pixels(512, 480, (x, y) => (y * 255 / 479 >= 128) ? 1 : 0), Ui.Image(form, "axFvxImageSrcBin").Pixels);

            // 閾値の欄が空でも読み込める
            Ui.Find<TextBox>(form, "txtBinLevel").Text = "";
            // A 1-bit checkerboard loaded into the still-selected source view is expected to come
            // through unchanged, without thresholding, even with the box empty.
            Click(form, "btnLoadImage", Ui.FileName(Ui.Bmp(512, 480, 1, (x, y) => (x + y) % 2)));
            Assert.Equal(Ui.Pixels(512, 480, (x, y) => (x + y) % 2), Ui.Image(form, "axFvxImageSrcBin").Pixels);

            // 取り消すと前のファイルを読み直さない
            Ui.Find<RadioButton>(form, "radioDispMaster").PerformClick();
            // With the dialog cancelled, the master binary image must stay as it was first loaded.
            Click(form, "btnLoadImage", Ui.FileName(null));
            Assert.Equal(Ui.Pixels(512, 480, (x, y) => (x >= 256) ? 1 : 0), Ui.Image(form, "axFvxImageMasterBin").Pixels);
            form.Close();
        }

        [Fact]
        public void Threshold_ClampsTo255AndRefusesLetters()
        {
            frmMain form = StartWithImages();
            Ui.Find<RadioButton>(form, "radioDispMaster").PerformClick();
            TextBox txtBinLevel = Ui.Find<TextBox>(form, "txtBinLevel");

            // The asserts expect the text to be clamped to 255 and the master to be rethresholded
            // at once, where x / 2 >= 255 holds only from x = 510.
            txtBinLevel.Text = "300";

            Assert.Equal("255", txtBinLevel.Text);
            Assert.Equal(Ui.Pixels(512, 480, (x, y) => (x >= 510) ? 1 : 0), Ui.Image(form, "axFvxImageMasterBin").Pixels);
            // OnKeyPress is protected, so it is invoked through reflection; Handled set to true
            // marks a refused key, which is expected for 'a' and not for '5'.
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            KeyPressEventArgs digit = new KeyPressEventArgs('5');
            keyPress.Invoke(txtBinLevel, new object[] { letter });
            keyPress.Invoke(txtBinLevel, new object[] { digit });
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);

            // 欄を空にして切り替えても、処理対象画像の閾値は128のまま
            txtBinLevel.Text = "";
            // Each view keeps its own threshold, so the source view shows 128 again.
            Ui.Find<RadioButton>(form, "radioDispSrc").PerformClick();
            Assert.Equal("128", txtBinLevel.Text);
            Assert.Equal(Ui.Pixels(512, 480, (x, y) => (y * 255 / 479 >= 128) ? 1 : 0), Ui.Image(form, "axFvxImageSrcBin").Pixels);
            form.Close();
        }

        [Fact]
        public void ExeRegion_AndEorOrCombineInsideRegionOnly()
        {
            frmMain form = StartWithImages();
            Ui.Find<RadioButton>(form, "radioDispMaster").PerformClick();

            // ドラッグの順(右下から左上)に入れても小さい方からの範囲になる
            Click(form, "btnExeRegion", f =>
            {
                // Corners entered from lower right to upper left are expected to give the region x
                // 100..400, y 200..470, inclusive.
                Ui.Find<NumericUpDown>(f, "xs").Value = 400;
                Ui.Find<NumericUpDown>(f, "ys").Value = 470;
                Ui.Find<NumericUpDown>(f, "xe").Value = 100;
                Ui.Find<NumericUpDown>(f, "ye").Value = 200;
                ((Button)f.AcceptButton).PerformClick();
            });
            Bitmap shown = new Bitmap(555, 489);
            Ui.Field<Control>(form, "axFvxDisplayEx1").DrawToBitmap(shown, new Rectangle(0, 0, 555, 489));
            // (100, 300) lies on the region's left edge, between y 200 and y 470.
            Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(100, 300).ToArgb());

            // The operations match the buttons by index; at (300, 300) the master and source bits
            // are both 1, giving 1, 0, 1 for AND, EOR and OR, and at (150, 300) the master bit is
            // 0, giving 0, 1, 1.
            Func<int, int, int>[] operations = { (m, s) => m & s, (m, s) => m ^ s, (m, s) => m | s };
            string[] buttons = { "btnAnd", "btnEOR", "btnOr" };
            for (int i = 0; i < 3; i++)
            {
                Click(form, buttons[i]);

                Assert.Equal(Ui.Pixels(512, 480, (x, y) => ((x >= 100) && (x <= 400) && (y >= 200) && (y <= 470))
                    ? operations[i]((x >= 256) ? 1 : 0, (y * 255 / 479 >= 128) ? 1 : 0) : 0),
                    Ui.Image(form, "axFvxImageDstBin").Pixels);
                // After each operation the result view is expected to be selected, with loading
                // and region selection disabled.
                Assert.True(Ui.Find<RadioButton>(form, "radioDispDst").Checked);
                Assert.False(Ui.Find<Button>(form, "btnLoadImage").Enabled);
                Assert.False(Ui.Find<Button>(form, "btnExeRegion").Enabled);
            }
            form.Close();
        }

        [Fact]
        public void SaveImage_WritesOneBitBmpOfShownView()
        {
            frmMain form = StartWithImages();
            string path = Ui.TempFile("saved.bmp");

            Click(form, "btnSaveImage", Ui.FileName(path));
            // 取り消すと前のファイルに上書きしない
            Ui.Find<RadioButton>(form, "radioDispMaster").PerformClick();
            Click(form, "btnSaveImage", Ui.FileName(null));

            // Offset 28 of a BMP file is the bits-per-pixel field (a 14-byte file header, then
            // size, width, height and planes), so 1 means a 1-bit file; the pixels must match the
            // source view, not the master.
            Assert.Equal(1, File.ReadAllBytes(path)[28]);
            FvxImage saved = new FvxImage();
            new AxFVXCOMFILEACCESSLib.AxFvxFileAccess { FilePath = path }.LoadBitmap(saved);
            Assert.Equal(Ui.Image(form, "axFvxImageSrcBin").Pixels, saved.Pixels);
            form.Close();
        }

        [Fact]
        public void LoadImage_WrongSizeIsWarnedAndNotABitmapReportsErrCode()
        {
            frmMain form = Ui.Start(null);
            string text = Ui.TempFile("text.bmp");
            File.WriteAllText(text, "not a bitmap");
            string warning = null;
            string error = null;

            // A 100×100 image is the wrong size, so a warning is expected and the master binary
            // image should have no pixels.
            Click(form, "btnLoadImage", Ui.FileName(Ui.Bmp(100, 100, 8, (x, y) => 255)), Ui.Message(m => warning = m));
            Click(form, "btnLoadImage", Ui.FileName(text), Ui.Message(m => error = m));

            Assert.Equal("512*480 1/8bitグレイの画像ではありません｡", warning);
            Assert.Empty(Ui.Image(form, "axFvxImageMasterBin").Pixels);
            Assert.Equal("読込みに失敗しました｡ ErrCode= " + AxFVXCOMFILEACCESSLib.AxFvxFileAccess.ERR_FORMAT, error);
            form.Close();
        }

        [Fact]
        public void Camera_GrabShowsFrameThresholdedAndClosingClosesDevice()
        {
            string conf = Ui.TempFile("video.conf");
            File.WriteAllText(conf, "");
            frmMain form = Ui.Start(conf);
            FvxImage master = Ui.Image(form, "axFvxImageMaster");
            // ToArray copies the first frame, so the comparison still sees the old values if the
            // grab writes into the same array.
            byte[] first = master.Pixels.ToArray();

            // 閾値の欄が空なら覚えている閾値で取り込む
            Ui.Find<TextBox>(form, "txtBinLevel").Text = "";
            Click(form, "btnGrab");

            Assert.NotEqual(first, master.Pixels);
            // With the box empty, the grab is expected to threshold at 128.
            Assert.Equal(master.Pixels.Select(p => (byte)((p >= 128) ? 1 : 0)), Ui.Image(form, "axFvxImageMasterBin").Pixels);
            form.Close();
            // Closing the form is expected to close the device, so a later GrabSync throws.
            Assert.Throws<COMException>(() => Ui.Field<AxFVXCOMVIDEOLib.AxFvxVideo>(form, "axFvxVideo1").GrabSync(master));
        }

        [Fact]
        public void Camera_MissingConfFileReportsAndSelectsMasterView()
        {
            string error = null;

            // The path does not exist, so opening the camera is expected to fail with
            // ERR_CONF_FILE.
            frmMain form = Ui.Start("/nonexistent/video.conf", Ui.Message(m => error = m));

            Assert.StartsWith("ビデオデバイスのオープンに失敗しました｡ ErrCode= " + AxFVXCOMVIDEOLib.AxFvxVideo.ERR_CONF_FILE, error);
            Assert.True(Ui.Find<RadioButton>(form, "radioDispMaster").Checked);
            form.Close();
        }
    }
}
