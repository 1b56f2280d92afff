// 代役(stand-in): AxFVXCOMROILib、処理範囲(ROI)指定コントロール。
// MakeROIDialog は画像と xs, ys, xe, ye の4つの数値欄を持つモーダルダイアログを開く。
using System;
using System.Drawing;
using System.Windows.Forms;
using FVDATASLib;
using FVXCOMIMAGELib;

namespace AxFVXCOMROILib
{
    public class AxFvxROI : AxHost
    {
        // 指定された矩形(入力されたままの順)
        private readonly FvRectangle m_Rect = new FvRectangleClass();

        private int m_intCheckRectangle;

        public AxFvxROI() :
                base("7a3c5e10-2b4d-4f61-9c8e-0d1f2a3b4c05")
        {
        }

        public virtual bool UsePoint { get; set; }

        // 矩形が画像内にあれば1、なければ0
        public virtual int CheckRectangle
        {
            get { return m_intCheckRectangle; }
        }

        // 最初に表示する矩形(-1は画像全体)
        public virtual void SetRectangle(object pIData)
        {
            FvRectangle rect = (FvRectangle)pIData;
            m_Rect.xs = rect.xs;
            m_Rect.ys = rect.ys;
            m_Rect.xe = rect.xe;
            m_Rect.ye = rect.ye;
        }

        public virtual void GetRectangle(object pIData)
        {
            FvRectangle rect = (FvRectangle)pIData;
            rect.xs = m_Rect.xs;
            rect.ys = m_Rect.ys;
            rect.xe = m_Rect.xe;
            rect.ye = m_Rect.ye;
        }

        // OK で result=1、キャンセルで0
        public virtual void MakeROIDialog(object pIFvxImage, ref int result)
        {
            FvxImage image = (FvxImage)pIFvxImage;
            if (m_Rect.xs == -1)
            {
                m_Rect.xs = 0;
                m_Rect.ys = 0;
                m_Rect.xe = image.ImageWidth - 1;
                m_Rect.ye = image.ImageHeight - 1;
            }
            string[] names = { "xs", "ys", "xe", "ye" };
            double[] values = { m_Rect.xs, m_Rect.ys, m_Rect.xe, m_Rect.ye };
            NumericUpDown[] numbers = new NumericUpDown[4];

            using (Form dialog = new Form())
            {
                dialog.Text = "処理範囲設定";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.ClientSize = new Size(Math.Max(image.ImageWidth, 300) + 20, image.ImageHeight + 80);
                dialog.Controls.Add(new PictureBox { Image = image.ToBitmap(), Location = new Point(10, 10), Size = new Size(image.ImageWidth, image.ImageHeight) });
                for (int i = 0; i < 4; i++)
                {
                    int top = image.ImageHeight + 20;
                    dialog.Controls.Add(new Label { Text = names[i], Location = new Point(10 + i * 75, top + 3), AutoSize = true });
                    numbers[i] = new NumericUpDown { Name = names[i], Minimum = -99999, Maximum = 99999, DecimalPlaces = UsePoint ? 1 : 0, Location = new Point(30 + i * 75, top), Width = 50 };
                    numbers[i].Value = (decimal)values[i];
                    dialog.Controls.Add(numbers[i]);
                }
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(10, image.ImageHeight + 50) };
                Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(95, image.ImageHeight + 50) };
                dialog.Controls.Add(btnOK);
                dialog.Controls.Add(btnCancel);
                dialog.AcceptButton = btnOK;
                dialog.CancelButton = btnCancel;

                result = (dialog.ShowDialog() == DialogResult.OK) ? 1 : 0;
            }
            if (result == 1)
            {
                m_Rect.xs = (double)numbers[0].Value;
                m_Rect.ys = (double)numbers[1].Value;
                m_Rect.xe = (double)numbers[2].Value;
                m_Rect.ye = (double)numbers[3].Value;
            }
            m_intCheckRectangle = (Inside(m_Rect.xs, image.ImageWidth) && Inside(m_Rect.xe, image.ImageWidth)
                && Inside(m_Rect.ys, image.ImageHeight) && Inside(m_Rect.ye, image.ImageHeight)) ? 1 : 0;
        }

        private static bool Inside(double value, int size)
        {
            return (value >= 0) && (value <= size - 1);
        }
    }
}
