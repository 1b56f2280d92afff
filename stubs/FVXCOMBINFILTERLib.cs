// 代役(stand-in): FVXCOMBINFILTERLib、2値フィルタの ActiveX オブジェクトとその型。
// 結果は入力と同じサイズの 1bit 画像で、検査範囲の内側に演算結果、外側は0になる。
// 画像の外の画素は背景とみなす。
// 失敗すると COMException を投げ、GetErrReport がその種類のコードを返す(成功後は0)。
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FVDATASLib;
using FVXCOMIMAGELib;

namespace FVXCOMBINFILTERLib
{
    public enum COLOR_TYPE
    {
        COLOR_WHITE,
        COLOR_BLACK
    }

    public enum DIRECTION_BIN_TYPE
    {
        DIRECTION_BIN_X,
        DIRECTION_BIN_Y
    }

    public enum BFILTER_TYPE
    {
        BFILTER_AND,
        BFILTER_OR,
        BFILTER_MAJORITY
    }

    public interface _IFvxBinFilterEvents
    {
    }

    public interface IFvxBinFilter2
    {
        int InpArea_SX { get; set; }
        int InpArea_SY { get; set; }
        int InpArea_EX { get; set; }
        int InpArea_EY { get; set; }
        COLOR_TYPE Color { get; set; }
        void GetErrReport(out int errRep);
        void SetInspectArea(object pIData);
        void GetInspectArea(object pIData);
        void Expand(object pIFvxSrcImage, object pIFvxDstImage);
        void Contrct(object pIFvxSrcImage, object pIFvxDstImage);
        void Expand4(object pIFvxSrcImage, object pIFvxDstImage);
        void Contrct4(object pIFvxSrcImage, object pIFvxDstImage);
        void ExpandDir(object pIFvxSrcImage, object pIFvxDstImage, DIRECTION_BIN_TYPE sDirection);
        void ContrctDir(object pIFvxSrcImage, object pIFvxDstImage, DIRECTION_BIN_TYPE sDirection);
        void Solodel(object pIFvxSrcImage, object pIFvxDstImage);
        void Bfilter(object pIFvxSrcImage, object pIFvxDstImage, short sX, short sY, BFILTER_TYPE sDirection);
        void Not(object pIFvxSrcImage, object pIFvxDstImage);
        void And(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage);
        void Or(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage);
        void Eor(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage);
        void ShowPropertyPage();
    }

    [Guid("53e794ee-7535-11d5-8e38-00024404787b")]
    public class FvxBinFilter : IFvxBinFilter2
    {
        // エラーコード
        public const int ERR_SIZE = 1;      // 入力画像のサイズが違う
        public const int ERR_WINDOW = 2;    // フィルタの窓の大きさが1未満

        // 4近傍(中心と上下左右)
        private static readonly Point[] s_ptCross = { new Point(0, 0), new Point(-1, 0), new Point(1, 0), new Point(0, -1), new Point(0, 1) };

        private int m_intErrCode;

        // 検査範囲(設定するまでは画像全体)
        public int InpArea_SX { get; set; }
        public int InpArea_SY { get; set; }
        public int InpArea_EX { get; set; } = int.MaxValue;
        public int InpArea_EY { get; set; } = int.MaxValue;

        // 膨張、収縮、孤立点除去、Bfilter で対象とする画素の色
        public COLOR_TYPE Color { get; set; }

        public void GetErrReport(out int errRep)
        {
            errRep = m_intErrCode;
        }

        public void SetInspectArea(object pIData)
        {
            FvRectangle rect = (FvRectangle)pIData;
            InpArea_SX = (int)Math.Round(rect.xs);
            InpArea_SY = (int)Math.Round(rect.ys);
            InpArea_EX = (int)Math.Round(rect.xe);
            InpArea_EY = (int)Math.Round(rect.ye);
        }

        public void GetInspectArea(object pIData)
        {
            FvRectangle rect = (FvRectangle)pIData;
            rect.xs = InpArea_SX;
            rect.ys = InpArea_SY;
            rect.xe = InpArea_EX;
            rect.ye = InpArea_EY;
        }

        public void Expand(object pIFvxSrcImage, object pIFvxDstImage)
        {
            Window(pIFvxSrcImage, pIFvxDstImage, Box(3, 3), (self, count, n) => count > 0);
        }

        public void Contrct(object pIFvxSrcImage, object pIFvxDstImage)
        {
            Window(pIFvxSrcImage, pIFvxDstImage, Box(3, 3), (self, count, n) => count == n);
        }

        public void Expand4(object pIFvxSrcImage, object pIFvxDstImage)
        {
            Window(pIFvxSrcImage, pIFvxDstImage, s_ptCross, (self, count, n) => count > 0);
        }

        public void Contrct4(object pIFvxSrcImage, object pIFvxDstImage)
        {
            Window(pIFvxSrcImage, pIFvxDstImage, s_ptCross, (self, count, n) => count == n);
        }

        public void ExpandDir(object pIFvxSrcImage, object pIFvxDstImage, DIRECTION_BIN_TYPE sDirection)
        {
            Window(pIFvxSrcImage, pIFvxDstImage, Line(sDirection), (self, count, n) => count > 0);
        }

        public void ContrctDir(object pIFvxSrcImage, object pIFvxDstImage, DIRECTION_BIN_TYPE sDirection)
        {
            Window(pIFvxSrcImage, pIFvxDstImage, Line(sDirection), (self, count, n) => count == n);
        }

