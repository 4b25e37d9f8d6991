using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WELRIFEN
{
    /// <summary>
    /// Page event that CreaPDF hands the writer: at the end of each page it writes "Página N"
    /// centred in the bottom margin.
    /// </summary>
    public class ITextEvents : PdfPageEventHelper
    {
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            Phrase pagina = new Phrase("Página " + writer.PageNumber, new Font(Font.FontFamily.HELVETICA, 8));
            ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_CENTER, pagina,
                (document.Left + document.Right) / 2, document.BottomMargin / 2 - 3, 0);
        }
    }
}
