namespace GarteNia
{
    /// <summary>
    /// 当前飞屏视频的状态
    /// </summary>
    public enum State
    {
        Sending,
        Finished
    }
}
