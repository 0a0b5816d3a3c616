using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GarleRo;
using Microsoft.Win32;
using CalroDex;

namespace LanneVia
{
    //////////////////////////////////////////////////////////////////////////////////////
    //입력값의 배포사이름이 MyPublishers 의 이름에 부합하는지 확인한다.
    public sealed class MyPublishers
    {
        static volatile MyPublishers instance;
        static object syncRoot = new object();

        #region Class Construct
        MyPublishers() { }

        #endregion

        #region 싱글톤
        /// <summary>
        /// Double-checked lock. The volatile field keeps the second null test from seeing a
        /// half-built instance.
        /// </summary>
        public static MyPublishers Instance
        {
            get
            {
                if (instance == null)

                    lock (syncRoot)
                    {
                        if (instance == null) instance = new MyPublishers();
                    }
                return instance;
            }
        }

        #endregion

        #region Function Check Myself !!         

        //배포사이름이 자신의 배포 리스트에 부합하는 경우 해당 타이틀 리턴
        public string IsMyPub(string _name, List<MyPublisher> _lst, string _myList)
        {
            // Appending "공통" lets common-titled entries match every list. A null _myList throws
            // here.
            if(_myList.IndexOf("공통")<0) 
                _myList += "공통";

            // _lst 에서 name이 같은 것 찾기. 

            List<MyPublisher> tlst = _lst.FindAll(bk => bk.Name == _name);
            if (tlst != null)
            {
                foreach (MyPublisher temp in tlst)
                {
                    if(temp.Name != null && temp.Title != null)
                    {
                        // This is a substring test, so any title contained in _myList matches. The
                        // first match in _lst order wins.
                        if(_myList.IndexOf(temp.Title)>=0)
                        {
                            return temp.Title;
                        }
                    }
                }
            }

            // An empty string means no entry matched, or every match had a null Title.
            return "";
        }

        #endregion
    }


}
