// 代役(stand-in): AxFVXCOMCHANGEIMAGELib、画像変換コントロール。固定閾値の2値化だけを持つ。
using System.Windows.Forms;
using FVXCOMIMAGELib;

namespace AxFVXCOMCHANGEIMAGELib
{
    public class AxFvxChangeImage : AxHost
    {
        public AxFvxChangeImage() :
                base("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c03")
        {
        }

        // dst を src と同じサイズの 1bit 画像にし、src の画素が level 以上のところを1にする
        public virtual void FixedLevel(object pIFvxSrcImage, object pIFvxDstImage, int level)
        {
            FvxImage src = (FvxImage)pIFvxSrcImage;
            FvxImage dst = (FvxImage)pIFvxDstImage;
            byte[] pixels = new byte[src.Pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = (byte)((src.Pixels[i] >= level) ? 1 : 0);
            }
            dst.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_GREY;
            dst.Create(src.ImageWidth, src.ImageHeight, 1);
            dst.Pixels = pixels;
        }
    }
}
