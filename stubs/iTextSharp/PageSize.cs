// Stand-in for iTextSharp 5: PageSize.LETTER, which the served port (iTextSharp.LGPLv2.Core)
// names Letter. The port's PageSize is static, so this one hands its rectangle on.
extern alias lgpl;

namespace iTextSharp.text
{
    public static class PageSize
    {
        public static readonly Rectangle LETTER = lgpl::iTextSharp.text.PageSize.Letter;
    }
}
