using System.Runtime.InteropServices;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 安装文件EXE中zipdll中提供的接口会WinRar中的压缩包接口发生冲突，由于安装文件可以独立配置的缘故，将WinRar代码修改升级为ZipDll代码
    /// </summary>
    public class OV_ZZ_Zipdll
    {
        /// <summary>
        ///新创建压缩档
        /// </summary>
        /// <param name="FileName">创建的压缩档名称</param>
        /// <returns>创建成功</returns>
        public static bool ArchiveNew(string FileName) { return ZipDll.Archive.ArchiveNew(FileName); }


        /// <summary>
        /// 打开压缩档
        /// </summary>
        /// <param name="FileName">打开的压缩档名称</param>
        /// <returns>打开成功</returns>
        public static bool ArchiveOpen(string FileName) { return ZipDll.Archive.ArchiveOpen(FileName); }

        /// <summary>
        /// 关闭压缩档
        /// </summary>
        /// <returns>关闭成功</returns>
        public static bool ArchiveClose() { return ZipDll.Archive.ArchiveClose(); }

        /// <summary>
        /// 将指定的档名，加入目前打开的压缩档中
        /// </summary>
        /// <param name="FileName">欲加入压缩档的档名</param>
        /// <returns>加入成功</returns>
        public static bool AddNewFile(string FileName) { return ZipDll.Archive.AddNewFile(FileName); }

        /// <summary>
        /// 将目前打开的压缩档进行解压缩
        /// </summary>
        /// <param name="FilePath">欲解压缩的路径，如果为null或“”，则将解压缩在根目录下</param>
        /// <returns>解压成功</returns>
        public static bool ActionExtract(string FilePath) { return ZipDll.Archive.ActionExtract(FilePath); }
    }
}
