// 代役(stand-in): AxFVXCOMROILib、処理範囲(ROI)指定コントロール。
// MakeROIDialog は画像と xs, ys, xe, ye の4つの数値欄を持つモーダルダイアログを開く。
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FVDATASLib;
using FVXCOMIMAGELib;

namespace AxFVXCOMROILib
{
    public class AxFvxROI : AxHost
    {
        // 指定された矩形 xs, ys, xe, ye(入力されたままの順)
        private double[] m_dblRect = new double[4];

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
            m_dblRect = new[] { rect.xs, rect.ys, rect.xe, rect.ye };
        }

        public virtual void GetRectangle(object pIData)
        {
            FvRectangle rect = (FvRectangle)pIData;
            rect.xs = m_dblRect[0];
            rect.ys = m_dblRect[1];
            rect.xe = m_dblRect[2];
            rect.ye = m_dblRect[3];
        }

        // OK で result=1、キャンセルで0
        public virtual void MakeROIDialog(object pIFvxImage, ref int result)
        {
            FvxImage image = (FvxImage)pIFvxImage;
            if (m_dblRect[0] == -1)
            {
                m_dblRect = new double[] { 0, 0, image.ImageWidth - 1, image.ImageHeight - 1 };
            }
            string[] names = { "xs", "ys", "xe", "ye" };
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
                    numbers[i].Value = (decimal)m_dblRect[i];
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
                m_dblRect = numbers.Select(n => (double)n.Value).ToArray();
            }
            m_intCheckRectangle = (Inside(m_dblRect[0], image.ImageWidth) && Inside(m_dblRect[2], image.ImageWidth)
                && Inside(m_dblRect[1], image.ImageHeight) && Inside(m_dblRect[3], image.ImageHeight)) ? 1 : 0;
        }

        private static bool Inside(double value, int size)
        {
            return (value >= 0) && (value <= size - 1);
        }
    }
}
