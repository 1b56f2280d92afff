// 代役(stand-in): AxFVXCOMIMAGELib、画像メモリコントロールのラッパー。
// GetOcx() が他のコントロールに渡す FVXCOMIMAGELib.FvxImage を返す。
using System.Windows.Forms;

namespace AxFVXCOMIMAGELib
{
    public class AxFvxImage : AxHost
    {
        private FVXCOMIMAGELib.FvxImage ocx;

        public AxFvxImage() :
                base("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c01")
        {
        }

        public virtual FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE ImageType
        {
            get { return ocx.ImageType; }
            set { ocx.ImageType = value; }
        }

        public virtual int ImageWidth
        {
            get { return ocx.ImageWidth; }
            set { ocx.ImageWidth = value; }
        }

        public virtual int ImageHeight
        {
            get { return ocx.ImageHeight; }
            set { ocx.ImageHeight = value; }
        }

        public virtual int BitPerPixel
        {
            get { return ocx.BitPerPixel; }
            set { ocx.BitPerPixel = value; }
        }

        public virtual void ClearImage()
        {
            ocx.ClearImage();
        }

        public virtual void CopyTo(object pIFvxDstImage)
        {
            ocx.CopyTo(pIFvxDstImage);
        }

        protected override void AttachInterfaces()
        {
            ocx = (FVXCOMIMAGELib.FvxImage)GetOcx();
        }
    }
}
