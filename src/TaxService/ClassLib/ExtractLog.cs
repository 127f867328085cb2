/*
 * Keeps a per-company, per-month XML marker file in the TaxService\Extract folder under the
 * startup path. WriteLog saves the file, reloading an existing one or seeding a new one from an
 * embedded template, and GetLogFlag reports whether it exists. Both build the same path, so a
 * change to the name pattern must be made in both.
 */
using System;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public static   class ExtractLog
    {
        /// <summary>
        /// 保存日志文件
        /// </summary>
        public static void WriteLog()
        {
            try
            {
                //文件路径
                string path = string.Format(Application.StartupPath + "\\TaxService\\Extract");
                //创建目录
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Company code plus MonthString gives one file per company and month, so
                // GetLogFlag reads false again in a new month until WriteLog runs.
                string fileurl = string.Format(path + @"\ExtractLog_{0}_{1}.xml", PublicInfo.Sys_Comp.NSRSBH, TS_SB_Date.MonthString);
                XmlDocument xml = new XmlDocument();
                if (File.Exists(fileurl))
                {
                    //如果文件已经存在
                    xml.Load(fileurl);
                }
                else
                {
                    xml.LoadXml(Pelbevio.eTax.TaxService.ClassLib.Properties.Resources.ExtractLog);

                }
                xml.Save(fileurl);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers never see a failure.
                Log.Error("ExtractLog", ex);
            }
        }
        /// <summary>
        /// 获取日志记录
        /// </summary>
        /// <returns>日志文件是否存在</returns>
        public static bool GetLogFlag()
        {

            // Unlike WriteLog, this has no try/catch, so directory errors reach the caller.
            string path = string.Format(Application.StartupPath + "\\TaxService\\Extract");
            //创建目录
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fileurl = string.Format(path + @"\ExtractLog_{0}_{1}.xml", PublicInfo.Sys_Comp.NSRSBH, TS_SB_Date.MonthString);
            if (File.Exists(fileurl))
            {
                return true;
            }
            else
            {
               return false;

            }
        }
    }
}
