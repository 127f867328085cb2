namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 系统运行方式（PublicInfo.RunAsMode 的取值）：1 为测试模式
    /// </summary>
    public static class RunAsMode
    {
        public const int CS = 1;
    }
}
