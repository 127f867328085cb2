namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 升级清单：发布版本与可升级的最低版本
    /// </summary>
    public class ReleaseList
    {
        /// <summary>
        /// 发布版本
        /// </summary>
        public string ReleaseVersion { get; set; }

        /// <summary>
        /// 可升级的最低版本
        /// </summary>
        public string MinVersion { get; set; }
    }

    /// <summary>
    /// 升级清单中的一个文件：相对路径与MD5
    /// </summary>
    public class RLFile
    {
        /// <summary>
        /// 文件MD5
        /// </summary>
        public string FileMD5 { get; set; }

        /// <summary>
        /// 文件相对路径
        /// </summary>
        public string FileRelativeURL { get; set; }
    }
}
