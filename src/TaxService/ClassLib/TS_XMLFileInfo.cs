/*
 * Describes one XML form file: its name, its display text, its order number, and whether it is
 * visible and required. It also carries two flags for whether the XML and the database data have
 * been loaded. The relative path drives the absolute path. Setting PathRelative joins it onto the
 * application's startup directory and stores the result, so the two paths always change together.
 */
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// XML文件信息类
    /// </summary>
    public class TS_XMLFileInfo
    {
        // 文件参数
        private string strPathRelative = string.Empty;          // 相对路径
        /// <summary>
        /// Written only by the PathRelative setter, which keeps it in step with strPathRelative.
        /// </summary>
        private string strPathAbsolute = string.Empty;          // 绝对路径

        // 属性
        private string fldName;
        public string Name
        {
            get { return this.fldName; }
            set { this.fldName = value; }
        }

        // 属性
        private string fldText;
        public string Text
        {
            get { return this.fldText; }
            set { this.fldText = value; }
        }

        public string PathRelative
        {
            get { return strPathRelative; }
            set 
            { 
                strPathRelative = value;
                // Path.Combine returns the second part alone when it is rooted. It throws
                // ArgumentNullException on null, so assigning null here throws. An empty value
                // yields just the startup directory.
                strPathAbsolute = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, strPathRelative);
            }
        }

        /// <summary>
        /// Read-only, because the value is only ever derived from PathRelative.
        /// </summary>
        public string PathAbsolute
        {
            get { return strPathAbsolute; }
        }

        private bool fldIsVisible;
        public bool IsVisible
        {
            get { return this.fldIsVisible; }
            set { this.fldIsVisible = value; }
        }

        private int fldOrderNo;
        public int OrderNo
        {
            get { return this.fldOrderNo; }
            set { this.fldOrderNo = value; }
        }

        /// <summary>
        /// 是否为必选表格
        /// </summary>
        private bool fldIsMust;
        public bool IsMust
        {
            get { return this.fldIsMust; }
            set { this.fldIsMust = value; }
        }

        /// <summary>
        /// 是否已经装入XML文件
        /// </summary>
        private bool fldIsLoadXML;
        public bool IsLoadXML
        {
            get { return this.fldIsLoadXML; }
            set { this.fldIsLoadXML = value; }
        }

        /// <summary>
        /// 是否已经装入DB数据
        /// </summary>
        private bool fldIsLoadData;
        public bool IsLoadData
        {
            get { return this.fldIsLoadData; }
            set { this.fldIsLoadData = value; }
        }

        /// <summary>
        /// Assigning PathRelative through the property, not the field, makes PathAbsolute start as
        /// the startup directory instead of empty. New entries begin visible and required, with
        /// both load flags false.
        /// </summary>
        public TS_XMLFileInfo()
        {
            Name = string.Empty;
            Text = string.Empty;
            PathRelative = string.Empty;
            IsVisible = true;
            IsMust = true;
            OrderNo = 0;

            IsLoadXML = false;
            IsLoadData = false;
        }
    }
}
