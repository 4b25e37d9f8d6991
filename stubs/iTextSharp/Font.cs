// Stand-in for iTextSharp 5: Font.FontFamily and Font(FontFamily, float, int), which the served
// port (iTextSharp.LGPLv2.Core, iTextSharp 4.1.6) lacks. The port's Font does the work.
extern alias lgpl;

namespace iTextSharp.text
{
    public class Font : lgpl::iTextSharp.text.Font
    {
        public enum FontFamily
        {
            HELVETICA = lgpl::iTextSharp.text.Font.HELVETICA
        }

        public Font(FontFamily family, float size, int style = NORMAL)
            : base((int)family, size, style)
        {
        }
    }
}
