/*
 * Imports a key file chosen by the user: it copies the selected .dat file into the
 * OnlineVerify\key folder under the startup directory, renamed after PublicInfo.Sys_Comp.NSRSBH.
 * It then confirms the copy by name and writes an operation log entry.
 */
using System;

using System.Windows.Forms;

using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public class OV_ImportKey
    {
        public static void Import()
        {
            OpenFileDialog ofg = new OpenFileDialog();
            string sFilePath = "";

            ofg.Title = "选择key文件";
            ofg.Filter = "源文件Dat Files(*.dat)|*.dat";
            ofg.FileName = String.Empty;

            // The folder is created before the dialog opens, so the copy below always has a target
            // directory, even though the user may still cancel.
            if (Directory.Exists(Path.Combine(Application.StartupPath + "\\OnlineVerify" + "\\key"))==false)
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath + "\\OnlineVerify" + "\\key"));
            }

            if (ofg.ShowDialog() == DialogResult.OK)
            {
                sFilePath = ofg.FileName;

                //拷贝文件并改名
                string strDestFile = Application.StartupPath + "\\OnlineVerify\\key\\key" + PublicInfo.Sys_Comp.NSRSBH + ".dat";
                // Passing true overwrites any earlier key for the same NSRSBH. If the copy throws,
                // neither the message nor the log entry runs.
                File.Copy(sFilePath, strDestFile, true);

                string sLocation = Path.Combine(Application.StartupPath, @"OnlineVerify\key\");
                DirectoryInfo dia = new DirectoryInfo(sLocation);
                FileInfo[] fisKeys = dia.GetFiles();
                // The success message appears only if the renamed file is found. Otherwise nothing
                // is shown, but the log is still written.
                foreach (FileInfo fi in fisKeys)
                {
                    if (fi.Name == "key" + PublicInfo.Sys_Comp.NSRSBH + ".dat")
                    {
                        MessageEx.ShowInfoMsg("导入key文件成功!");
                        break;
                    }
                }

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("用户使用了导入key文件功能");



            }
        }
    }
}
