using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LanneVia
{
    /// <summary>
    /// 페이지를 등록받고 페이지 전환을 알리는 쪽 (FormFactory).
    /// </summary>
    public interface Subject
    {
        void AddObserver(PageName pn, IFormInfo page);
        bool NotifyObservers(PageName _before, PageName _next);
    }

    public interface IFormInfo
    {
        PageName oPageName { get; }
        void SelectPage(PageName _new);
        void UnSelectPage(PageName _new);
    }

    public interface ILanneViaPageHelpInfo
    {
        bool IsShowBottomPanel { get; }
        string Title { get; }
        string HelpURL { get; }
        string Description { get; }
        ToolStrip TsMenu { get; }
    }

    /// <summary>
    /// 메인 창이 구현한다. 페이지를 자신 안에 배치한다.
    /// </summary>
    public interface IFormFunc
    {
        void Init(BasicForm page);
    }

    public interface IRefreshView
    {
        void RefreshView();
    }

    public interface ISaveToFile
    {
        void SaveToFile(StreamWriter objSaveFile);
    }

    /// <summary>
    /// 모든 페이지의 기본 폼. 선택되면 보이고, 선택이 풀리면 숨는다.
    /// </summary>
    public class BasicForm : Form
    {
        protected Subject m_Subject;

        public BasicForm()
        {
        }

        public BasicForm(Subject _subject)
        {
            m_Subject = _subject;
        }

        /// <summary>
        /// 메뉴: 페이지의 툴바는 메인 창의 툴바 영역을 채우도록 준비한다.
        /// </summary>
        public void InitComponent()
        {
            ILanneViaPageHelpInfo info = this as ILanneViaPageHelpInfo;
            if (info != null && info.TsMenu != null)
                info.TsMenu.Dock = DockStyle.Fill;
        }

        public virtual void SelectPage(PageName _new)
        {
            Show();
            BringToFront();
        }

        public virtual void UnSelectPage(PageName _new)
        {
            Hide();
        }
    }
}
