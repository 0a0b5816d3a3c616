using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Microsoft.Win32;

namespace SELRALINRecentImages
{
    public delegate void eventHided(EventArgs e);

    /// <summary>
    /// 이미지 흔적 하나. RECENT는 최근 문서 폴더의 바로가기(LinkPath),
    /// HIDDEN은 폴더에서 보이지 않는 그림판 최근 파일 목록의 레지스트리 값(HiddenPath)이다.
    /// </summary>
    public class SELRALINRecentImage
    {
        public enum Attribute
        {
            RECENT,
            HIDDEN
        }

        public Attribute Type;
        public string sValue = "";
        public string LinkPath = "";
        public string HiddenPath = "";

        public string TracePath
        {
            get { return Type == Attribute.HIDDEN ? HiddenPath : LinkPath; }
        }

        public void RemoveMe()
        {
            if (Type == Attribute.HIDDEN)
            {
                int idx = HiddenPath.LastIndexOf('\\');
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(SELRALINRecentImages.PaintRecentKey, true))
                {
                    if (rk != null)
                        rk.DeleteValue(HiddenPath.Substring(idx + 1), false);
                }
            }
            else
            {
                File.Delete(LinkPath);
            }
        }
    }

    /// <summary>
    /// 최근 이미지 흔적: 최근 문서 폴더에서 그림을 가리키는 바로가기, 그리고 그림판의 최근 파일 목록.
    /// </summary>
    public class SELRALINRecentImages
    {
        internal const string PaintRecentKey = @"Software\Microsoft\Windows\CurrentVersion\Applets\Paint\Recent File List";

        public List<SELRALINRecentImage> m_recentImages = new List<SELRALINRecentImage>();

        public int Count
        {
            get { return m_recentImages.Count; }
        }

        public SELRALINRecentImage this[int index]
        {
            get { return m_recentImages[index]; }
        }

        public static bool IsImageFile(string _ext)
        {
            switch (_ext.ToLower())
            {
                case ".bmp":
                case ".ico":
                case ".jpg":
                case ".jpeg":
                case ".gif":
                case ".png":
                    return true;
            }
            return false;
        }

        public void ReLoad()
        {
            m_recentImages.Clear();
            try
            {
                string recent = null;
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders"))
                {
                    if (rk != null)
                        recent = Convert.ToString(rk.GetValue("Recent"));
                }
                if (!string.IsNullOrEmpty(recent) && Directory.Exists(recent))
                {
                    WshShell shell = new WshShellClass();
                    foreach (FileInfo fi in new DirectoryInfo(recent).GetFiles())
                    {
                        string target = "";
                        try
                        {
                            target = ((IWshShortcut)shell.CreateShortcut(fi.FullName)).TargetPath;
                        }
                        catch { }
                        if (IsImageFile(Path.GetExtension(target)))
                            m_recentImages.Add(new SELRALINRecentImage { Type = SELRALINRecentImage.Attribute.RECENT, sValue = target, LinkPath = fi.FullName });
                    }
                }
            }
            catch { }

            try
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(PaintRecentKey))
                {
                    if (rk != null)
                    {
                        foreach (string name in rk.GetValueNames())
                        {
                            m_recentImages.Add(new SELRALINRecentImage
                            {
                                Type = SELRALINRecentImage.Attribute.HIDDEN,
                                sValue = Convert.ToString(rk.GetValue(name)),
                                HiddenPath = @"HKEY_CURRENT_USER\" + PaintRecentKey + @"\" + name
                            });
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 흔적을 지우되 목록은 그대로 둔다. 같은 목록에서 읽은 여러 ID를 차례로 지울 수 있다.
        /// </summary>
        public void RemoveByID(int _id)
        {
            m_recentImages[_id].RemoveMe();
        }

        public void RemoveAll()
        {
            foreach (SELRALINRecentImage image in m_recentImages)
            {
                try
                {
                    image.RemoveMe();
                }
                catch { }
            }
            ReLoad();
        }

        /// <summary>
        /// 다시 읽은 뒤 이름, 전체 경로, 흔적 경로, 순번(ID) 열을 채운다.
        /// </summary>
        public void ToListViewItems(ListView _lv)
        {
            ReLoad();
            _lv.Items.Clear();
            int i = 0;
            foreach (SELRALINRecentImage image in m_recentImages)
            {
                ListViewItem item = new ListViewItem(Path.GetFileName(image.sValue));
                item.SubItems.Add(image.sValue);
                item.SubItems.Add(image.TracePath);
                item.SubItems.Add(i.ToString());
                _lv.Items.Add(item);
                i++;
            }
        }
    }
}
