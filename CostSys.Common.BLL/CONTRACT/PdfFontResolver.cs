using PdfSharp.Fonts;
using System.IO;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// PdfSharp 字体解析: 所有字体(如"华文宋体")都取文鼎简宋 AR PL SungtiL GB (Debian 包 fonts-arphic-gbsn00lp, 含中文与西文字形;
    /// PdfSharp 不支持 .ttc 字体集, 故用单个 .ttf)
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        private const string FontFile = "/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("gbsn00lp", isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(FontFile);
        }
    }
}
