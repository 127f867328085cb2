/*
 * Finds the row index of headings, totals rows and button cells in the declaration sheets shown in
 * fpSpread1, so a row can be found by its content instead of a fixed position. Every lookup
 * follows one pattern: read the active sheet, check its integer Tag against the one sheet the
 * lookup belongs to, and scan rows from the top for an exact trimmed label or a cell Tag string.
 * It then returns the first match, a fixed fallback row when nothing matches, or 0 when another
 * sheet is active. The only shared state is fpSpread1.ActiveSheet, so the wanted sheet must be
 * active before a lookup runs. The tab click handler at the end only raises the bIsClickSheet
 * flag.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState,IOD_SB_DeclareState,IFinalGetData
    {
        #region InDeclare  剔除标志设置
        #region  A107020

        /// <summary>
        /// 三、符合条件的环境保护、节能节水项目 
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index3()
        {
            // Only the active sheet is inspected, and the result says nothing about the other
            // sheets in fpSpread1, so the A107020 sheet must be active when this runs.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // The cast unboxes Tag, so the active sheet's Tag must hold a boxed int; a null or
            // non-int Tag throws here before any row is read. When another sheet is active the
            // method returns 0, which is also a real row index, so a 0 result alone does not show
            // which case occurred.
            if ((int)sheetView.Tag == 40000012)
            {
                // Rows are scanned from 0 upward, so if the heading appears more than once, the
                // topmost row wins. A sheet with RowCount 0 skips the loop and goes straight to
                // the fallback.
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // On this sheet the heading sits in column 1. Trim removes only leading and
                    // trailing white space, so a label with different inner spacing or punctuation
                    // will not match.
                    if (sheetView.Cells[i, 1].Text.Trim() == "三、符合条件的环境保护、节能节水项目")
                    {
                        return i;
                    }
                }
                // This fallback is used when no row carries the heading. The A107020 heading
                // fallbacks follow 2n+4: section three gives 2*3+4 = 10 and section nine gives 22.
                // The totals row comes next at 24, and each button fallback sits one row below its
                // heading's fallback.
                return 10;
            }
            else
                return 0;
        }

        /// <summary>
        /// 四、符合条件的技术转让项目
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index4()
        {
            // Section four's fallback of 12 is two rows below section three's 10. That leaves room
            // for the single button row that GetA107020BTNIndex3 falls back to at 11.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // Only this literal and the fallback row differ from the section-three lookup.
                    // The sheet check, the column and the top-down search are the same.
                    if (sheetView.Cells[i, 1].Text.Trim() == "四、符合条件的技术转让项目")
                    {
                        return i;
                    }
                }
                return 12;
            }
            else
                return 0;
        }

        /// <summary>
        /// 五、实施清洁机制发展项目
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index5()
        {
            // For section five, the search stops at the first exact match in column 1. Otherwise
            // it returns 14, which is 2*5+4.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "五、实施清洁机制发展项目")
                    {
                        return i;
                    }
                }
                return 14;
            }
            else
                return 0;
        }

        /// <summary>
        /// 六、符合条件的节能服务公司实施合同能源管理项目
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index6()
        {
            // Section six follows the same rule. With no match it returns 16, and
            // GetA107020BTNIndex6 falls back to 17, directly below it.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "六、符合条件的节能服务公司实施合同能源管理项目")
                    {
                        return i;
                    }
                }
                return 16;
            }
            else
                return 0;
        }

        /// <summary>
        /// 七、线宽小于130纳米的集成电路生产项目
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index7()
        {
            // For section seven, a heading with any extra inner character will not equal the
            // literal, and the method then returns its fallback of 18.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "七、线宽小于130纳米的集成电路生产项目")
                    {
                        return i;
                    }
                }
                return 18;
            }
            else
                return 0;
        }

        /// <summary>
        /// 八、线宽小于65纳米或投资额超过150亿元的集成电路生产项目
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index8()
        {
            // The section-eight literal must match in full, including its digits and units. With
            // no match the result is 20.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "八、线宽小于65纳米或投资额超过150亿元的集成电路生产项目")
                    {
                        return i;
                    }
                }
                return 20;
            }
            else
                return 0;
        }

        /// <summary>
        /// 九、其他
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index9()
        {
            // This is the shortest heading in the group. Because equality is exact, a row whose
            // text only starts with it does not match. The fallback is 22.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "九、其他")
                    {
                        return i;
                    }
                }
                return 22;
            }
            else
                return 0;
        }

        /// <summary>
        /// 合计
        /// </summary>
        /// <returns></returns>
        private int GetA107020IndexHJ()
        {
            // If several rows in column 1 read 合计, the topmost is returned. With none, the result
            // is 24, two rows below section nine's 22.
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "合计")
                    {
                        return i;
                    }
                }
                return 24;
            }
            else
                return 0;
        }
        #region 按钮的下标
        /// <summary>
        /// Button lookups match the cell's Tag object in column 1 rather than its text, so a button
        /// cell is found whatever caption it shows.
        /// </summary>
        private int GetA107020BTNIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // Tag is checked for null first, and the && short-circuit keeps ToString from
                    // being called on cells with no Tag. The string form must equal the key
                    // exactly, because no trimming is applied here.
                    if (sheetView.Cells[i, 1].Tag!=null&&sheetView.Cells[i, 1].Tag.ToString() == "btnzjh1")
                    {
                        return i;
                    }
                }
                // Button fallbacks follow 2n+5, so button one gives 7 and button nine gives 23.
                // Each button fallback is one row above the heading fallback of the next section.
                return 7;
            }
            else
                return 0;
        }
        /// <summary>
        /// This lookup is keyed by btnzjh2. Its fallback of 9 is one row above the section-three
        /// heading fallback of 10.
        /// </summary>
        private int GetA107020BTNIndex2()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh2")
                    {
                        return i;
                    }
                }
                return 9;
            }
            else
                return 0;
        }
        /// <summary>
        /// Button three's fallback of 11 lies between section three's heading fallback of 10 and
        /// section four's of 12.
        /// </summary>
        private int GetA107020BTNIndex3()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh3")
                    {
                        return i;
                    }
                }
                return 11;
            }
            else
                return 0;
        }
        /// <summary>
        /// The first row whose column-1 Tag reads btnzjh4 wins, so a duplicated tag resolves to the
        /// topmost row. The fallback is 13, which is 2*4+5.
        /// </summary>
        private int GetA107020BTNIndex4()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh4")
                    {
                        return i;
                    }
                }
                return 13;
            }
            else
                return 0;
        }
        /// <summary>
        /// When any other sheet is active, this returns 0 before reading a single cell. On the
        /// A107020 sheet with no tagged row, it returns 15.
        /// </summary>
        private int GetA107020BTNIndex5()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh5")
                    {
                        return i;
                    }
                }
                return 15;
            }
            else
                return 0;
        }
        /// <summary>
        /// The btnzjh6 fallback of 17 is one row below section six's heading fallback of 16.
        /// </summary>
        private int GetA107020BTNIndex6()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh6")
                    {
                        return i;
                    }
                }
                return 17;
            }
            else
                return 0;
        }
        /// <summary>
        /// A Tag holding a non-string object matches only if its ToString output equals btnzjh7
        /// exactly. The fallback is 19.
        /// </summary>
        private int GetA107020BTNIndex7()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh7")
                    {
                        return i;
                    }
                }
                return 19;
            }
            else
                return 0;
        }
        /// <summary>
        /// With no tagged row the result is 21, between section eight's 20 and section nine's 22.
        /// </summary>
        private int GetA107020BTNIndex8()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh8")
                    {
                        return i;
                    }
                }
                return 21;
            }
            else
                return 0;
        }
        /// <summary>
        /// Button nine falls back to 23, directly above the totals row fallback of 24.
        /// </summary>
        private int GetA107020BTNIndex9()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000012)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Tag != null && sheetView.Cells[i, 1].Tag.ToString() == "btnzjh9")
                    {
                        return i;
                    }
                }
                return 23;
            }
            else
                return 0;
        }
        #endregion

        #endregion

        #region A107011
        /// <summary>
        /// 合计
        /// </summary>
        /// <returns></returns>
        private int GetA107011Index()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // This lookup needs Tag 40000010 rather than the A107020 value, so the same 合计 label
            // on another sheet is never matched. It also reads column 1 and falls back to row 7.
            if ((int)sheetView.Tag == 40000010)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "合计")
                    {
                        return i;
                    }
                }
                return 7;
            }
            else
                return 0;
        }
        #endregion
        #region A107042
        /// <summary>
        /// 税收优惠有关情况
        /// </summary>
        /// <returns></returns>
        private int GetA107042Index()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000016)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This sheet keeps its labels in column 0, not column 1, so a label placed in
                    // the other column would not be seen. The fallback is 5.
                    if (sheetView.Cells[i, 0].Text.Trim() == "税收优惠有关情况")
                    {
                        return i;
                    }
                }
                return 5;
            }
            else
                return 0;
        }
        #endregion
        #region 债务重组
        /// <summary>
        /// 债务人名称
        /// </summary>
        /// <returns></returns>
        private int GetZWCZBGBIndexZWRMC()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // All three lookups for sheet 40000018 read column 0. They fall back to rows 3, 5 and
            // 7, two rows apart. Each call rescans the sheet from row 0.
            if ((int)sheetView.Tag == 40000018)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "债务人名称")
                    {
                        return i;
                    }
                }
                return 3;
            }
            else
                return 0;
        }
        /// <summary>
        /// 债权人名称
        /// </summary>
        /// <returns></returns>
        private int GetZWCZBGBIndexZQRMC()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000018)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // Only the literal and the fallback of 5 differ from the debtor-name lookup
                    // above.
                    if (sheetView.Cells[i, 0].Text.Trim() == "债权人名称")
                    {
                        return i;
                    }
                }
                return 5;
            }
            else
                return 0;
        }
        /// <summary>
        /// 债务重组方式
        /// </summary>
        /// <returns></returns>
        private int GetZWCZBGBIndexZWCZFS()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000018)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is the last of the three labels on this sheet. With no match it returns
                    // 7.
                    if (sheetView.Cells[i, 0].Text.Trim() == "债务重组方式")
                    {
                        return i;
                    }
                }
                return 7;
            }
            else
                return 0;
        }
        #endregion
        #region 股权收购
        /// <summary>
        /// 股权转让方信息
        /// </summary>
        /// <returns></returns>
        private int GetGQSGBGBIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // The sheet 40000019 lookups fall back to 5, 8, 11, 15 and 20. The gaps widen (3, 3,
            // 4, 5), so each fallback is fixed per label rather than computed.
            if ((int)sheetView.Tag == 40000019)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "股权转让方信息")
                    {
                        return i;
                    }
                }
                return 5;
            }
            else
                return 0;
        }
        /// <summary>
        /// 股权转让方信息项目明细信息
        /// </summary>
        /// <returns></returns>
        private int GetGQSGBGBIndex2()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000019)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This literal begins with the whole label of GetGQSGBGBIndex1. The exact
                    // comparison keeps the two apart, so each method returns its own row. The
                    // fallback is 8.
                    if (sheetView.Cells[i, 0].Text.Trim() == "股权转让方信息项目明细信息")
                    {
                        return i;
                    }
                }
                return 8;
            }
            else
                return 0;
        }
        /// <summary>
        /// 股权转让方信息实际取得股权及其他资产
        /// </summary>
        /// <returns></returns>
        private int GetGQSGBGBIndex3()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000019)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is another label that starts with the first lookup's text. Equality,
                    // not prefix matching, decides, and the fallback is 11.
                    if (sheetView.Cells[i, 0].Text.Trim() == "股权转让方信息实际取得股权及其他资产")
                    {
                        return i;
                    }
                }
                return 11;
            }
            else
                return 0;
        }
        /// <summary>
        /// 股权收购信息
        /// </summary>
        /// <returns></returns>
        private int GetGQSGBGBIndex4()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000019)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // With no exact match for this label in column 0, the method returns 15.
                    if (sheetView.Cells[i, 0].Text.Trim() == "股权收购信息")
                    {
                        return i;
                    }
                }
                return 15;
            }
            else
                return 0;
        }
        /// <summary>
        /// 股权收购方
        /// </summary>
        /// <returns></returns>
        private int GetGQSGBGBIndex5()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000019)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This label shares its first characters with the one in GetGQSGBGBIndex4 but
                    // is a separate literal. The fallback is 20, the last on this sheet.
                    if (sheetView.Cells[i, 0].Text.Trim() == "股权收购方")
                    {
                        return i;
                    }
                }
                return 20;
            }
            else
                return 0;
        }
        #endregion

        #region 资产收购
        /// <summary>
        /// 资产转让方
        /// </summary>
        /// <returns></returns>
        private int GetZCSGBGBIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Sheet 40000020 lookups fall back to 9, 14, 18, 26 and 29. The largest gap, eight
            // rows, lies between the third and fourth labels.
            if ((int)sheetView.Tag == 40000020)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "资产转让方")
                    {
                        return i;
                    }
                }
                return 9;
            }
            else
                return 0;
        }
        /// <summary>
        /// 资产转让方实际取得股权及其他资产
        /// </summary>
        /// <returns></returns>
        private int GetZCSGBGBIndex2()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000020)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // The first lookup's label is a prefix of this one. Exact equality ensures
                    // that row is not returned here. The fallback is 14.
                    if (sheetView.Cells[i, 0].Text.Trim() == "资产转让方实际取得股权及其他资产")
                    {
                        return i;
                    }
                }
                return 14;
            }
            else
                return 0;
        }
        /// <summary>
        /// 资产受让的信息
        /// </summary>
        /// <returns></returns>
        private int GetZCSGBGBIndex3()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000020)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This section label falls back to 18 when no column-0 cell matches after
                    // trimming.
                    if (sheetView.Cells[i, 0].Text.Trim() == "资产受让的信息")
                    {
                        return i;
                    }
                }
                return 18;
            }
            else
                return 0;
        }
        /// <summary>
        /// 资产受让方
        /// </summary>
        /// <returns></returns>
        private int GetZCSGBGBIndex4()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000020)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This shorter label is a prefix of the one in GetZCSGBGBIndex5, and each
                    // still matches only its own row. The fallback is 26.
                    if (sheetView.Cells[i, 0].Text.Trim() == "资产受让方")
                    {
                        return i;
                    }
                }
                return 26;
            }
            else
                return 0;
        }
        /// <summary>
        /// 资产受让方实际取得股权及其他资产
        /// </summary>
        /// <returns></returns>
        private int GetZCSGBGBIndex5()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000020)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is the last label on the sheet. Its fallback of 29 is three rows below
                    // the previous label's 26.
                    if (sheetView.Cells[i, 0].Text.Trim() == "资产受让方实际取得股权及其他资产")
                    {
                        return i;
                    }
                }
                return 29;
            }
            else
                return 0;
        }
        #endregion

        #region 企业合并
        /// <summary>
        /// 被合并企业信息
        /// </summary>
        /// <returns></returns>
        private int GetQYHBBGBIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Sheet 40000021 lookups fall back to 5, 8, 11 and 23. With no match for this first
            // label in column 0, the result is 5.
            if ((int)sheetView.Tag == 40000021)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "被合并企业信息")
                    {
                        return i;
                    }
                }
                return 5;
            }
            else
                return 0;
        }
        /// <summary>
        /// 被合并企业股东信息
        /// </summary>
        /// <returns></returns>
        private int GetQYHBBGBIndex2()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000021)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // Only the literal and the fallback of 8 differ from the lookup above. The Tag
                    // value and column 0 are the same.
                    if (sheetView.Cells[i, 0].Text.Trim() == "被合并企业股东信息")
                    {
                        return i;
                    }
                }
                return 8;
            }
            else
                return 0;
        }
        /// <summary>
        /// 企业合并信息
        /// </summary>
        /// <returns></returns>
        private int GetQYHBBGBIndex3()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000021)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This label falls back to 11, three rows after the previous one.
                    if (sheetView.Cells[i, 0].Text.Trim() == "企业合并信息")
                    {
                        return i;
                    }
                }
                return 11;
            }
            else
                return 0;
        }
        /// <summary>
        /// 被合并企业股东取得股权和其他资产情况
        /// </summary>
        /// <returns></returns>
        private int GetQYHBBGBIndex4()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000021)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // The fallback of 23 is twelve rows past the previous label's 11, the widest
                    // gap in this group.
                    if (sheetView.Cells[i, 0].Text.Trim() == "被合并企业股东取得股权和其他资产情况")
                    {
                        return i;
                    }
                }
                return 23;
            }
            else
                return 0;
        }
        #endregion

        #region 企业分立
        /// <summary>
        /// 被分立企业股东信息
        /// </summary>
        /// <returns></returns>
        private int GetQYFLBGBIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Sheet 40000022 lookups fall back to 8, 11, 14 and 22. This first one scans column 0
            // like the other restructuring sheets.
            if ((int)sheetView.Tag == 40000022)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "被分立企业股东信息")
                    {
                        return i;
                    }
                }
                return 8;
            }
            else
                return 0;
        }
        /// <summary>
        /// 分立企业信息
        /// </summary>
        /// <returns></returns>
        private int GetQYFLBGBIndex2()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000022)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This label falls back to 11, three rows after the previous label's 8.
                    if (sheetView.Cells[i, 0].Text.Trim() == "分立企业信息")
                    {
                        return i;
                    }
                }
                return 11;
            }
            else
                return 0;
        }
        /// <summary>
        /// 企业分立信息
        /// </summary>
        /// <returns></returns>
        private int GetQYFLBGBIndex3()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000022)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // When another sheet is active the result is 0. On sheet 40000022 with no
                    // match it is 14.
                    if (sheetView.Cells[i, 0].Text.Trim() == "企业分立信息")
                    {
                        return i;
                    }
                }
                return 14;
            }
            else
                return 0;
        }
        /// <summary>
        /// 被分立企业股东取得股权和其他资产情况
        /// </summary>
        /// <returns></returns>
        private int GetQYFLBGBIndex4()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000022)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is the last label on the sheet. Its fallback of 22 is eight rows after
                    // 14.
                    if (sheetView.Cells[i, 0].Text.Trim() == "被分立企业股东取得股权和其他资产情况")
                    {
                        return i;
                    }
                }
                return 22;
            }
            else
                return 0;
        }
        #endregion

        #region 企业重组涉及递延纳税事项
        /// <summary>
        /// 重组类型
        /// </summary>
        /// <returns></returns>
        private int GetQYCZSDSTSXSWCLTJBIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // This is the single lookup for sheet 40000023. With no row reading the label in
            // column 0, it returns row 3.
            if ((int)sheetView.Tag == 40000023)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "重组类型")
                    {
                        return i;
                    }
                }
                return 3;
            }
            else
                return 0;
        }
        #endregion
        #region 居民企业资产划转适用特殊性税务处理申报表
        /// <summary>
        /// 划转双方为关系2时填报
        /// </summary>
        /// <returns></returns>
        private int GetJMQYZCHZTSXSWCLSBBIndexHZSFGXW2()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Sheet 40000024 lookups fall back to 12, 16 and 19.
            if ((int)sheetView.Tag == 40000024)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // The literal includes a digit, so the cell must carry that exact character as
                    // well.
                    if (sheetView.Cells[i, 0].Text.Trim() == "划转双方为关系2时填报")
                    {
                        return i;
                    }
                }
                return 12;
            }
            else
                return 0;
        }
        /// <summary>
        /// 会计处理划出方
        /// </summary>
        /// <returns></returns>
        private int GetJMQYZCHZTSXSWCLSBBIndexHCF()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000024)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This lookup needs a column-0 cell reading exactly this label. Otherwise it
                    // returns 16.
                    if (sheetView.Cells[i, 0].Text.Trim() == "会计处理划出方")
                    {
                        return i;
                    }
                }
                return 16;
            }
            else
                return 0;
        }
        /// <summary>
        /// 会计处理划入方
        /// </summary>
        /// <returns></returns>
        private int GetJMQYZCHZTSXSWCLSBBIndexHRF()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000024)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is the last label for sheet 40000024, with a fallback of 19.
                    if (sheetView.Cells[i, 0].Text.Trim() == "会计处理划入方")
                    {
                        return i;
                    }
                }
                return 19;
            }
            else
                return 0;
        }
        #endregion

        #region 固定资产(含飞机、火车、轮船等,不含房屋、建筑物)投资抵扣应纳税所得税明细表
        /// <summary>
        /// 合计
        /// </summary>
        /// <returns></returns>
        private int GetFHBXZCTZDYNSTZMXBIndex1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // The 合计 literal is also sought on the A107020 and A107011 sheets. The Tag check
            // limits this lookup to sheet 40000025 and column 0. The fallback is 7.
            if ((int)sheetView.Tag == 40000025)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "合计")
                    {
                        return i;
                    }
                }
                return 7;
            }
            else
                return 0;
        }

        #endregion
        #region 汇总纳税企业分支机构报告表应享受的企业所得税优惠情况表
        /// <summary>
        /// 分支机构备案情况表
        /// </summary>
        /// <returns></returns>
        private int GetHZNSQYFZJGYBAYHSXQD1()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // This is the only lookup for sheet 40000026. It searches column 0 and falls back to
            // row 4.
            if ((int)sheetView.Tag == 40000026)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "分支机构备案情况表")
                    {
                        return i;
                    }
                }
                return 4;
            }
            else
                return 0;
        }

        #endregion
        #region 研发相关情况归集表

        /// <summary>
        /// 六、其他相关费用小计
        /// </summary>
        /// <returns></returns>
        private int GetYFXGQKGJB6rowStart()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Sheet 40000001 labels sit in column 1, as on the A107020 sheet, so the column here
            // must stay 1 for the label to be found. The fallback is 29.
            if ((int)sheetView.Tag == 40000001)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 1].Text.Trim() == "六、其他相关费用小计")
                    {
                        return i;
                    }
                }
                return 29;
            }
            else
                return 0;
        }
        /// <summary>
        /// 七、委托外部机构或个人进行研发活动所发生的费用
        /// </summary>
        /// <returns></returns>
        private int GetYFXGQKGJB7rowStart()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000001)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is the second label on this sheet. With no exact match it returns 33,
                    // four rows after the previous fallback.
                    if (sheetView.Cells[i, 1].Text.Trim() == "七、委托外部机构或个人进行研发活动所发生的费用")
                    {
                        return i;
                    }
                }
                return 33;
            }
            else
                return 0;
        }
        #endregion
        #region 受控外国企业信息报告表

        /// <summary>
        /// 四、持有受控外国企业股份的中国居民股东持股信息。
        /// </summary>
        /// <returns></returns>
        private int GetSKWGQYXXBGB4rowStart()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000002)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // The cell must read exactly this literal in column 0, with no trailing
                    // punctuation. The fallback is 12.
                    if (sheetView.Cells[i, 0].Text.Trim() == "四、持有受控外国企业股份的中国居民股东持股信息")
                    {
                        return i;
                    }
                }
                return 12;
            }
            else
                return 0;
        }

        /// <summary>
        /// 五、例外适用情况
        /// </summary>
        /// <returns></returns>
        private int GetSKWGQYXXBGB5rowStart()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000002)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // Sheet 40000002 falls back to 12, 15 and 20. This middle label gives 15 when
                    // no cell matches.
                    if (sheetView.Cells[i, 0].Text.Trim() == "五、例外适用情况")
                    {
                        return i;
                    }
                }
                return 15;
            }
            else
                return 0;
        }

        /// <summary>
        /// 六、受控外国企业利润分配
        /// </summary>
        /// <returns></returns>
        private int GetSKWGQYXXBGB6rowStart()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 40000002)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    // This is the last label on this sheet. With no match it returns 20, five rows
                    // after the previous fallback.
                    if (sheetView.Cells[i, 0].Text.Trim() == "六、受控外国企业利润分配")
                    {
                        return i;
                    }
                }
                return 20;
            }
            else
                return 0;
        }
        #endregion
        #endregion InDeclare  剔除标志设置
        /// <summary>
        /// The handler ignores both sender and the event arguments, so it does not depend on which
        /// tab was clicked.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
           // The handler only raises the flag. Nothing in this method resets it, so it stays true
           // after the first tab click until other code clears it.
           bIsClickSheet = true; 
        }
    }
}
