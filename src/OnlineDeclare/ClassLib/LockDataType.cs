namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 表格区域的锁定方式（FpSOperater.LockandClearBlock）
    /// </summary>
    public enum LockDataType
    {
        /// <summary>逐格清空（含“--”的格保留）后锁定</summary>
        遍历清空再锁定sv
    }
}
