/*
 * A FarPoint Spread text cell type that hands painting, text and line styling to a sub cell type
 * object built from CustomSpreadSubCellType. For RyFwInfo it returns a RYFWInfoListReferCtrl as
 * the editor instead of the base text box. StartEditing loads that control's list, and StopEditing
 * and CancelEditing hide its drop-down. SetValue writes the chosen entries into ParentCell and
 * ends editing through Spread. CellRec, ZoomInParentForm, ParentCell and Spread must therefore be
 * assigned before a cell is edited.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using Appearance = FarPoint.Win.Spread.Appearance;
namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
    //自定义sprd单元格控件子类入口
    public enum CustomSpreadSubCellType
    {
        RyFwInfo//人员服务信息单元格类型
    }
    public class htCustomTextSpreadCellType : FarPoint.Win.Spread.CellType.TextCellType
    {
        public System.Windows.Forms.TextBox m_TextBox;
        CustomSpreadSubCellType _subType;
        RYFWInfoListCtrl _KmLsitCtrl;
        Rectangle _cellrec;
        FpSpread _Spread;
        Cell _ParentCell;
        Control _ZoomInParentForm;

        //自定义单元格编辑控件
        RYFWInfoListReferCtrl control = new RYFWInfoListReferCtrl();

        //单元格编辑控件(弹窗形式)
        public RYFWInfoListReferCtrl GetControl
        {
            // A replacement editor receives its cell rectangle, owner and zoom form only on the
            // next GetEditorControl call.
            set { control = value; }
            get { return control; }
        }
        //自定义单元格子类型
        htCustomSpreadCellTypeBase m_cellType = null;
        /// <summary>
        /// Defaults to true, so StartEditing loads the list unless a caller turns this off.
        /// </summary>
        bool _IsDropDown = true;

        System.Windows.Forms.TextBox m_editor = new System.Windows.Forms.TextBox();

        /// <summary>
        /// The sub type is created here, so LineColor, LineWidth and CellRectangle can use it
        /// before the first paint.
        /// </summary>
        public htCustomTextSpreadCellType(CustomSpreadSubCellType subType)
        {
            //记录子类型并创建
            _subType = subType;
            m_cellType = htCustomSpreadCellTypeBase.CreateSubType(subType);
        }

        public override System.Windows.Forms.Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            if (_subType == CustomSpreadSubCellType.RyFwInfo)
            {
                // The editor gets a fixed height of 98, and CellRec and ZoomInParentForm are
                // copied as they stand at this call, so they must be current before editing
                // begins.
                this.control.Height = 98;
                this.control.ParentCellRec = CellRec;
                this.control.ParentCellType = this;
                this.control.ZoomInParentForm = ZoomInParentForm;
                return this.control;
            }
            else
                return base.GetEditorControl(appearance, zoomFactor);
        }

        public RYFWInfoListCtrl KmLsitCtrl
        {
            get { return _KmLsitCtrl; }
            set { _KmLsitCtrl = value; }
        }

        public bool IsDropDown
        {
            get { return _IsDropDown; }
            set { _IsDropDown = value; }
        }

        public Rectangle CellRec
        {
            get { return _cellrec; }
            set { _cellrec=value; }
        }

        public FpSpread Spread
        {
            get{return _Spread;}
            set { _Spread=value; }
        }

        public Cell ParentCell
        {
            get { return _ParentCell; }
            set
            {
                // The same cell is also given to the sub type, cast to RYXXSpreadSubCellType, so
                // painting and value writing refer to one parent cell.
                _ParentCell = value;
                (m_cellType as RYXXSpreadSubCellType).ParentCell = value;
            }
        }

        public Control ZoomInParentForm
        {
            get { return this._ZoomInParentForm; }
            set { this._ZoomInParentForm = value; }
        }

        //序列化数据
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        //设置文本
        public void SetText(string text, StringAlignment sstringAlignment = StringAlignment.Near, StringFormatFlags ssStringFormatFlags = StringFormatFlags.NoClip)
        {
            // Falls back to the RyFwInfo sub type when none exists. It then forwards the text with
            // its alignment and flags, which default to Near and NoClip.
            if (m_cellType== null)
            {
                //创建子类型单元格类型
                m_cellType = htCustomSpreadCellTypeBase.CreateSubType(CustomSpreadSubCellType.RyFwInfo);
            }
            m_cellType.SetText(text, sstringAlignment, ssStringFormatFlags);
        }

        //绘制单元格
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            if (m_cellType == null)
            {
                //创建子类型单元格类型
                m_cellType = htCustomSpreadCellTypeBase.CreateSubType(CustomSpreadSubCellType.RyFwInfo);
            }
            // Painting is left wholly to the sub type, and the base TextCellType drawing is not
            // used.
            m_cellType.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);

        }

        //启动编辑
        public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
            
            // For RyFwInfo the base StartEditing is not called, so no text box editing starts and
            // only the list is loaded when IsDropDown is true.
            if (_subType == CustomSpreadSubCellType.RyFwInfo)
            {
                if (this.IsDropDown)
                    this.control.LoadAcct();
            }
            else
            {
                //其他单元格的开启编辑
                base.StartEditing(e, selectAll, autoClipboard);
            }
        }
        /// <summary>
        /// 结束编辑事件
        /// </summary>
        /// <returns></returns>
        public override bool StopEditing()
        {
            if (_subType == CustomSpreadSubCellType.RyFwInfo)
            {
                // The drop-down is hidden before the base call, so the popup closes whatever
                // result the base returns.
                this.control.HideDropDown();
                return base.StopEditing();
            }
            else
                return base.StopEditing();
        }


        /// <summary>
        /// 取消编辑事件
        /// </summary>
        public override void CancelEditing()
        {
            if (_subType == CustomSpreadSubCellType.RyFwInfo)
            {
                // Hides the popup as in StopEditing, then lets the base discard the edit.
                this.control.HideDropDown();
                base.CancelEditing();
            }
            else
                base.CancelEditing();
        }

        //返回单元格矩形
        public Rectangle CellRectangle
        {
            get
            {
                // The rectangle comes from the sub type, not from the CellRec field given to the
                // editor.
                RYXXSpreadSubCellType sub = m_cellType as RYXXSpreadSubCellType;
                return sub.CellRectangle;
            }
        }

        //线条颜色
        public Color LineColor
        {
            set
            {
                // Stored on the sub type, which must exist; the constructor normally creates it.
                m_cellType.LineColor = value;
            }
            get
            {
                return m_cellType.LineColor;
            }
        }

        //线条宽度
        public float LineWidth
        {
            set
            {
                m_cellType.LineWidth = value;
            }
            get
            {
                return m_cellType.LineWidth;
            }
        }

        /// <summary>
        /// The hand cursor is returned for any object passed in.
        /// </summary>
        public override Cursor GetReservedCursor(object o)
        {
            //小手状态
            return Cursors.Hand; 
        }

        //获取值设置单元格
        internal void SetValue(EventArgs e)
        {
            // The EventArgs must be a RYEventArgs. For example, dic {A1:X, B2:Y} gives Tag "A1,B2"
            // and Text "X,Y".
            if (_subType == CustomSpreadSubCellType.RyFwInfo)
            {
                control.ParentCellType = this;
                String dicrykey = String.Join(",", ((CtrlLib.RYEventArgs)e).dic.Keys);
                String dicrytext = String.Join(",", ((CtrlLib.RYEventArgs)e).dic.Values);
                ParentCell.Tag = dicrykey;
                ParentCell.Text = dicrytext;
                // Ends the edit on the owning spread after the cell has its new text, which needs
                // Spread to have been set.
                this.Spread.StopCellEditing();
            }
        }

    }
}
