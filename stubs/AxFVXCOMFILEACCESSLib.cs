// 代役(stand-in): AxFVXCOMFILEACCESSLib、画像ファイルの読み書きコントロール。
// 無圧縮の 1bit / 8bit BMP だけを読み書きする(独自の小さな読み書き)。
// 失敗すると COMException を投げ、GetErrReport がその種類のコードを返す(成功後は0)。
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FVXCOMIMAGELib;

namespace AxFVXCOMFILEACCESSLib
{
    public class AxFvxFileAccess : AxHost
    {
        // エラーコード
        public const int ERR_READ = 1;      // ファイルを読めない
        public const int ERR_FORMAT = 2;    // 無圧縮の 1bit / 8bit BMP ではない
        public const int ERR_EMPTY = 3;     // 空の画像は保存しない
        public const int ERR_WRITE = 4;     // ファイルを書けない

        private int m_intErrCode;

        public AxFvxFileAccess() :
                base("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c02")
        {
        }

        public virtual string FilePath { get; set; }

        public virtual void GetErrReport(ref int errRep)
        {
            errRep = m_intErrCode;
        }

        public virtual void LoadBitmap(object pIFvxImage)
        {
            byte[] file;
            try
            {
                file = File.ReadAllBytes(FilePath);
            }
            catch (Exception ex)
            {
                throw Fail(ERR_READ, ex.Message);
            }
            if ((file.Length < 54) || (file[0] != 'B') || (file[1] != 'M'))
            {
                throw Fail(ERR_FORMAT, "BMP ファイルではありません。");
            }
            int offset = BitConverter.ToInt32(file, 10);
            int headerSize = BitConverter.ToInt32(file, 14);
            int width = BitConverter.ToInt32(file, 18);
            int height = BitConverter.ToInt32(file, 22);
            int bitPerPixel = BitConverter.ToUInt16(file, 28);
            int colors = BitConverter.ToInt32(file, 46);
            int stride = ((width * bitPerPixel + 31) / 32) * 4;
            if (((bitPerPixel != 1) && (bitPerPixel != 8)) || (BitConverter.ToInt32(file, 30) != 0)
                || (width <= 0) || (height == 0) || (offset + stride * Math.Abs(height) > file.Length))
            {
                throw Fail(ERR_FORMAT, "無圧縮の 1/8bit BMP ではありません。");
            }
            if (colors == 0)
            {
                colors = 1 << bitPerPixel;
            }
            // パレットの色をグレーにする
            byte[] grey = new byte[256];
            for (int i = 0; (i < colors) && (i < 256) && (14 + headerSize + i * 4 + 2 < file.Length); i++)
            {
                int p = 14 + headerSize + i * 4;
                grey[i] = (byte)((file[p] * 114 + file[p + 1] * 587 + file[p + 2] * 299) / 1000);
            }

            FvxImage image = (FvxImage)pIFvxImage;
            image.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_GREY;
            image.Create(width, Math.Abs(height), bitPerPixel);
            for (int y = 0; y < image.ImageHeight; y++)
            {
                // 高さが正のときは下の行から並ぶ
                int row = offset + stride * ((height > 0) ? (image.ImageHeight - 1 - y) : y);
                for (int x = 0; x < width; x++)
                {
                    int index = (bitPerPixel == 1) ? ((file[row + x / 8] >> (7 - x % 8)) & 1) : file[row + x];
                    // 2値はパレットが白の画素を1にする
                    image.Pixels[y * width + x] = (bitPerPixel == 1) ? (byte)((grey[index] == 255) ? 1 : 0) : grey[index];
                }
            }
            m_intErrCode = 0;
        }

        public virtual void SaveBitmap(object pIFvxImage)
        {
            FvxImage image = (FvxImage)pIFvxImage;
            if (image.Pixels.Length == 0)
            {
                throw Fail(ERR_EMPTY, "画像が空です。");
            }
            int width = image.ImageWidth;
            int bitPerPixel = image.BitPerPixel;
            int colors = 1 << bitPerPixel;
            int stride = ((width * bitPerPixel + 31) / 32) * 4;
            int offset = 54 + colors * 4;
            byte[] file = new byte[offset + stride * image.ImageHeight];
            file[0] = (byte)'B';
            file[1] = (byte)'M';
            BitConverter.GetBytes(file.Length).CopyTo(file, 2);
            BitConverter.GetBytes(offset).CopyTo(file, 10);
            BitConverter.GetBytes(40).CopyTo(file, 14);
            BitConverter.GetBytes(width).CopyTo(file, 18);
            BitConverter.GetBytes(image.ImageHeight).CopyTo(file, 22);
            BitConverter.GetBytes((short)1).CopyTo(file, 26);
            BitConverter.GetBytes((short)bitPerPixel).CopyTo(file, 28);
            BitConverter.GetBytes(colors).CopyTo(file, 46);
            // グレーのパレット(2値は黒、白)
            for (int i = 0; i < colors; i++)
            {
                byte grey = (byte)(i * 255 / (colors - 1));
                file[54 + i * 4] = file[55 + i * 4] = file[56 + i * 4] = grey;
            }
            for (int y = 0; y < image.ImageHeight; y++)
            {
                int row = offset + stride * (image.ImageHeight - 1 - y);
                for (int x = 0; x < width; x++)
                {
                    byte pixel = image.Pixels[y * width + x];
                    if (bitPerPixel == 1)
                    {
                        file[row + x / 8] |= (byte)((pixel & 1) << (7 - x % 8));
                    }
                    else
                    {
                        file[row + x] = pixel;
                    }
                }
            }
            try
            {
                File.WriteAllBytes(FilePath, file);
            }
            catch (Exception ex)
            {
                throw Fail(ERR_WRITE, ex.Message);
            }
            m_intErrCode = 0;
        }

        private COMException Fail(int errCode, string message)
        {
            m_intErrCode = errCode;
            return new COMException(message, errCode);
        }
    }
}
