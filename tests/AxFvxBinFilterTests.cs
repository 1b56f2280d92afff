/*
 * Checks the AxFvxBinFilter wrapper against FvxBinFilter using small binary images written as rows
 * of '0' and '1'. Host shows the wrapper on a form so that its control object exists. Image turns
 * the rows into a 1-bit FvxImage, and Filter runs one operation into a fresh image and turns the
 * result back into rows. Each test hosts its own wrapper, so Color and inspection-area settings
 * never carry over between tests.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxFVXCOMBINFILTERLib;
using FVDATASLib;
using FVXCOMBINFILTERLib;
using FVXCOMIMAGELib;
using Xunit;

namespace BinCalc.Tests
{
    public class AxFvxBinFilterTests
    {
        // フォームに載せて、コントロールを作る
        private static AxFvxBinFilter Host()
        {
            // Showing the form creates the handle, and AxHost.OnHandleCreated then makes and
            // attaches the control object; without this every call throws, as the first test
            // checks.
            AxFvxBinFilter filter = new AxFvxBinFilter();
            Form form = new Form();
            form.Controls.Add(filter);
            form.Show();
            return filter;
        }

        /// <summary>
        /// Width comes from the first row and height from the row count, so the rows must be
        /// non-empty and of equal length; Image("10", "01") gives 2×2 pixels {1, 0, 0, 1}.
        /// </summary>
        private static FvxImage Image(params string[] rows)
        {
            FvxImage image = new FvxImage();
            image.Create(rows[0].Length, rows.Length, 1);
            image.Pixels = string.Concat(rows).Select(c => (byte)(c - '0')).ToArray();
            return image;
        }

        // 結果画像を行の文字列にする
        private static string[] Filter(AxFvxBinFilter filter, Action<object, object> operation, params string[] rows)
        {
            // Rows are cut from Pixels by ImageWidth, and string.Concat writes each byte as a
            // digit, so pixels {0, 1, 1, 0} of width 2 come back as "01", "10".
            FvxImage dst = new FvxImage();
            operation(Image(rows), dst);
            Assert.Equal(1, dst.BitPerPixel);
            return Enumerable.Range(0, dst.ImageHeight)
                .Select(y => string.Concat(dst.Pixels.Skip(y * dst.ImageWidth).Take(dst.ImageWidth))).ToArray();
        }

        private static readonly string[] s_strDot = { "00000", "00000", "00100", "00000", "00000" };

        [Fact]
        public void Calls_BeforeControlExists_ThrowInvalidActiveXState()
        {
            AxFvxBinFilter filter = new AxFvxBinFilter();

            Assert.Equal("InvalidActiveXStateException", Record.Exception(() => filter.Not(Image("1"), new FvxImage())).GetType().Name);
            Assert.Equal("InvalidActiveXStateException", Record.Exception(() => filter.Color).GetType().Name);
        }

        [Fact]
        public void InspectArea_IsRoundedClippedAndReadBack()
        {
            AxFvxBinFilter filter = Host();

            // Math.Round makes both 0.6 and 1.4 into 1, while -3 and 10 are stored and read back
            // as given; they are clipped only when a filter runs.
            filter.SetInspectArea(new FvRectangleClass { xs = 0.6, ys = -3, xe = 10, ye = 1.4 });
            FvRectangle area = new FvRectangleClass();
            filter.GetInspectArea(area);

            Assert.Equal(new double[] { 1, -3, 10, 1 }, new[] { area.xs, area.ys, area.xe, area.ye });
            // The area clips to x 1..3 and y 0..1, so Not inverts only there: "1000" gives "0111"
            // because x 0 lies outside and is written as 0, and the third row is all 0.
            Assert.Equal(new[] { "0111", "0101", "0000" }, Filter(filter, filter.Not, "1000", "1010", "0000"));
            // Now x 0..10 and y -3..2 cover the whole image, so the third row also inverts, to
            // "1111".
            filter.InpArea_SX = 0;
            filter.InpArea_EY = 2;
            Assert.Equal(new[] { "0111", "0101", "1111" }, Filter(filter, filter.Not, "1000", "1010", "0000"));
        }

        [Fact]
        public void ExpandAndContrct_FollowNeighbourhoodAndColor()
        {
            AxFvxBinFilter filter = Host();
            string[] block = { "00000", "01110", "01110", "01110", "00000" };

            // Color is still the default COLOR_WHITE, so 1 is the target; any 1 in the 3×3 window
            // gives 1, which turns the dot into the block, and the 3×1 and 1×3 windows give lines.
            Assert.Equal(block, Filter(filter, filter.Expand, s_strDot));
            Assert.Equal(new[] { "00000", "00000", "01110", "00000", "00000" },
                Filter(filter, (s, d) => filter.ExpandDir(s, d, DIRECTION_BIN_TYPE.DIRECTION_BIN_X), s_strDot));
            Assert.Equal(new[] { "00000", "00100", "00100", "00100", "00000" },
                Filter(filter, (s, d) => filter.ExpandDir(s, d, DIRECTION_BIN_TYPE.DIRECTION_BIN_Y), s_strDot));
            Assert.Equal(s_strDot, Filter(filter, filter.Contrct, block));
            string[] plus = { "00000", "00100", "01110", "00100", "00000" };
            Assert.Equal(plus, Filter(filter, filter.Expand4, s_strDot));
            Assert.Equal(s_strDot, Filter(filter, filter.Contrct4, plus));
            // The plus's center has 0 diagonals, so the full 3×3 Contrct clears it too.
            Assert.Equal(new string('0', 5), Filter(filter, filter.Contrct, plus)[2]);
            Assert.Equal(new[] { "00000", "00000", "01110", "00000", "00000" },
                Filter(filter, (s, d) => filter.ContrctDir(s, d, DIRECTION_BIN_TYPE.DIRECTION_BIN_Y), block));
            // 画像の外は背景なので、縁の対象の画素は収縮で消える
            Assert.Equal(new[] { "000", "010", "000" }, Filter(filter, filter.Contrct, "111", "111", "111"));

            // 黒を対象にすると、黒の画素が膨張、収縮する
            filter.Color = COLOR_TYPE.COLOR_BLACK;
            // With black as the target, 0 is what grows or shrinks, and non-target results are
            // written as 1: one 0 spreads to a 3×3 square, and an all-0 3×3 image keeps 0 only at
            // its center.
            Assert.Equal(new[] { "11111", "10001", "10001", "10001", "11111" }, Filter(filter, filter.Expand, "11111", "11111", "11011", "11111", "11111"));
            Assert.Equal(new[] { "111", "101", "111" }, Filter(filter, filter.Contrct, "000", "000", "000"));
        }

        [Fact]
        public void ShowPropertyPage_ChangedColorChangesExpand()
        {
            AxFvxBinFilter filter = Host();

            // プロパティページの表で色を黒に変えて OK
            using (new Ui(f =>
            {
                PropertyGrid grid = f.Controls.OfType<PropertyGrid>().Single();
                System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject)["Color"].SetValue(grid.SelectedObject, COLOR_TYPE.COLOR_BLACK);
                ((Button)f.AcceptButton).PerformClick();
            }))
            {
                filter.ShowPropertyPage();
            }

            Assert.Equal(COLOR_TYPE.COLOR_BLACK, filter.Color);
            // With black as the target, every pixel here has a 0 in its 3×3 window, so Expand
            // writes 0 everywhere; with white the result would be all 1.
            Assert.Equal(new[] { "000", "000", "000" }, Filter(filter, filter.Expand, "000", "010", "000"));
        }

        [Fact]
        public void SolodelAndBfilter_KeepWhatTheirWindowsSay()
        {
            AxFvxBinFilter filter = Host();
            string[] image = { "10000", "00011", "00010", "00000", "01000" };

            // Solodel keeps a 1 only when its 3×3 window, the pixel itself included, counts more
            // than one 1, so (0, 0) and (1, 4) vanish and the group at the right stays.
            Assert.Equal(new[] { "00000", "00011", "00010", "00000", "00000" }, Filter(filter, filter.Solodel, image));
            // 2*1 の窓は画素とその右
            Assert.Equal(new[] { "00000", "00010", "00000", "00000", "00000" },
                Filter(filter, (s, d) => filter.Bfilter(s, d, 2, 1, BFILTER_TYPE.BFILTER_AND), image));
            Assert.Equal(new[] { "10000", "00111", "00110", "00000", "11000" },
                Filter(filter, (s, d) => filter.Bfilter(s, d, 2, 1, BFILTER_TYPE.BFILTER_OR), image));
            // MAJORITY over 3 pixels needs count * 2 > 3, that is, 2 set pixels; in "01010" only x
            // 2 has two, at x 1 and x 3.
            Assert.Equal(new[] { "00100" }, Filter(filter, (s, d) => filter.Bfilter(s, d, 3, 1, BFILTER_TYPE.BFILTER_MAJORITY), "01010"));
        }

        [Fact]
        public void FailedCalls_ThrowAndReportTheirCode()
        {
            AxFvxBinFilter filter = Host();
            int intErrCode;

            Assert.Throws<COMException>(() => filter.And(Image("11"), Image("1"), new FvxImage()));
            filter.GetErrReport(out intErrCode);
            Assert.Equal(FvxBinFilter.ERR_SIZE, intErrCode);
            Assert.Throws<COMException>(() => filter.Bfilter(Image("1"), new FvxImage(), 0, 1, BFILTER_TYPE.BFILTER_OR));
            filter.GetErrReport(out intErrCode);
            Assert.Equal(FvxBinFilter.ERR_WINDOW, intErrCode);
            // A successful filter call resets the code to 0, so GetErrReport describes only the
            // latest filter call.
            filter.Or(Image("10"), Image("01"), new FvxImage());
            filter.GetErrReport(out intErrCode);
            Assert.Equal(0, intErrCode);
        }
    }
}
