// 代役(stand-in): FVDATASLib、コントロールどうしで受け渡すデータオブジェクト。
// BinCalc が使う矩形だけを持つ。
namespace FVDATASLib
{
    public interface FvRectangle
    {
        double xs { get; set; }
        double ys { get; set; }
        double xe { get; set; }
        double ye { get; set; }
    }

    public class FvRectangleClass : FvRectangle
    {
        public double xs { get; set; }
        public double ys { get; set; }
        public double xe { get; set; }
        public double ye { get; set; }
    }
}
