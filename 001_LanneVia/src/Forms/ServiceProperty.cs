using System.ServiceProcess;

using GarleRo;
using CalroDex;

namespace LanneVia.Forms
{
    // 업무서비스, 보안서비스 , 기타 서비스
    public class ServiceProperty
    {
        /// <summary>
        /// These are independent values. Nothing here checks that Delayed agrees with StartMode or
        /// that ExePath exists.
        /// </summary>
        public ServiceStartMode StartMode { get; set; } // 시작 모드
        public bool Delayed { get; set; } // Delayed 체크 했는가 ? 
        public string ExePath { get; set; } // 서비스의 실제 실행 경로
        public string BasicDesc { get; set; } // 표준 Description
        public string SELRALINDesc { get; set; } // SELRALIN Description (표준에 없는 서비스의 경우 or 업무에 맞는 설명은 하고자 하는 경우)
        public Service.SELRALINService ws { get; set; }
    }
}
