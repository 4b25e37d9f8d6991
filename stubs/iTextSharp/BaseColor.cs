// Stand-in for iTextSharp 5: BaseColor.BLACK and BaseColor.WHITE, which the served port
// (iTextSharp.LGPLv2.Core) names Black and White.
extern alias lgpl;

namespace iTextSharp.text
{
    public class BaseColor : lgpl::iTextSharp.text.BaseColor
    {
        public static readonly BaseColor BLACK = new BaseColor(lgpl::iTextSharp.text.BaseColor.Black);
        public static readonly BaseColor WHITE = new BaseColor(lgpl::iTextSharp.text.BaseColor.White);

        private BaseColor(lgpl::iTextSharp.text.BaseColor color)
            : base(color.R, color.G, color.B)
        {
        }
    }
}
