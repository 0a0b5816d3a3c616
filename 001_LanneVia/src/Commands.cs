namespace LanneVia
{
    /// <summary>
    /// 서버와 주고받는 명령. 패킷의 첫 바이트.
    /// </summary>
    public enum Commands : byte
    {
        LanneViaVersion = 1,
        LanneViaDBVersion,
        LanneViaDBVersion2,
        LanneViaUpdatePath,
        LanneViaMyPublisher,
        LanneViaNewestDBRequest,
        LanneViaNewestDBRequest_0_6_9_2,
        LanneViaSendComment,
        LanneViaNewestDBResponse,
        LanneViaDBRequest,
        LanneViaExeCount,
        LanneViaNewestDBRequest_0_6_8,
        TryCatch
    }
}
