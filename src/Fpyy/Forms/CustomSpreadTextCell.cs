/*
 * A FarPoint text cell type that edits through a ComboBox filled from a named option list, loaded
 * once through GetSelectEntity. GetEditorControl fills and preselects the combo. StopEditing
 * matches the typed or chosen text to an option and writes it through SetValue, with the entity in
 * ParentCell.Tag and its name in ParentCell.Text. For invoice-type cells it also fills DmCell with
 * the option's code and JePerPaper with an amount cut from the option's name. ParentCell must be
 * assigned by the owner before editing, or nothing is written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxProfessionService.ClassLib;

namespace Pelbevio.eTax.Fpyy.Forms
{
    /// <summary>
    /// 表格中下拉选择单元格的种类，各自对应 Fpyy\FpyyXml 下的一份选项表
    /// </summary>
    public enum CtrlType
    {
        SpreadCombox,       // 操作类型 OperateType
        Identity,           // 身份证件种类 Identity
        InvoiceType,        // 发票种类 InvoiceType
        SpreadEditCombox,   // 单份发票最高开票限额 ApplyMoney（可输入）
        GetInvoiceMethod    // 领票方式 GetInvoiceMethod
    }

    /// <summary>
    /// 下拉选择单元格：编辑时列出选项表，选定的 SelectEntity 存入单元格的 Tag、名称作为单元格文字；
    /// 发票种类选定后同时填写发票种类代码（DmCell），定额发票（名称含“联…元”）的单份限额（JePerPaper）
    /// </summary>
    public class CustomSpreadTextCell : TextCellType
    {
        /// <summary>
        /// The kind of list, fixed at construction. It chooses the option list and whether free
        /// text may be typed.
        /// </summary>
        private readonly CtrlType mould;
        private ComboBox combo;
        private List<SelectEntity> items;

        public Cell ParentCell { get; set; }
        public Rectangle Cellrec { get; set; }
        public FpSpread Spread { get; set; }
        public Cell DmCell { get; set; }
        public Cell UintCell { get; set; }
        public Cell JePerPaper { get; set; }

        public CustomSpreadTextCell(CtrlType inMould)
        {
            mould = inMould;
        }

        /// <summary>
        /// Maps each CtrlType to its option list name. SpreadCombox falls through to the default,
        /// "OperateType".
        /// </summary>
        private static string ListName(CtrlType inMould)
        {
            switch (inMould)
            {
                case CtrlType.Identity: return "Identity";
                case CtrlType.InvoiceType: return "InvoiceType";
                case CtrlType.SpreadEditCombox: return "ApplyMoney";
                case CtrlType.GetInvoiceMethod: return "GetInvoiceMethod";
                default: return "OperateType";
            }
        }

        private List<SelectEntity> Items
        {
            get
            {
                // The list is loaded on first use only and then cached for the life of this cell
                // type.
                if (items == null)
                {
                    try
                    {
                        items = GetSelectEntity.GetSelectEntityAccoudingType(ListName(mould));
                    }
                    catch (Exception ex)
                    {
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                        // After a load failure the empty list is cached, so the combo stays empty
                        // and no later access retries the load.
                        items = new List<SelectEntity>();
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// 显示选定项：Tag 存选项，文字为选项名称；null 清空
        /// </summary>
        public void SetValue(SelectEntity entity)
        {
            // Without a ParentCell there is nowhere to store the value, so the call does nothing.
            if (ParentCell == null) return;
            ParentCell.Tag = entity;
            ParentCell.Text = entity == null ? string.Empty : entity.StrName;
        }

        public override Control GetEditorControl(FarPoint.Win.Spread.Appearance appearance, float zoomFactor)
        {
            // One combo is reused across edits and replaced only once disposed. Only
            // SpreadEditCombox allows typed text; the others restrict the user to the list.
            if (combo == null || combo.IsDisposed)
            {
                combo = new ComboBox();
                combo.FlatStyle = FlatStyle.Flat;
                combo.DropDownStyle = mould == CtrlType.SpreadEditCombox ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
            // The items are refilled on every edit so the combo always shows the cached option
            // names in list order.
            combo.Items.Clear();
            foreach (SelectEntity entity in Items)
            {
                combo.Items.Add(entity.StrName);
            }
            string current = ParentCell == null ? string.Empty : ParentCell.Text;
            // The current cell text is preselected when it matches an option name exactly. An
            // editable combo shows unmatched text as typed, and a list-only combo then has no
            // selection.
            int index = combo.Items.IndexOf(current);
            if (index >= 0)
            {
                combo.SelectedIndex = index;
            }
            else if (combo.DropDownStyle == ComboBoxStyle.DropDown)
            {
                combo.Text = current;
            }
            return combo;
        }

        public override object GetEditorValue()
        {
            // Before any editor exists, the cell's own text is reported as the value.
            return combo == null ? (ParentCell == null ? string.Empty : ParentCell.Text) : combo.Text;
        }

        /// <summary>
        /// This always returns true, so editing is never blocked. When the text matches nothing,
        /// the cell keeps its previous Tag and Text.
        /// </summary>
        public override bool StopEditing()
        {
            if (combo == null || ParentCell == null) return true;
            string text = combo.Text;
            // Options are matched by exact name, so the first option whose StrName equals the text
            // wins.
            SelectEntity chosen = Items.Find(r => r.StrName == text);
            if (chosen == null && mould == CtrlType.SpreadEditCombox && text.Trim() != string.Empty)
            {
                // 输入的限额不在选项表中时按自定义限额（代码 -1）保存
                chosen = new SelectEntity() { StrCode = "-1", StrName = text.Trim() };
            }
            if (chosen == null) return true;
            SetValue(chosen);
            if (mould == CtrlType.InvoiceType)
            {
                if (DmCell != null)
                {
                    DmCell.Text = chosen.StrCode;
                }
                if (JePerPaper != null)
                {
                    // Only names containing "联" followed later by "元" set the per-sheet amount.
                    // Other invoice types leave JePerPaper unchanged.
                    int pos1 = chosen.StrName.IndexOf("联");
                    int pos2 = chosen.StrName.IndexOf("元");
                    if (pos1 >= 0 && pos2 > pos1)
                    {
                        // The cut starts just after "联" and is pos2 - pos1 characters long. For
                        // example, with "联" at index 2 and "元" at index 5 it takes indices 3 to 5,
                        // so the text ends with the "元" itself.
                        string amount = chosen.StrName.Substring(pos1 + 1, pos2 - pos1);
                        JePerPaper.Tag = new SelectEntity() { StrCode = "-1", StrName = amount };
                        JePerPaper.Text = amount;
                    }
                }
            }
            return true;
        }
    }
}
