/*
 * Builds small HTML fragments for display. Each helper wraps text in a font tag whose color comes
 * from a Color and whose size comes from a Font, optionally as a link, and adds bold tags when the
 * font is bold. The overloads only fill in defaults (black, LanneViaComm.DefaultFont, no link) and
 * pass everything to MakeHtmlString.
 */
using System.Drawing;

namespace LanneVia
{
    public static class SELRALINHtml
    {
        /// <summary>
        /// 기본 LanneViaComm.DefaultFont, Color.Black 으로 HTML 연속문자를 조합해 줍니다.
        /// </summary>
        public static string MakeHtmlNormalString(string strText)
        {
            return MakeHtmlString(strText, Color.Black, LanneViaComm.DefaultFont, "");
        }
        public static string MakeHtmlNormalString(string strText,Color c)
        {
            return MakeHtmlString(strText, c, LanneViaComm.DefaultFont, "");
        }
        public static string MakeHtmlNormalString(string strText,Color c,Font _f)
        {
            return MakeHtmlString(strText, c, _f, "");
        }
        public static string MakeHtmlString(string strText, Color c, Font _f, string _url)
        {
            // The color is written as two hex digits each for red, green and blue, and the size is
            // the point size divided by four as a float. A 9 pt red font gives #FF0000 and size
            // "2.25", with the number formatted by the current culture.
            string fString = " <Font Color=#"+c.R.ToString("X2")+c.G.ToString("X2")+c.B.ToString("X2") + "  size=\"" + (_f.Size / 4).ToString() + "\">" ;
            if (string.IsNullOrEmpty(_url) == false)
            {
                fString += "<a href=\"" + _url + "\">" + strText + "</a>";
            }
            else
            {
                fString += strText;
            }
            fString += "</font>";
            // The bold check wraps the whole font tag, so a bold link comes out as b, then font,
            // then a.
            if (_f.Bold)
            {
                fString = "<b>" + fString + "</b>";
            }
            return fString;
        }
        /// <summary>
        /// The text is also used as the link target.
        /// </summary>
        public static string MakeHtmlURLString(string strText)
        {
            return MakeHtmlString(strText, Color.Black, LanneViaComm.DefaultFont, strText);

        }
        public static string MakeHtmlURLString(string strText,Color c,Font _f)
        {
            return MakeHtmlString(strText, c, _f, strText);

        }
        public static string MakeHtmlURLString(string strText, string _url,Color c, Font _f)
        {
            return MakeHtmlString(strText, c, _f, _url);
        }
    }
}
