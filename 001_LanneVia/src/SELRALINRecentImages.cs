namespace LanneVia
{
    /// <summary>
    /// 최근 이미지 흔적. SELRALINRecentImages 프로그램(005)의 같은 클래스를 LanneVia의 이름으로 쓴다.
    /// </summary>
    public class SELRALINRecentImages : global::SELRALINRecentImages.SELRALINRecentImages
    {
    }
}
