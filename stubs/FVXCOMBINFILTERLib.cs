// 代役(stand-in): FVXCOMBINFILTERLib、2値フィルタの ActiveX オブジェクトとその型。
// 結果は入力と同じサイズの 1bit 画像で、検査範囲の内側に演算結果、外側は0になる。
// 失敗すると COMException を投げ、GetErrReport がその種類のコードを返す(成功後は0)。
using System;
using System.Runtime.InteropServices;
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

        private int m_intErrCode;

        // 検査範囲(設定するまでは画像全体)
        public int InpArea_SX { get; set; }
        public int InpArea_SY { get; set; }
        public int InpArea_EX { get; set; } = int.MaxValue;
        public int InpArea_EY { get; set; } = int.MaxValue;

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
            throw new NotImplementedException();
        }

        public void Expand(object pIFvxSrcImage, object pIFvxDstImage)
        {
            throw new NotImplementedException();
        }

        public void Contrct(object pIFvxSrcImage, object pIFvxDstImage)
        {
            throw new NotImplementedException();
        }

        public void Expand4(object pIFvxSrcImage, object pIFvxDstImage)
        {
            throw new NotImplementedException();
        }

        public void Contrct4(object pIFvxSrcImage, object pIFvxDstImage)
        {
            throw new NotImplementedException();
        }

        public void ExpandDir(object pIFvxSrcImage, object pIFvxDstImage, DIRECTION_BIN_TYPE sDirection)
        {
            throw new NotImplementedException();
        }

        public void ContrctDir(object pIFvxSrcImage, object pIFvxDstImage, DIRECTION_BIN_TYPE sDirection)
        {
            throw new NotImplementedException();
        }

        public void Solodel(object pIFvxSrcImage, object pIFvxDstImage)
        {
            throw new NotImplementedException();
        }

        public void Bfilter(object pIFvxSrcImage, object pIFvxDstImage, short sX, short sY, BFILTER_TYPE sDirection)
        {
            throw new NotImplementedException();
        }

        public void Not(object pIFvxSrcImage, object pIFvxDstImage)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        // 2枚の画像の画素(0/1)ごとの演算
        private void Combine(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage, Func<int, int, int> operation)
        {
            FvxImage src1 = (FvxImage)pIFvxSrcImage1;
            FvxImage src2 = (FvxImage)pIFvxSrcImage2;
            if ((src1.ImageWidth != src2.ImageWidth) || (src1.ImageHeight != src2.ImageHeight))
            {
                m_intErrCode = ERR_SIZE;
                throw new COMException("入力画像のサイズが違います。", ERR_SIZE);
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

        private static int Bit(FvxImage image, int index)
        {
            return (image.Pixels[index] != 0) ? 1 : 0;
        }
    }
}
