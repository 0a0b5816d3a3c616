namespace CalroDex
{
    /// <summary>
    /// The numbers may be stored or sent elsewhere. Keep existing values and add new ones at the
    /// end.
    /// </summary>
    public enum ProgramFlag
    {
        /// <summary>
        /// UnKnown is 0, the default for a new entry that was never given a category.
        /// </summary>
        [System.ComponentModel.Description("")]
        UnKnown = 0
        ,
        제거 = 1         //Expurgate
        ,
        광고 = 2     //Ads
        ,
        바이러스 = 3     //Virus
        ,
        삭제 = 4     //Eliminate
        ,
        검색도우미 = 5     //SearchAssist
        ,
        스파이웨어 = 6  //SpyWare
        ,
        애드웨어 = 7  //AdWare
        ,
        쇼핑 = 8  //Shopping
        ,
        적립금 = 9   //Point of Accumulation
        ,
        스폰서 = 10   //Sponsor
        ,
        유료 = 11   //Pay
        ,
        그리드 = 12  //Grid
        ,
        툴바 = 13
        ,
        웹보안 = 14
        ,
        주의 = 15    //danger
        ,
        지정 = 16
        ,
        자동 = 17     //Auto
        ,
        개발툴 = 18  //Development Tools
        ,
        백신 = 19      //Vaccine
        ,
        필수 = 20      //Required
        ,
        드라이버 = 21      //Driver
        ,
        추천 = 22      //Recommendation
        ,
        업데이트 = 23
        ,
        선택 = 24
        ,
        미사용 = 25
        ,
        게임 = 26
        ,
        동영상 = 27
        ,
        /// <summary>
        /// 알수없음 is a separate value from UnKnown, so "no category set" (0) and this explicit choice
        /// stay distinct.
        /// </summary>
        알수없음 = 28
    };
}
