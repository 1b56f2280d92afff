/*
 * Runs one binary-image operation from the command line and returns an exit code: 0 on success, 1
 * when parsing, loading or the filter fails, and 2 for too few arguments. Main reads the optional
 * -p flag and the operation, then puts the filter control, the file control and three image
 * controls on a form. The work runs in the form's Shown handler. It loads the inputs, applies an
 * optional inspection area, calls Filter to write images[2] and saves it on success. It then
 * closes the form so Application.Run returns.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxFVXCOMBINFILTERLib;
using AxFVXCOMFILEACCESSLib;
using AxFVXCOMIMAGELib;
using FVXCOMBINFILTERLib;

namespace BinFilterExample
{
    // 2値フィルタのサンプル
    // AxFvxBinFilter をフォームに載せ、1bit の BMP を読んで検査範囲の中で演算し、結果を BMP に書く
    static class Program
    {
        private const string USAGE =
            "使い方: BinFilterExample [-p] 演算 入力.bmp [入力2.bmp] 出力.bmp [xs ys xe ye]\n" +
            "  演算: Not Expand Contrct Expand4 Contrct4 ExpandDir:X|Y ContrctDir:X|Y Solodel\n" +
            "        Bfilter:sX:sY:AND|OR|MAJORITY And Or Eor\n" +
            "  -p: 演算の前にプロパティページ(色と検査範囲)を開く";

        [STAThread]
        static int Main(string[] args)
        {
            // The flag is recognised only as the first argument and is then dropped, so args[0]
            // becomes the operation.
            bool blnPropertyPage = (args.Length > 0) && (args[0] == "-p");
            args = args.Skip(blnPropertyPage ? 1 : 0).ToArray();
            if (args.Length < 3)
            {
                Console.Error.WriteLine(USAGE);
                return 2;
            }
            // Bfilter:5:3:OR gives [Bfilter, 5, 3, OR] and ExpandDir:X gives [ExpandDir, X];
            // Filter reads the parts after the name.
            string[] op = args[0].Split(':');
            // Two-input operations shift later arguments by one: in And a.bmp b.bmp out.bmp, the
            // inputs are args[1] and args[2] and the output is args[3].
            int intSrcCount = new[] { "And", "Or", "Eor" }.Contains(op[0]) ? 2 : 1;

            Form form = new Form();
            AxFvxBinFilter axFvxBinFilter1 = new AxFvxBinFilter();
            AxFvxFileAccess axFvxFileAccess1 = new AxFvxFileAccess();
            // images[0] and images[1] hold the inputs and images[2] the result; images[1] stays
            // unloaded for one-input operations but is still passed to Filter.
            AxFvxImage[] images = { new AxFvxImage(), new AxFvxImage(), new AxFvxImage() };
            form.Controls.Add(axFvxBinFilter1);
            form.Controls.Add(axFvxFileAccess1);
            form.Controls.AddRange(images);

            // Starts as failure, so an exception before the filter runs leaves exit code 1.
            int intResult = 1;
            // コントロールができてから(フォームの表示後に)処理する
            form.Shown += (sender, e) =>
            {
                try
                {
                    for (int i = 0; i < intSrcCount; i++)
                    {
                        Load(axFvxFileAccess1, images[i], args[1 + i]);
                    }
                    // With And, Or or Eor and only three arguments, this index is past the end;
                    // the exception is caught below and the exit code stays 1.
                    string strDst = args[1 + intSrcCount];
                    // Everything after the output is parsed with the current culture. A count
                    // other than exactly four is ignored, while a non-number throws.
                    double[] area = args.Skip(2 + intSrcCount).Select(double.Parse).ToArray();
                    if (area.Length == 4)
                    {
                        axFvxBinFilter1.SetInspectArea(new FVDATASLib.FvRectangleClass { xs = area[0], ys = area[1], xe = area[2], ye = area[3] });
                    }
                    if (blnPropertyPage)
                    {
                        axFvxBinFilter1.ShowPropertyPage();
                    }
                    intResult = Filter(axFvxBinFilter1, op, images[0].GetOcx(), images[1].GetOcx(), images[2].GetOcx()) ? 0 : 1;
                    if (intResult == 0)
                    {
                        // The file control's path still names the last input, so it is reset to
                        // the output before saving.
                        axFvxFileAccess1.FilePath = strDst;
                        axFvxFileAccess1.SaveBitmap(images[2].GetOcx());
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
                form.Close();
            };
            Application.Run(form);
            return intResult;
        }

        private static void Load(AxFvxFileAccess axFvxFileAccess1, AxFvxImage image, string path)
        {
            int intErrCode = 0;
            axFvxFileAccess1.FilePath = path;
            try
            {
                axFvxFileAccess1.LoadBitmap(image.GetOcx());
            }
            catch (COMException)
            {
                // A COMException is replaced by one naming the path and this control's error code;
                // other exception types pass through unchanged.
                axFvxFileAccess1.GetErrReport(ref intErrCode);
                throw new ArgumentException(path + " を読めません｡ ErrCode= " + intErrCode);
            }
        }

        // 演算して GetErrReport のコードを表示する。知らない演算なら false
        private static bool Filter(AxFvxBinFilter filter, string[] op, object src, object src2, object dst)
        {
            int intErrCode;
            try
            {
                // Missing or malformed parts after the name throw exceptions that are not
                // COMException, so they skip the catch below and reach the Shown handler.
                switch (op[0])
                {
                    case "Not": filter.Not(src, dst); break;
                    case "Expand": filter.Expand(src, dst); break;
                    case "Contrct": filter.Contrct(src, dst); break;
                    case "Expand4": filter.Expand4(src, dst); break;
                    case "Contrct4": filter.Contrct4(src, dst); break;
                    case "ExpandDir": filter.ExpandDir(src, dst, Direction(op[1])); break;
                    case "ContrctDir": filter.ContrctDir(src, dst, Direction(op[1])); break;
                    case "Solodel": filter.Solodel(src, dst); break;
                    case "Bfilter":
                        // Bfilter:5:3:OR passes 5, 3 and BFILTER_OR; Enum.Parse is case-sensitive
                        // here, so a lower-case type name throws.
                        filter.Bfilter(src, dst, short.Parse(op[1]), short.Parse(op[2]),
                            (BFILTER_TYPE)Enum.Parse(typeof(BFILTER_TYPE), "BFILTER_" + op[3]));
                        break;
                    case "And": filter.And(src, src2, dst); break;
                    case "Or": filter.Or(src, src2, dst); break;
                    case "Eor": filter.Eor(src, src2, dst); break;
                    default:
                        Console.Error.WriteLine("知らない演算です: " + op[0] + "\n" + USAGE);
                        return false;
                }
            }
            catch (COMException ex)
            {
                // The exception is only printed, so the error code below is still read; success is
                // judged by that code alone.
                Console.Error.WriteLine(ex.Message);
            }
            filter.GetErrReport(out intErrCode);
            Console.WriteLine("ErrCode= " + intErrCode);
            return intErrCode == 0;
        }

        private static DIRECTION_BIN_TYPE Direction(string axis)
        {
            // X maps to DIRECTION_BIN_X; text that names no member makes Enum.Parse throw.
            return (DIRECTION_BIN_TYPE)Enum.Parse(typeof(DIRECTION_BIN_TYPE), "DIRECTION_BIN_" + axis);
        }
    }
}
