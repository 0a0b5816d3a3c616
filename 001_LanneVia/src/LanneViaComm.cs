/*
 * Maps a program flag, given as an enum value or as its member name, to a display color and font.
 * The string overload of GetTextColor scans every ProgramFlag value and passes the first name
 * match to the enum overload. That overload sorts flags into red, green and blue groups and gives
 * black to the rest. The font members build a new font of one face on every call.
 */
using System;
using System.Drawing;

namespace LanneVia
{
    public static class LanneViaComm
    {
        public static System.Drawing.Color GetTextColor(String sFlag)
        {
            // Null or empty text returns black at once, without scanning the enum.
            if (sFlag == null || String.IsNullOrEmpty(sFlag) == true)
                return Color.Black;
            else
            {
                // Matching is by exact, case-sensitive member name. For example, "광고" equals the
                // name of ProgramFlag.광고 and gives red, while text that names no member leaves the
                // loop and gets black.
                foreach (CalroDex.ProgramFlag en in Enum.GetValues(typeof(CalroDex.ProgramFlag)))
                {
                    if(en.ToString() == sFlag)
                        return GetTextColor(en);
                }

                return Color.Black;
            }
        }

        public static System.Drawing.Color GetTextColor(CalroDex.ProgramFlag sFlag)
        {
            // Three fixed lists decide the color: the first gives red, the second green and the
            // third blue. Any value in none of them falls through to black.
            if (sFlag == CalroDex.ProgramFlag.광고
                || sFlag == CalroDex.ProgramFlag.바이러스
                || sFlag == CalroDex.ProgramFlag.제거
                || sFlag == CalroDex.ProgramFlag.검색도우미
                || sFlag == CalroDex.ProgramFlag.스파이웨어
                || sFlag == CalroDex.ProgramFlag.애드웨어
                || sFlag == CalroDex.ProgramFlag.적립금
                || sFlag == CalroDex.ProgramFlag.쇼핑
                || sFlag == CalroDex.ProgramFlag.스폰서
                || sFlag == CalroDex.ProgramFlag.유료
                || sFlag == CalroDex.ProgramFlag.주의
                || sFlag == CalroDex.ProgramFlag.그리드
                || sFlag == CalroDex.ProgramFlag.툴바
                || sFlag == CalroDex.ProgramFlag.삭제
                )
                return Color.Red;

            else if (sFlag == CalroDex.ProgramFlag.백신
                || sFlag == CalroDex.ProgramFlag.필수
                || sFlag == CalroDex.ProgramFlag.드라이버
                || sFlag == CalroDex.ProgramFlag.추천
                || sFlag == CalroDex.ProgramFlag.업데이트
                || sFlag == CalroDex.ProgramFlag.웹보안
                )
                return Color.Green;

            else if (sFlag == CalroDex.ProgramFlag.개발툴
                || sFlag == CalroDex.ProgramFlag.선택
                || sFlag == CalroDex.ProgramFlag.게임
                || sFlag == CalroDex.ProgramFlag.동영상
                || sFlag == CalroDex.ProgramFlag.지정
                )
                return Color.Blue;

            else
                return Color.Black;
        }

        /// <summary>
        /// Each read builds a new Font, so two reads never share an instance and each holder owns
        /// its own IDisposable.
        /// </summary>
        public static System.Drawing.Font DefaultFont
        {
            get
            {
                return new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            }
        }

        public static System.Drawing.Font DefaultBoldFont
        {
            get
            {
                return new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            }
        }

        /// <summary>
        /// Names in the case list get a 16-point font of the default face, and any other text, null
        /// included, gets DefaultFont. This list is kept apart from the enum, so 제거 and 지정, which
        /// GetTextColor colors, still get the default size here.
        /// </summary>
        public static System.Drawing.Font GetTextFont(String sFlag)
        {
            switch (sFlag)
            {
                case "광고":
                case "바이러스":
                case "삭제":
                case "검색도우미":
                case "스파이웨어":
                case "애드웨어":
                case "쇼핑":
                case "적립금":
                case "스폰서":
                case "유료":
                case "그리드":
                case "툴바":
                case "주의":
                case "개발툴":
                case "백신":
                case "필수":
                case "드라이버":
                case "추천":
                case "업데이트":
                case "웹보안":
                case "선택":
                case "게임":
                case "동영상":
                    return new Font("맑은 고딕", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));

                default:
                    return DefaultFont;
            }
        }
    }
}
