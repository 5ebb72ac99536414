/*
 * Writes a text file into an A4 PDF as a single paragraph, reading it as GB2312 and drawing it
 * with a CJK-capable font named by the PDFfont app setting. The font path goes through
 * Server.MapPath, so a current HTTP request is needed. A missing text file makes it return without
 * creating a PDF.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;

namespace CostSys.Common.Utility.Funtion
{
    public class ConvertTxtToPDF
    {
        public static void TextToPDF(String txtFilePath, String pdfpath)
        {
            try
            {
                // Resolved before the text file is checked, so a missing setting or absent HTTP
                // context throws even when there is nothing to convert.
                string PdfFile = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["PDFfont"].ToString());
                if (!File.Exists(txtFilePath))
                {
                    return;
                }

                //创建一个PdfDocument
                Encoding ie = Encoding.GetEncoding("GB2312");
                StreamReader sr = new StreamReader(txtFilePath, ie);
                Document pdfDoc = new Document(PageSize.A4);
                PdfWriter.GetInstance(pdfDoc, new FileStream(pdfpath, FileMode.Create));
                pdfDoc.Open();

                //设置汉字显示字体
                iTextSharp.text.pdf.BaseFont bfChinese = BaseFont.CreateFont(@PdfFile + ",1", "Identity-H", iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
                iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bfChinese, 12, iTextSharp.text.Font.NORMAL);
                pdfDoc.Add(new Paragraph(sr.ReadToEnd(), FontChinese));

                // Closing the document flushes and closes the writer and its file stream, which
                // completes the PDF.
                pdfDoc.Close();
            }
            catch (Exception)
            {
                throw;
            }

        }

    }
}
