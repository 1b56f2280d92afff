// 代役(stand-in): FVXCOMIMAGELib、画像メモリオブジェクト。
// 1bit(2値、画素 0/1)と 8bit(グレー、0～255)の画像を持つ。新しい画像は空(0×0)。
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FVXCOMIMAGELib
{
    public enum FVXIMAGE_IMAGE_TYPE
    {
        FVXIMAGE_TYPE_GREY
    }

    [Guid("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c01")]
    public class FvxImage
    {
        private int m_intWidth;
        private int m_intHeight;
        private int m_intBitPerPixel = 8;

        // 画素(1画素1バイト、左上から行順)
        public byte[] Pixels = new byte[0];

        public FVXIMAGE_IMAGE_TYPE ImageType { get; set; }

        // サイズ、bit数を設定すると画素を作り直す
        public int ImageWidth
        {
            get { return m_intWidth; }
            set { Create(value, m_intHeight, m_intBitPerPixel); }
        }

        public int ImageHeight
        {
            get { return m_intHeight; }
            set { Create(m_intWidth, value, m_intBitPerPixel); }
        }

        public int BitPerPixel
        {
            get { return m_intBitPerPixel; }
            set { Create(m_intWidth, m_intHeight, value); }
        }

        public void Create(int width, int height, int bitPerPixel)
        {
            m_intWidth = width;
            m_intHeight = height;
            m_intBitPerPixel = bitPerPixel;
            Pixels = new byte[width * height];
        }

        // 全画素を0にする(サイズはそのまま)
        public void ClearImage()
        {
            Array.Clear(Pixels, 0, Pixels.Length);
        }

        // 形式と画素を複写する
        public void CopyTo(object pIFvxDstImage)
        {
            FvxImage dst = (FvxImage)pIFvxDstImage;
            dst.ImageType = ImageType;
            dst.Create(m_intWidth, m_intHeight, m_intBitPerPixel);
            Pixels.CopyTo(dst.Pixels, 0);
        }

        // 表示用(2値は0を黒、1を白)
        public Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(Math.Max(m_intWidth, 1), Math.Max(m_intHeight, 1), PixelFormat.Format32bppArgb);
            int[] argb = new int[bmp.Width * bmp.Height];
            for (int i = 0; i < Pixels.Length; i++)
            {
                int grey = (m_intBitPerPixel == 1) ? Pixels[i] * 255 : Pixels[i];
                argb[i] = unchecked((int)0xff000000) | (grey << 16) | (grey << 8) | grey;
            }
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            Marshal.Copy(argb, 0, data.Scan0, argb.Length);
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
