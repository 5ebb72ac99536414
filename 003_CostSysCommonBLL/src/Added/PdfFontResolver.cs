using PdfSharp.Fonts;
using System.IO;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// PdfSharp 字体解析: 所有字体(如"华文宋体")都取文泉驿微米黑 (Debian 包 fonts-wqy-microhei), 含中文字形
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        private const string FontFile = "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("wqy-microhei", isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(FontFile);
        }
    }
}
