/*
 * Stands in for a user in UI tests. A 20 ms timer looks for the newest visible modal form that has
 * not been answered yet and hands it the next queued answer. Static helpers build those answers:
 * pressing buttons, typing file names, and reading message text from a private field. Other
 * helpers find controls by name, read private fields and write temporary BMP files. Start answers
 * the agreement and camera-setup dialogs while the main form is shown. Dispose fails the test if a
 * dialog got no answer or an answer went unused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FVXCOMIMAGELib;
using Xunit;

namespace BinCalc.Tests
{
    // 利用者の操作の代わり: モーダルダイアログに順に答え、フォームの部品を名前で引く
    sealed class Ui : IDisposable
    {
        private readonly Queue<Action<Form>> m_queAnswers;
        /// <summary>
        /// Each dialog is answered once. Without this set, a dialog still showing while its answer
        /// runs would be picked again on a later tick and would take another answer.
        /// </summary>
        private readonly HashSet<Form> m_setAnswered = new HashSet<Form>();
        private readonly Timer m_timer = new Timer { Interval = 20 };
        /// <summary>
        /// Title and text of a dialog that opened after all answers were used. Tick sets it and
        /// Dispose checks it.
        /// </summary>
        private string m_strUnexpected;

        // 次に開くダイアログから順に answers で答える
        public Ui(params Action<Form>[] answers)
        {
            m_queAnswers = new Queue<Action<Form>>(answers);
            m_timer.Tick += Tick;
            m_timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // Takes the last match in OpenForms, so a dialog opened on top of another is answered
            // before the one beneath it.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !m_setAnswered.Contains(f));
            if (dialog == null)
            {
                return;
            }
            m_setAnswered.Add(dialog);
            if (m_queAnswers.Count == 0)
            {
                m_strUnexpected = dialog.Text + " " + MessageText(dialog);
                // Closing the unexpected dialog keeps the test from hanging on it.
                dialog.DialogResult = DialogResult.Cancel;
                return;
            }
            // タイマーの外で答える(答えが開くダイアログにも答えられるように)
            Action<Form> answer = m_queAnswers.Dequeue();
            dialog.BeginInvoke((Action)(() => answer(dialog)));
        }

        // 答えなかったダイアログや、開かなかったダイアログがあれば失敗
        public void Dispose()
        {
            m_timer.Dispose();
            Assert.Null(m_strUnexpected);
            // Answers left over mean an expected dialog never opened.
            Assert.Empty(m_queAnswers);
        }

        public static Action<Form> Press(string button)
        {
            return f => Find<Button>(f, button).PerformClick();
        }

        // 使用許諾に同意し、カメラの設定ファイルを選ぶ(null はカメラを使用しない)
        public static frmMain Start(string videoConfFile, params Action<Form>[] more)
        {
            frmMain form = new frmMain();
            Action<Form> conf = f =>
            {
                // The camera is turned off exactly when no file is given, and the path box then
                // receives null.
                Find<CheckBox>(f, "chkNotUseCamera").Checked = (videoConfFile == null);
                Find<TextBox>(f, "txtVideoConfFilePath").Text = videoConfFile;
                Press("btnOK")(f);
            };
            // The answers go to the agreement dialog, then the camera-setup dialog, then the more
            // answers. Dispose runs as soon as Show returns, so every answer must be used while
            // Show runs.
            using (new Ui(new[] { Press("btnAgree"), conf }.Concat(more).ToArray()))
            {
                form.Show();
            }
            return form;
        }

        // ファイルダイアログにファイル名を入れて開く/保存する(null は取り消す)
        public static Action<Form> FileName(string path)
        {
            return f =>
            {
                // 利用者のように、フォルダの表示(縮小画像づくり)が終わるのを待つ
                for (int i = 0; i < 10; i++)
                {
                    // Ten 20 ms pauses, about 200 ms in all, with messages handled between them.
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                if (path == null)
                {
                    ((Button)f.CancelButton).PerformClick();
                    return;
                }
                // The path is typed into whichever control has focus.
                f.ActiveControl.Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        // メッセージボックスの文を受け取って閉じる
        public static Action<Form> Message(Action<string> check)
        {
            return f =>
            {
                check(MessageText(f));
                // Setting DialogResult closes the modal form.
                f.DialogResult = DialogResult.OK;
            };
        }

        private static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // Yields null when the form's type has no such field, so only the title is recorded
            // for other dialogs.
            return (text == null) ? null : (string)text.GetValue(f);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws if there are zero or several matches.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            // Looks only at instance non-public fields; a name that is not found makes GetValue
            // throw.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // フォームの画像メモリコントロールが持つ画像
        public static FvxImage Image(frmMain form, string name)
        {
            return (FvxImage)Field<AxFVXCOMIMAGELib.AxFvxImage>(form, name).GetOcx();
        }

        // ファイルごとに新しいフォルダ
        public static string TempFile(string name)
        {
            // Each call gets a new random folder, so repeated calls with "image.bmp" do not
            // overwrite each other.
            return Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, name);
        }

        public static byte[] Pixels(int width, int height, Func<int, int, int> pixel)
        {
            // Row-major with one byte per pixel: index i maps to x = i % width and y = i / width,
            // so with width 3, i = 4 gives (1, 1). Values are cut to a byte, so 300 becomes 44.
            return Enumerable.Range(0, width * height).Select(i => (byte)pixel(i % width, i / width)).ToArray();
        }

        // pixel(x, y) の画素を持つ BMP ファイルを作る
        public static string Bmp(int width, int height, int bitPerPixel, Func<int, int, int> pixel)
        {
            FvxImage image = new FvxImage();
            image.Create(width, height, bitPerPixel);
            image.Pixels = Pixels(width, height, pixel);
            string path = TempFile("image.bmp");
            new AxFVXCOMFILEACCESSLib.AxFvxFileAccess { FilePath = path }.SaveBitmap(image);
            return path;
        }
    }
}
