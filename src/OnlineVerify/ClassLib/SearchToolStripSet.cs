/*
 * Carries references to seven toolbar buttons so CreatListView.IsVisiableToolStripButton can
 * switch them for the current table kind. Each button sits in a private field behind a property
 * ending in 1. The holder neither creates nor disposes the buttons, and every reference stays null
 * until a caller assigns it.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 工具按钮设置管理页
    /// </summary>
    public class SearchToolStripSet
    {
        private ToolStripButton TSBSearch;
        /// <summary>
        /// TSBSearch1 is the one button IsVisiableToolStripButton leaves alone.
        /// </summary>
        public ToolStripButton TSBSearch1
        {
            get { return TSBSearch; }
            set { TSBSearch = value; }
        }

        private ToolStripButton TSBDelete;
        public ToolStripButton TSBDelete1
        {
            get { return TSBDelete; }
            set { TSBDelete = value; }
        }

        private ToolStripButton TSBPrint;
        public ToolStripButton TSBPrint1
        {
            get { return TSBPrint; }
            set { TSBPrint = value; }
        }
        private ToolStripButton TSBExpire;
        public ToolStripButton TSBExpire1
        {
            get { return TSBExpire; }
            set { TSBExpire = value; }
        }

        private ToolStripButton TSBExport;
        public ToolStripButton TSBExport1
        {
            get { return TSBExport; }
            set { TSBExport = value; }
        }

        private ToolStripButton TSBCopy;
        public ToolStripButton TSBCopy1
        {
            get { return TSBCopy; }
            set { TSBCopy = value; }
        }

        private ToolStripButton TSBDImage;
        public ToolStripButton TSBDImage1
        {
            get { return TSBDImage; }
            set { TSBDImage = value; }
        }
    }
}
