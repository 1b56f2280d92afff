// 代役(stand-in): AxFVXCOMDISPLAYEXLib、画像表示コントロール(描画エンジンは作り直さない)。
// 画像を呼ばれた時の姿で左上から等倍に描き、その上にレイヤーごとの矩形の枠を重ねる。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AxFVXCOMDISPLAYEXLib
{
    public class AxFvxDisplayEx : AxHost
    {
        private Bitmap m_bmpImage;

        // 重ね描きの枠(レイヤー、色、矩形)
        private readonly List<Tuple<int, Pen, RectangleF>> m_lstOverlays = new List<Tuple<int, Pen, RectangleF>>();

        public AxFvxDisplayEx() :
                base("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c04")
        {
        }

        public virtual Color PenColor { get; set; }

        public virtual void CreateDisplay()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
        }

        public virtual void DrawImage(object pIFvxImage)
        {
            m_bmpImage = ((FVXCOMIMAGELib.FvxImage)pIFvxImage).ToBitmap();
            Invalidate();
        }

        public virtual void DrawData(int layer, object pIData)
        {
            FVDATASLib.FvRectangle rect = (FVDATASLib.FvRectangle)pIData;
            m_lstOverlays.Add(Tuple.Create(layer, new Pen(PenColor),
                RectangleF.FromLTRB((float)rect.xs, (float)rect.ys, (float)rect.xe, (float)rect.ye)));
            Invalidate();
        }

        // -1 は全レイヤー
        public virtual void ClearOverlay(int layer)
        {
            m_lstOverlays.RemoveAll(o => (layer == -1) || (o.Item1 == layer));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_bmpImage != null)
            {
                e.Graphics.DrawImageUnscaled(m_bmpImage, 0, 0);
            }
            foreach (Tuple<int, Pen, RectangleF> o in m_lstOverlays)
            {
                e.Graphics.DrawRectangle(o.Item2, o.Item3.X, o.Item3.Y, o.Item3.Width, o.Item3.Height);
            }
        }
    }
}
