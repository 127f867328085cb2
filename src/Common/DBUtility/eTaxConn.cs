/*
 * Keeps four numbered pairs of database type and connection string in static fields, and copies
 * them to and from eTaxConn.xml in the application's startup folder. LoadFormXML fills the fields
 * from the file, and SaveToXML writes the current fields back. Callers should load first, then
 * change properties before saving. Both methods report any failure in a message box and return
 * normally, so callers cannot detect it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.Common.DBUtility
{
    public static class eTaxConn
    {
        /// <summary>
        /// Until LoadFormXML succeeds or a setter runs, every type slot reads 0.
        /// </summary>
        private static int _type0 = 0;
        private static int _type1 = 0;
        private static int _type2 = 0;
        private static int _type3 = 0;
        /// <summary>
        /// The connection strings start as null, not as empty strings.
        /// </summary>
        private static string _conn0;
        private static string _conn1;
        private static string _conn2;
        private static string _conn3;
        /// 数据库类型
        public static int type0
        {
            get { return _type0; }
            set { _type0 = value; }
        }
        /// 数据库类型
        public static int type1
        {
            get { return _type1; }
            set { _type1 = value; }
        }
        /// 数据库类型
        public static int type2
        {
            get { return _type2; }
            set { _type2 = value; }
        }
        /// 数据库类型
        public static int type3
        {
            get { return _type3; }
            set { _type3 = value; }
        }
        /// 链接字符串
        public static string conn0
        {
            get { return _conn0; }
            set { _conn0 = value; }
        }
        /// 链接字符串
        public static string conn1
        {
            get { return _conn1; }
            set { _conn1 = value; }
        }
        /// 链接字符串
        public static string conn2
        {
            get { return _conn2; }
            set { _conn2 = value; }
        }
        /// 链接字符串
        public static string conn3
        {
            get { return _conn3; }
            set { _conn3 = value; }
        }
        /// 保存配置到文件
        public static void SaveToXML()
        {
            try
            {
                string XMLPath = Path.Combine(Application.StartupPath, "eTaxConn.xml");
                XmlDocument XMLDoc = new XmlDocument();
                // The file must already exist, because saving edits it in place rather than
                // creating it. If the file is missing, Load throws and the catch below shows the
                // error.
                XMLDoc.Load(XMLPath);
                XmlNode XN0 = XMLDoc.SelectSingleNode("eTaxConn/type0");
                XmlNode XN1 = XMLDoc.SelectSingleNode("eTaxConn/type1");
                XmlNode XN2 = XMLDoc.SelectSingleNode("eTaxConn/type2");
                XmlNode XN3 = XMLDoc.SelectSingleNode("eTaxConn/type3");
                XmlNode XN4 = XMLDoc.SelectSingleNode("eTaxConn/conn0");
                XmlNode XN5 = XMLDoc.SelectSingleNode("eTaxConn/conn1");
                XmlNode XN6 = XMLDoc.SelectSingleNode("eTaxConn/conn2");
                XmlNode XN7 = XMLDoc.SelectSingleNode("eTaxConn/conn3");
                // All eight nodes are looked up before any is changed. A missing element leaves
                // its node null, and the first assignment to it throws before Save runs, so the
                // file stays as it was.
                XN0.InnerText = type0.ToString();
                XN1.InnerText = type1.ToString();
                XN2.InnerText = type2.ToString();
                XN3.InnerText = type3.ToString();
                XN4.InnerText = conn0;
                XN5.InnerText = conn1;
                XN6.InnerText = conn2;
                XN7.InnerText = conn3;
                XMLDoc.Save(XMLPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("eTaxConn-保存设置出错\r\n" + ex.Message);
            }
        }
        /// 从文件中加载配置
        public static void LoadFormXML()
        {
            try
            {
                string XMLPath = Path.Combine(Application.StartupPath, "eTaxConn.xml");
                XmlDocument XMLDoc = new XmlDocument();
                XMLDoc.Load(XMLPath);
                XmlNode XN0 = XMLDoc.SelectSingleNode("eTaxConn/type0");
                XmlNode XN1 = XMLDoc.SelectSingleNode("eTaxConn/type1");
                XmlNode XN2 = XMLDoc.SelectSingleNode("eTaxConn/type2");
                XmlNode XN3 = XMLDoc.SelectSingleNode("eTaxConn/type3");
                XmlNode XN4 = XMLDoc.SelectSingleNode("eTaxConn/conn0");
                XmlNode XN5 = XMLDoc.SelectSingleNode("eTaxConn/conn1");
                XmlNode XN6 = XMLDoc.SelectSingleNode("eTaxConn/conn2");
                XmlNode XN7 = XMLDoc.SelectSingleNode("eTaxConn/conn3");
                // Fields are assigned one by one. If a later node is missing or its text is not an
                // integer, the call throws: for example, "abc" makes Convert.ToInt32 throw. The
                // slots already assigned then keep their new values, and the rest keep their old
                // ones.
                type0 = Convert.ToInt32(XN0.InnerText);
                type1 = Convert.ToInt32(XN1.InnerText);
                type2 = Convert.ToInt32(XN2.InnerText);
                type3 = Convert.ToInt32(XN3.InnerText);
                // Connection strings are taken verbatim, with no check that they are non-empty.
                conn0 = XN4.InnerText;
                conn1 = XN5.InnerText;
                conn2 = XN6.InnerText;
                conn3 = XN7.InnerText;
            }
            catch (Exception ex)
            {
                // As in SaveToXML, the message box is the only sign of failure, and the fields may
                // now be partly updated.
                MessageBox.Show("eTaxConn-加载设置出错\r\n" + ex.Message);
            }
        }

    }
}
