using System;
using System.Reflection;

namespace LanneVia
{
    /// <summary>
    /// 페이지 이름. 각 페이지의 Desc는 그 페이지의 제목이다.
    /// </summary>
    public enum PageName
    {
        [PageNameAttr("")]
        None,
        [PageNameAttr("설치 프로그램")]
        ProgramList,
        [PageNameAttr("서비스 목록")]
        ServiceList,
        [PageNameAttr("IE 추가 기능")]
        IE_EXT,
        [PageNameAttr("컴퓨터 관리")]
        ManagerPC,
        [PageNameAttr("프로그램 정보")]
        Program_Help,
        [PageNameAttr("최근 문서")]
        Remove_Docs,
        [PageNameAttr("최근 이미지")]
        Remove_Images,
        [PageNameAttr("최근 동영상")]
        Remove_Movies,
        [PageNameAttr("최근 실행")]
        Remove_Run,
        [PageNameAttr("프로세스 감시")]
        ProcessWatch
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class PageNameAttr : Attribute
    {
        public PageNameAttr(string _desc)
        {
            Desc = _desc;
        }
        public string Desc { get; private set; }
    }

    public static class PageNameExtensions
    {
        public static string GetDesc(this PageName _page)
        {
            FieldInfo fi = typeof(PageName).GetField(_page.ToString());
            PageNameAttr attr = fi == null ? null : (PageNameAttr)Attribute.GetCustomAttribute(fi, typeof(PageNameAttr));
            return attr == null ? _page.ToString() : attr.Desc;
        }
    }
}
