/*
 * Keeps the remembered-login values in static fields and persists them to PwdRem.xml beside the
 * executable. LoadFormXML resets the fields and refills them from the file. Callers then set the
 * properties and call SaveToXML, which rewrites only the UName, UPwd and IsRem children and leaves
 * any other content under the root untouched. The password is stored DES-encoded, and only while
 * IsRem is true. Neither method throws: errors are written to the log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 记住密码：程序目录下的PwdRem.xml（根节点PwdRem，子节点UName、UPwd、IsRem）。
    /// 密码以DESService加密后保存；不记住时不保存密码。文件中的其他节点（如G3DSFJSFBZ）保存时保留。
    /// </summary>
    static class PwdRem
    {
        #region 字段
        private static string _UName = string.Empty;
        private static string _UPwd = string.Empty;
        private static bool _IsRem = false;
        #endregion

        #region 属性
        /// <summary>
        /// 用户名
        /// </summary>
        public static string UName
        {
            get { return _UName; }
            set { _UName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public static string UPwd
        {
            get { return _UPwd; }
            set { _UPwd = value; }
        }

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public static bool IsRem
        {
            get { return _IsRem; }
            set { _IsRem = value; }
        }
        #endregion

        /// <summary>
        /// Built from Application.StartupPath on every read, so the file location does not depend
        /// on the current directory.
        /// </summary>
        private static string XMLPath
        {
            get { return Path.Combine(Application.StartupPath, "PwdRem.xml"); }
        }

        #region 方法
        /// <summary>
        /// 从文件中加载；文件不存在时为空（不记住）。
        /// </summary>
        public static void LoadFormXML()
        {
            // Reset first, so a missing file or missing nodes leave nothing over from an earlier
            // load.
            _UName = string.Empty;
            _UPwd = string.Empty;
            _IsRem = false;
            try
            {
                if (!File.Exists(XMLPath))
                {
                    return;
                }
                XmlDocument vDoc = new XmlDocument();
                vDoc.Load(XMLPath);
                XmlNode xnUName = vDoc.SelectSingleNode("PwdRem/UName");
                XmlNode xnUPwd = vDoc.SelectSingleNode("PwdRem/UPwd");
                XmlNode xnIsRem = vDoc.SelectSingleNode("PwdRem/IsRem");
                if (xnUName != null)
                {
                    _UName = xnUName.InnerText;
                }
                if (xnIsRem != null)
                {
                    // Only the exact text "1" turns remembering on; "true" or " 1" both give
                    // false.
                    _IsRem = xnIsRem.InnerText == "1";
                }
                // The password is decoded only when remembering is on and the stored text is
                // non-empty; otherwise UPwd stays empty.
                if (_IsRem && xnUPwd != null && xnUPwd.InnerText != string.Empty)
                {
                    _UPwd = DESService.DESDeCode(xnUPwd.InnerText);
                }
            }
            catch (Exception ex)
            {
                Log.Error("PwdRem.LoadFormXML", ex);
                // On any read or decode failure the password and flag are cleared, while a user
                // name already read is kept.
                _UPwd = string.Empty;
                _IsRem = false;
            }
        }

        /// <summary>
        /// 保存到文件
        /// </summary>
        public static void SaveToXML()
        {
            try
            {
                XmlDocument vDoc = new XmlDocument();
                // The existing file is loaded first so that nodes other than the three written
                // here survive the save.
                if (File.Exists(XMLPath))
                {
                    vDoc.Load(XMLPath);
                }
                XmlNode root = vDoc.SelectSingleNode("PwdRem");
                if (root == null)
                {
                    // With no PwdRem root (a new file or some other document), everything is
                    // removed and rebuilt with a UTF-8 declaration and a fresh root.
                    vDoc.RemoveAll();
                    vDoc.AppendChild(vDoc.CreateXmlDeclaration("1.0", "utf-8", null));
                    root = vDoc.AppendChild(vDoc.CreateElement("PwdRem"));
                }
                SetNode(vDoc, root, "UName", _UName);
                // When not remembering, the UPwd node is still written but left blank, which
                // clears any password stored earlier.
                SetNode(vDoc, root, "UPwd", _IsRem && !string.IsNullOrEmpty(_UPwd) ? DESService.DESEnCode(_UPwd) : string.Empty);
                SetNode(vDoc, root, "IsRem", _IsRem ? "1" : "0");
                vDoc.Save(XMLPath);
            }
            catch (Exception ex)
            {
                // A failed save is only logged; the caller gets no signal.
                Log.Error("PwdRem.SaveToXML", ex);
            }
        }

        /// <summary>
        /// Finds the named direct child of root, appending it when absent, then sets its text; a
        /// null value is written as empty.
        /// </summary>
        private static void SetNode(XmlDocument vDoc, XmlNode root, string name, string value)
        {
            XmlNode node = root.SelectSingleNode(name);
            if (node == null)
            {
                node = root.AppendChild(vDoc.CreateElement(name));
            }
            node.InnerText = value ?? string.Empty;
        }
        #endregion
    }
}
