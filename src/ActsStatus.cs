namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 云菜谱步骤状态，数值即 ActsPost 中发送的状态字节
    /// </summary>
    public enum ActsStatus
    {
        None = 0,//无菜谱下发
        NoExecuting = 1,//菜谱未执行
        Pause = 2,//步骤暂停
        Executing = 3,//步骤执行中
        Finish = 4,//步骤完成
        PauseAfterFinished = 5,//完成后暂停
    }
}
