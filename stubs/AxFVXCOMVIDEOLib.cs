// 代役(stand-in): AxFVXCOMVIDEOLib、カメラの取込コントロール(カメラ機器は作り直さない)。
// 設定ファイルがあればデバイスを開いたことにし、取込では計算したテスト画像(1回ごとに
// 1段ずつ動く横方向のグレーの傾斜)を作る。
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FVXCOMIMAGELib;

namespace AxFVXCOMVIDEOLib
{
    public class AxFvxVideo : AxHost
    {
        // エラーコード
        public const int ERR_CONF_FILE = 1;     // 設定ファイルがない
        public const int ERR_NOT_OPENED = 2;    // デバイスが開いていない

        private int m_intErrCode;
        private int m_intFrame;
        private bool m_blnOpened;

        public AxFvxVideo() :
                base("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c06")
        {
        }

        public virtual string VideoConfFile { get; set; }

        public virtual void GetErrReport(ref int errRep)
        {
            errRep = m_intErrCode;
        }

        public virtual void OpenDevice()
        {
            if (!File.Exists(VideoConfFile))
            {
                throw Fail(ERR_CONF_FILE, "ビデオ設定ファイルがありません。");
            }
            m_blnOpened = true;
            m_intErrCode = 0;
        }

        public virtual void CloseDevice()
        {
            m_blnOpened = false;
            m_intErrCode = 0;
        }

        // 取込サイズ 512*480 8bit グレーにする
        public virtual void ChangeImageSize(object pIFvxImage)
        {
            FvxImage image = (FvxImage)pIFvxImage;
            image.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_GREY;
            image.Create(512, 480, 8);
            m_intErrCode = 0;
        }

        public virtual void GrabSync(object pIFvxImage)
        {
            if (!m_blnOpened)
            {
                throw Fail(ERR_NOT_OPENED, "ビデオデバイスが開いていません。");
            }
            FvxImage image = (FvxImage)pIFvxImage;
            m_intFrame++;
            for (int i = 0; i < image.Pixels.Length; i++)
            {
                image.Pixels[i] = (byte)((i % image.ImageWidth) * 256 / image.ImageWidth + m_intFrame * 8);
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