        public void Solodel(object pIFvxSrcImage, object pIFvxDstImage)
        {
            // 8近傍に対象の画素がない対象の画素を消す
            Window(pIFvxSrcImage, pIFvxDstImage, Box(3, 3), (self, count, n) => self && (count > 1));
        }

        public void Bfilter(object pIFvxSrcImage, object pIFvxDstImage, short sX, short sY, BFILTER_TYPE sDirection)
        {
            if ((sX < 1) || (sY < 1))
            {
                throw Fail(ERR_WINDOW, "フィルタの窓の大きさが正しくありません。");
            }
            // 窓の全部(AND)、どれか(OR)、半分より多く(MAJORITY)が対象なら対象にする
            Window(pIFvxSrcImage, pIFvxDstImage, Box(sX, sY), (self, count, n) =>
                (sDirection == BFILTER_TYPE.BFILTER_AND) ? (count == n)
                : (sDirection == BFILTER_TYPE.BFILTER_OR) ? (count > 0) : (count * 2 > n));
        }

        public void Not(object pIFvxSrcImage, object pIFvxDstImage)
        {
            FvxImage src = (FvxImage)pIFvxSrcImage;
            Run(src, pIFvxDstImage, (x, y, i) => 1 - Bit(src, i));
        }

        public void And(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage)
        {
            Combine(pIFvxSrcImage1, pIFvxSrcImage2, pIFvxDstImage, (a, b) => a & b);
        }

        public void Or(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage)
        {
            Combine(pIFvxSrcImage1, pIFvxSrcImage2, pIFvxDstImage, (a, b) => a | b);
        }

        public void Eor(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage)
        {
            Combine(pIFvxSrcImage1, pIFvxSrcImage2, pIFvxDstImage, (a, b) => a ^ b);
        }

        public void ShowPropertyPage()
        {
            using (Form dialog = new Form())
            {
                dialog.Text = "2値フィルタのプロパティ";
                dialog.ClientSize = new Size(320, 240);
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Controls.Add(new PropertyGrid { SelectedObject = this, Dock = DockStyle.Fill });
                dialog.Controls.Add(btnOK);
                dialog.AcceptButton = btnOK;
                dialog.ShowDialog();
            }
        }

        // 2枚の画像の画素(0/1)ごとの演算
        private void Combine(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage, Func<int, int, int> operation)
        {
            FvxImage src1 = (FvxImage)pIFvxSrcImage1;
            FvxImage src2 = (FvxImage)pIFvxSrcImage2;
            if ((src1.ImageWidth != src2.ImageWidth) || (src1.ImageHeight != src2.ImageHeight))
            {
                throw Fail(ERR_SIZE, "入力画像のサイズが違います。");
            }
            Run(src1, pIFvxDstImage, (x, y, i) => operation(Bit(src1, i), Bit(src2, i)));
        }

        // 検査範囲の内側の画素に pixel の値を入れ、外側を0にして dst に書く
        private void Run(FvxImage src, object pIFvxDstImage, Func<int, int, int, int> pixel)
        {
            int width = src.ImageWidth;
            byte[] pixels = new byte[src.Pixels.Length];
            for (int y = Math.Max(InpArea_SY, 0); y <= Math.Min(InpArea_EY, src.ImageHeight - 1); y++)
            {
                for (int x = Math.Max(InpArea_SX, 0); x <= Math.Min(InpArea_EX, width - 1); x++)
                {
                    pixels[y * width + x] = (byte)pixel(x, y, y * width + x);
                }
            }
            FvxImage dst = (FvxImage)pIFvxDstImage;
            dst.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_GREY;
            dst.Create(width, src.ImageHeight, 1);
            dst.Pixels = pixels;
            m_intErrCode = 0;
        }

        // offsets の窓のうち対象の画素の数 count と窓の画素数 n から、rule が真なら対象にする
        private void Window(object pIFvxSrcImage, object pIFvxDstImage, Point[] offsets, Func<bool, int, int, bool> rule)
        {
            FvxImage src = (FvxImage)pIFvxSrcImage;
            int target = (Color == COLOR_TYPE.COLOR_BLACK) ? 0 : 1;
            Run(src, pIFvxDstImage, (x, y, i) =>
                rule(IsTarget(src, x, y, target), offsets.Count(p => IsTarget(src, x + p.X, y + p.Y, target)), offsets.Length)
                    ? target : 1 - target);
        }

        private static bool IsTarget(FvxImage image, int x, int y, int target)
        {
            return (x >= 0) && (y >= 0) && (x < image.ImageWidth) && (y < image.ImageHeight)
                && (Bit(image, y * image.ImageWidth + x) == target);
        }

        // 中心を含む width*height の窓
        private static Point[] Box(int width, int height)
        {
            return (from dy in Enumerable.Range(-(height - 1) / 2, height)
                    from dx in Enumerable.Range(-(width - 1) / 2, width)
                    select new Point(dx, dy)).ToArray();
        }

        // X は左右、Y は上下の近傍
        private static Point[] Line(DIRECTION_BIN_TYPE sDirection)
        {
            return (sDirection == DIRECTION_BIN_TYPE.DIRECTION_BIN_X) ? Box(3, 1) : Box(1, 3);
        }

        private static int Bit(FvxImage image, int index)
        {
            return (image.Pixels[index] != 0) ? 1 : 0;
        }

        private COMException Fail(int errCode, string message)
        {
            m_intErrCode = errCode;
            return new COMException(message, errCode);
        }
    }
}
