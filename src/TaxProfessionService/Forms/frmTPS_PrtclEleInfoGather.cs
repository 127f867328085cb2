/*
 * Collects the details of a service agreement between a client and the logged-in agency on a
 * spreadsheet form, and submits them as XML. When the form is shown it fills in the agency's own
 * details from a registry lookup and fetches the agency number, its category and its staff list.
 * Any of several failed checks disables the toolbar and the sheet. Every remote call runs in two
 * steps: a "GetApply" request, then a "GetSlJG" request that carries the first reply's Value, and
 * an INFO flag from either step stops the flow. Service-item rows begin at row 17 and run down to
 * just above the last two rows of the sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.TaxProfessionService.Forms.PackData;
using Pelbevio.eTax.TaxProfessionService.Model;

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
	/// <summary>
	/// The sheet's layout comes from a template file, so every cell address in this class assumes
	/// that template.
	/// </summary>
	public class frmTPS_PrtclEleInfoGather : Form
	{
		private ToolStrip toolStrip1;

		private FpSpread fpSpread1;

		private SheetView fpSpread1_Sheet1;

		private ToolStripButton tsbSubmit;

		private ToolStripButton tsbClear;

		private ToolStripButton tsbAddFWXM;

		private ToolStripButton tsbDeleteFWXM;

		private ToolStripButton tsbPrint;

		/// <summary>
		/// The form sets this to STATE_ADD on load and to STATE_MODIFY after an existing agreement
		/// is displayed.
		/// </summary>
		public EnumEditState _pubEdit;

		/// <summary>
		/// Staff of the agency, loaded by GetRY and handed to the staff picker for column 4.
		/// </summary>
		private List<PersonInfo> lstPersonInfo = new List<PersonInfo>();

		/// <summary>
		/// The same instance is filled and returned by GetProtocol on every submit, and InitXYXX
		/// replaces it with a queried agreement.
		/// </summary>
		private ProtocolInfo objProtocolInfo = new ProtocolInfo();

		/// <summary>
		/// The field initializer runs before the constructor body, so the code table is read from
		/// disk as soon as the form is constructed. It holds both the top-level entries and the
		/// detail entries, distinguished by their code suffixes.
		/// </summary>
		private List<SelectEntity> lstWTXMLX = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, "TaxProfessionService\\XMLDB\\DM_SSZYFWWTXM.xml"), "DM_SSZYFWWTXM");

		/// <summary>
		/// Client (entrusting party) details, filled by ShowWTR once a code is entered and read by
		/// GetProtocol.
		/// </summary>
		private NSRxx objWTR = new NSRxx();

		/// <summary>
		/// Details of the agency itself, filled by ShowSTR.
		/// </summary>
		private NSRxx objSTR = new NSRxx();

		/// <summary>
		/// Agency number from GetJGXH. It stays empty until that lookup succeeds, and the Shown
		/// handler treats empty as "not registered".
		/// </summary>
		private string JGXH = "";

		/// <summary>
		/// Agency category from GetJGXH. Only "01", "02" and "03" are accepted, and "02" adds one
		/// more required field.
		/// </summary>
		private string SSZYFWJGLB_DM;

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the reset button is created hidden, and the spreadsheet's key, change
		/// and click events drive the client lookup and the item pickers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelbevio.eTax.TaxProfessionService.Forms.frmTPS_PrtclEleInfoGather));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbSubmit = new System.Windows.Forms.ToolStripButton();
			this.tsbClear = new System.Windows.Forms.ToolStripButton();
			this.tsbAddFWXM = new System.Windows.Forms.ToolStripButton();
			this.tsbDeleteFWXM = new System.Windows.Forms.ToolStripButton();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1_Sheet1).BeginInit();
			base.SuspendLayout();
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[5]
			{
				this.tsbSubmit,
				this.tsbClear,
				this.tsbAddFWXM,
				this.tsbDeleteFWXM,
				this.tsbPrint
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(665, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.tsbSubmit.Image = (System.Drawing.Image)resources.GetObject("tsbSubmit.Image");
			this.tsbSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSubmit.Name = "tsbSubmit";
			this.tsbSubmit.Size = new System.Drawing.Size(52, 22);
			this.tsbSubmit.Text = "提交";
			this.tsbSubmit.Click += new System.EventHandler(tsbSubmit_Click);
			this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClear.Name = "tsbClear";
			this.tsbClear.Size = new System.Drawing.Size(36, 22);
			this.tsbClear.Text = "重置";
			this.tsbClear.Visible = false;
			this.tsbClear.Click += new System.EventHandler(tsbClear_Click);
			this.tsbAddFWXM.Image = (System.Drawing.Image)resources.GetObject("tsbAddFWXM.Image");
			this.tsbAddFWXM.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddFWXM.Name = "tsbAddFWXM";
			this.tsbAddFWXM.Size = new System.Drawing.Size(100, 22);
			this.tsbAddFWXM.Text = "增加服务项目";
			this.tsbAddFWXM.Click += new System.EventHandler(tsbAddFWXM_Click);
			this.tsbDeleteFWXM.Image = (System.Drawing.Image)resources.GetObject("tsbDeleteFWXM.Image");
			this.tsbDeleteFWXM.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDeleteFWXM.Name = "tsbDeleteFWXM";
			this.tsbDeleteFWXM.Size = new System.Drawing.Size(100, 22);
			this.tsbDeleteFWXM.Text = "删除服务项目";
			this.tsbDeleteFWXM.Click += new System.EventHandler(tsbDeleteFWXM_Click);
			this.tsbPrint.Image = (System.Drawing.Image)resources.GetObject("tsbPrint.Image");
			this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(52, 22);
			this.tsbPrint.Text = "打印";
			this.tsbPrint.Click += new System.EventHandler(tsbPrint_Click);
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Location = new System.Drawing.Point(0, 25);
			this.fpSpread1.Name = "fpSpread1";
			this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[1]
			{
				this.fpSpread1_Sheet1
			});
			this.fpSpread1.Size = new System.Drawing.Size(665, 419);
			this.fpSpread1.TabIndex = 1;
			this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(fpSpread1_DialogKey);
			this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpread1_Change);
			this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(fpSpread1_CellClick);
			this.fpSpread1_Sheet1.Reset();
			this.fpSpread1_Sheet1.SheetName = "Sheet1";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(665, 444);
			base.Controls.Add(this.fpSpread1);
			base.Controls.Add(this.toolStrip1);
			base.Name = "frmTPS_PrtclEleInfoGather";
			this.Text = "协议要素信息采集表";
			base.Load += new System.EventHandler(frmTPS_PrtclEleInfoGather_Load);
			base.Shown += new System.EventHandler(frmTPS_PrtclEleInfoGather_Shown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1_Sheet1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public frmTPS_PrtclEleInfoGather()
		{
			InitializeComponent();
		}

		private void frmTPS_PrtclEleInfoGather_Load(object sender, EventArgs e)
		{
			// Opening the template replaces the whole sheet, so any cell types must be set after
			// this call.
			_pubEdit = EnumEditState.STATE_ADD;
			string path = Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "PrtclEleInfoGather.xml");
			fpSpread1.Open(path);
			// The first item row's column 0 lists only top-level entries, those whose code ends in
			// "0000".
			fpSpread1.ActiveSheet.Cells[17, 0].CellType = InitCombo(lstWTXMLX.FindAll((SelectEntity o) => o.StrCode.EndsWith("0000")));
		}

		private void tsbSubmit_Click(object sender, EventArgs e)
		{
			try
			{
				// Validation shows its own message, so a failed check simply returns here.
				if (!CheckData())
				{
					return;
				}
				ProtocolInfo protocol = GetProtocol();
				// JGXH goes into the request alongside the collected agreement.
				string content = YWXMLGather.SetPrtclEleInfo(protocol, JGXH);
				JResult applyJFlag = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "SJJZ.SF.BCSSZYFWXYCJXX", "GetApply", "", "", "1"));
				// INFO from the first step carries a message to show instead of a ticket, so the
				// second step is skipped.
				if (applyJFlag.Flag == EnumJFlag.INFO)
				{
					MessageEx.ShowInfoMsg(applyJFlag.Value);
				}
				else
				{
					// The first step's Value is passed as the key that fetches the processing
					// result.
					JResult sljg = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "C00.TY.JGCX.fkjgcx", "GetSlJG", applyJFlag.Value, "", "1"));
					if (sljg.Flag == EnumJFlag.INFO)
					{
						MessageEx.ShowInfoMsg(sljg.Value);
						return;
					}
					MessageEx.ShowOkMsg("提交成功");
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(sljg.Value);
					// The assigned collection number is read from the result XML, kept on the
					// agreement and shown in cell [0,2].
					objProtocolInfo.objProInfo.Wtxyxxcjbh = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/sszyfwxyxxbVO/wtxyxxcjbh").InnerText;
					fpSpread1.ActiveSheet.Cells[0, 2].Text = objProtocolInfo.objProInfo.Wtxyxxcjbh;
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex);
			}
		}

		private bool CheckData()
		{
			// rowIn, colIn and MC are parallel arrays: entry i names the cell at (rowIn[i],
			// colIn[i]) and the label used in its error message. Any change must keep all three
			// aligned.
			int[] rowIn = new int[13]
			{
				2,
				2,
				3,
				3,
				6,
				6,
				7,
				7,
				10,
				10,
				11,
				12,
				fpSpread1.ActiveSheet.Rows.Count - 2
			};
			int[] colIn = new int[13]
			{
				2,
				4,
				2,
				4,
				2,
				4,
				2,
				4,
				2,
				4,
				2,
				2,
				2
			};
			string[] MC = new string[13]
			{
				"委托人省份",
				"委托人统一社会信用代码",
				"委托人名称",
				"委托人主管税务机关",
				"受托人省份",
				"受托人统一社会信用代码",
				"受托人名称",
				"受托人主管税务机关",
				"服务期限起",
				"服务期限止",
				"协议金额",
				"服务协议摘要",
				"经办人员"
			};
			SheetView sv = fpSpread1.ActiveSheet;
			// Category "02" adds cell [11,4] as a required field, matching the label the Shown
			// handler puts in [11,3].
			if (SSZYFWJGLB_DM == "02")
			{
				rowIn = new int[14]
				{
					2,
					2,
					3,
					3,
					6,
					6,
					7,
					7,
					10,
					10,
					11,
					12,
					fpSpread1.ActiveSheet.Rows.Count - 2,
					11
				};
				colIn = new int[14]
				{
					2,
					4,
					2,
					4,
					2,
					4,
					2,
					4,
					2,
					4,
					2,
					2,
					2,
					4
				};
				MC = new string[14]
				{
					"委托人省份",
					"委托人统一社会信用代码",
					"委托人名称",
					"委托人主管税务机关",
					"受托人省份",
					"受托人统一社会信用代码",
					"受托人名称",
					"受托人主管税务机关",
					"服务期限起",
					"服务期限止",
					"协议金额",
					"服务协议摘要",
					"经办人员",
					"是否在同一纳税年度为委托人提供审计服务"
				};
			}
			// Stops at the first blank cell, so the user sees one message at a time.
			for (int i = 0; i < rowIn.Length; i++)
			{
				if (sv.Cells[rowIn[i], colIn[i]].Text.Trim().Length == 0)
				{
					MessageEx.ShowInfoMsg(ModelInfo.SoftName + MC[i] + "不能为空");
					return false;
				}
			}
			// The start date must be strictly earlier than the end date. For example, a period
			// from 2020-01-01 to 2020-01-01 is rejected.
			if (Convert.ToDateTime(sv.Cells[10, 2].Value) >= Convert.ToDateTime(sv.Cells[10, 4].Value))
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + "服务时间起不能等于大于服务时间止");
				return false;
			}
			// Item rows run from 17 to Rows.Count - 3. Each needs a top-level value in column 0
			// and a chosen staff member, whose number is kept in column 4's Tag rather than in its
			// text.
			for (int j = 17; j < sv.Rows.Count - 2; j++)
			{
				if (sv.Cells[j, 0].Value == null || sv.Cells[j, 0].Value.ToString().Length == 0)
				{
					MessageEx.ShowInfoMsg(ModelInfo.SoftName + "委托服务项目不能为空");
					return false;
				}
				if (sv.Cells[j, 4].Tag == null || sv.Cells[j, 4].Tag.ToString().Length == 0)
				{
					MessageEx.ShowInfoMsg(ModelInfo.SoftName + "委派服务人员不能为空");
					return false;
				}
			}
			return true;
		}

		private ProtocolInfo GetProtocol()
		{
			// Commits any cell still being edited so that its value is read below.
			fpSpread1.StopCellEditing();
			SheetView sv = fpSpread1.ActiveSheet;
			objProtocolInfo.objProInfo.Fwqxq = Convert.ToDateTime(sv.Cells[10, 2].Value).ToString("yyyy-MM-dd");
			objProtocolInfo.objProInfo.Fwqxz = Convert.ToDateTime(sv.Cells[10, 4].Value).ToString("yyyy-MM-dd");
			objProtocolInfo.objProInfo.Htje = sv.Cells[11, 2].Text.Trim();
			objProtocolInfo.objProInfo.Jbr = sv.Cells[sv.Rows.Count - 2, 2].Text.Trim();
			objProtocolInfo.objProInfo.Strdjxh = PublicInfo.Sys_Comp.FxDjxh;
			objProtocolInfo.objProInfo.Strmc = sv.Cells[7, 2].Text.Trim();
			objProtocolInfo.objProInfo.Strtyshxydm = sv.Cells[6, 4].Text.Trim();
			objProtocolInfo.objProInfo.StrxzqhDm = objSTR.xzqhDm;
			objProtocolInfo.objProInfo.StrzgswjgDm = PublicInfo.Sys_Comp.FxZgswjDm;
			objProtocolInfo.objProInfo.Strzgswjgmc = PublicInfo.Sys_Comp.FxZgswjMc;
			objProtocolInfo.objProInfo.Wtnr = sv.Cells[12, 2].Text.Trim();
			objProtocolInfo.objProInfo.Wtrdjxh = objWTR.djxh;
			objProtocolInfo.objProInfo.Wtrmc = objWTR.mc;
			objProtocolInfo.objProInfo.Wtrtyshxydm = objWTR.tyshxydm;
			objProtocolInfo.objProInfo.WtrxzqhDm = objWTR.xzqhDm;
			objProtocolInfo.objProInfo.WtrzgswjgDm = objWTR.zgswjgDm;
			objProtocolInfo.objProInfo.Wtrzgswjgmc = objWTR.zgswjgMc;
			objProtocolInfo.objProInfo.JsrDm = PublicInfo.Sys_Comp.FxZgswskfjDm;
			objProtocolInfo.objProInfo.Jsrmc = PublicInfo.Sys_Comp.FxZgswjMc;
			// This is the category-"02" field, empty when the cell holds no value.
			objProtocolInfo.objProInfo.Sftynwwtrtgsjfw = ((sv.Cells[11, 4].Value == null) ? "" : sv.Cells[11, 4].Value.ToString().Trim());
			objProtocolInfo.objProInfo.Lrrq = DateTime.Now.ToString("yyyy-MM-dd");
			objProtocolInfo.objProInfo.JsswjgDm = PublicInfo.Sys_Comp.FxZgswjDm;
			objProtocolInfo.objProInfo.Jsswjgmc = PublicInfo.Sys_Comp.FxZgswjMc;
			// The item list is cleared so that repeated submits don't add duplicate rows.
			objProtocolInfo.objLstProProjectInfo.Clear();
			for (int i = 17; i < sv.Rows.Count - 2; i++)
			{
				string fwxm = "";
				// The most specific selection wins: the comma-joined detail codes in column 3's
				// Tag, then the code in column 2, then the top-level code in column 0, otherwise
				// an empty string.
				if (sv.Cells[i, 3].Text.Trim().Length != 0 && sv.Cells[i, 3].Value != null && sv.Cells[i, 3].Value.ToString().Length != 0 && sv.Cells[i, 3].Tag != null)
				{
					fwxm = sv.Cells[i, 3].Tag.ToString().Trim();
				}
				else if (sv.Cells[i, 2].Text.Trim().Length != 0 && sv.Cells[i, 2].Value != null && sv.Cells[i, 2].Value.ToString().Length != 0)
				{
					fwxm = sv.Cells[i, 2].Value.ToString().Trim();
				}
				else if (sv.Cells[i, 0].Text.Trim().Length != 0 && sv.Cells[i, 0].Value != null && sv.Cells[i, 0].Value.ToString().Length != 0)
				{
					fwxm = sv.Cells[i, 0].Value.ToString().Trim();
				}
				// wtfwry relies on CheckData having confirmed that column 4's Tag is present on
				// every item row.
				objProtocolInfo.objLstProProjectInfo.Add(new ProProjectInfo
				{
					wtrdjxh = objWTR.djxh,
					strdjxh = objSTR.djxh,
					lrrq = DateTime.Now.ToString("yyyy-MM-dd"),
					wtfwry = sv.Cells[i, 4].Tag.ToString().Trim(),
					fwxm = fwxm
				});
			}
			return objProtocolInfo;
		}

		private void tsbClear_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// InitSTR runs first and fills the agency's rows whatever the outcome of the checks below.
		/// </summary>
		private void frmTPS_PrtclEleInfoGather_Shown(object sender, EventArgs e)
		{
			InitSTR();
			List<SelectEntity> selectEntityList = lstWTXMLX.FindAll((SelectEntity o) => o.StrCode.EndsWith("0000"));
			fpSpread1.ActiveSheet.Cells[17, 0].CellType = InitCombo(selectEntityList);
			try
			{
				// Any lookup failure or exception leads to the same "not registered" message, and
				// the form is left disabled.
				if (!GetJGXH())
				{
					MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
					toolStrip1.Enabled = false;
					fpSpread1.Enabled = false;
					return;
				}
			}
			catch (Exception)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
				toolStrip1.Enabled = false;
				fpSpread1.Enabled = false;
				return;
			}
			// A lookup that succeeded but returned an empty agency number is treated the same way.
			if (JGXH == string.Empty)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
				toolStrip1.Enabled = false;
				fpSpread1.Enabled = false;
			}
			else if (SSZYFWJGLB_DM != "02" && SSZYFWJGLB_DM != "01" && SSZYFWJGLB_DM != "03")
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人不属于三所机构，专项服务业务不能办理！");
				toolStrip1.Enabled = false;
				fpSpread1.Enabled = false;
			}
			else if (PublicInfo.Sys_Comp.FxNsrztDm != "03")
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人当前状态为非正常服务状态，如需采集服务协议信息，先恢复服务状态为正常！");
				toolStrip1.Enabled = false;
				fpSpread1.Enabled = false;
			}
			else
			{
				// Only category "02" shows this extra required label, which CheckData then
				// enforces at [11,4].
				if (SSZYFWJGLB_DM == "02")
				{
					fpSpread1.ActiveSheet.Cells[11, 3].Text = "*是否在同一纳税年度为委托人提供审计服务";
				}
				// The staff list is loaded only when every check has passed, so the column-4
				// picker is empty otherwise.
				GetRY();
			}
		}

		/// <summary>
		/// Builds a combo from codes and names. Because EditorValue is ItemData, a cell's Value
		/// holds the code rather than the displayed name, and the prefix matching in the Change and
		/// click handlers depends on that.
		/// </summary>
		private ComboBoxCellType InitCombo(List<SelectEntity> lst)
		{
			string[] DM_SL = new string[lst.Count];
			string[] dM_SL_MC = new string[lst.Count];
			for (int i = 0; i < lst.Count; i++)
			{
				DM_SL[i] = lst[i].StrCode;
				dM_SL_MC[i] = lst[i].StrName;
			}
			return new ComboBoxCellType
			{
				ItemData = DM_SL,
				Items = dM_SL_MC,
				EditorValue = EditorValue.ItemData,
				AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter,
				Editable = true
			};
		}

		/// <summary>
		/// Fills the agency's rows directly from the logged-in session rather than from a registry
		/// lookup.
		/// </summary>
		private void InitSTFXX()
		{
			SheetView sv = fpSpread1.ActiveSheet;
			objSTR.djxh = PublicInfo.Sys_Comp.FxDjxh;
			sv.Cells[6, 2].Text = "";
			sv.Cells[6, 4].Text = PublicInfo.Sys_Comp.NSRSBH;
			sv.Cells[7, 2].Text = PublicInfo.Sys_Comp.NSRMC;
			sv.Cells[7, 4].Text = PublicInfo.Sys_Comp.FxZgswjMc;
			sv.Cells[8, 2].Text = PublicInfo.Sys_Comp.ZCDZ;
		}

		private void tsbAddFWXM_Click(object sender, EventArgs e)
		{
			try
			{
				fpSpread1.StopCellEditing();
				SheetView sv = fpSpread1.ActiveSheet;
				// Inserts the row just above the two closing rows. For example, with 20 rows the
				// insert goes at 18, the count becomes 21, and the new row is 18 = Count - 3.
				sv.AddRows(sv.Rows.Count - 2, 1);
				// Copies the formatting and cell types of the previous last item row (Count - 4)
				// onto the new row, and the loop below then blanks its text.
				sv.CopyRange(sv.Rows.Count - 4, 0, sv.Rows.Count - 3, 0, 1, sv.ColumnCount, false);
				for (int i = 0; i < sv.ColumnCount; i++)
				{
					sv.Cells[sv.Rows.Count - 3, i].Text = "";
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex);
			}
		}

		private void tsbDeleteFWXM_Click(object sender, EventArgs e)
		{
			try
			{
				fpSpread1.StopCellEditing();
				SheetView sv = fpSpread1.ActiveSheet;
				int startRowIndex = 17;
				int endRowIndex = sv.RowCount - 3;
				// Acts only when the active cell is on an item row. Rows outside 17 to RowCount -
				// 3 are ignored.
				if (sv.ActiveCell.Row.Index >= startRowIndex && sv.ActiveCell.Row.Index <= endRowIndex)
				{
					// The first item row is cleared rather than removed, so at least one item row
					// always remains.
					if (sv.ActiveCell.Row.Index == startRowIndex)
					{
						for (int i = 0; i < sv.ColumnCount; i++)
						{
							sv.Cells[sv.ActiveCell.Row.Index, i].Text = string.Empty;
						}
					}
					else
					{
						sv.Rows.Remove(sv.ActiveCell.Row.Index, 1);
					}
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex);
			}
		}

		private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
		{
			SheetView sv = fpSpread1.ActiveSheet;
			try
			{
				// Column 3 opens a multi-select of detail entries for the row's column-2 choice.
				// It needs both column 0 and column 2 to have values.
				if (e.Row > 16 && e.Row < fpSpread1.ActiveSheet.Rows.Count - 1 && e.Column == 3)
				{
					if (sv.Cells[e.Row, 2].Value == null || sv.Cells[e.Row, 0].Value == null)
					{
						return;
					}
					// Detail entries share the first four characters of the column-2 code and do
					// not end in "00". For example, with 120100 in column 2, 120101 qualifies but
					// 120100 does not.
					List<SelectEntity> lstAll = (from O in lstWTXMLX
						where !O.StrCode.EndsWith("00") && O.StrCode.StartsWith(sv.Cells[e.Row, 2].Value.ToString().Substring(0, 4))
						select O).ToList();
					frmJTXM frm = new frmJTXM
					{
						lstAll = lstAll
					};
					if (sv.Cells[e.Row, e.Column].Tag != null)
					{
						string[] strArr = sv.Cells[e.Row, e.Column].Tag.ToString().Split(',');
						for (int i = 0; i < strArr.Length; i++)
						{
							string item = strArr[i];
							// Preselects the codes saved earlier in the Tag. Single throws if a
							// saved code is missing from the table, and the outer catch then shows
							// the exception.
							frm.lstSelect.Add(lstWTXMLX.Single((SelectEntity O) => O.StrCode == item));
						}
					}
					// With no detail entries to offer, no dialog is shown.
					if (lstAll == null || lstAll.Count == 0)
					{
						return;
					}
					frm.StartPosition = FormStartPosition.Manual;
					int nWidth = SystemInformation.PrimaryMonitorSize.Width;
					int nHeight = SystemInformation.PrimaryMonitorSize.Height;
					// Places the dialog's top-left corner at the centre of the primary screen.
					frm.Location = new Point(nWidth / 2, nHeight / 2);
					frm.ShowDialog();
					if (frm.DialogResult == DialogResult.OK)
					{
						string strRet = string.Empty;
						string strCode = string.Empty;
						foreach (SelectEntity item2 in frm.lstSelect)
						{
							strRet = strRet + item2.StrName + ",";
							strCode = strCode + item2.StrCode + ",";
						}
						// Names go to the cell text and codes to the Tag, each comma-joined with
						// the trailing comma removed. GetProtocol later reads the codes from the
						// Tag.
						strRet = (strRet.EndsWith(",") ? strRet.Substring(0, strRet.Length - 1) : strRet);
						strCode = (strCode.EndsWith(",") ? strCode.Substring(0, strCode.Length - 1) : strCode);
						fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = strRet;
						fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = strCode;
					}
				}
				if (e.Row > 16 && e.Row < fpSpread1.ActiveSheet.Rows.Count - 1 && e.Column == 4)
				{
					// The staff picker receives the staff list, the current name and number, and
					// the agency number.
					frmRY frm2 = new frmRY(lstPersonInfo, fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text, (fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag == null) ? "" : fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString(), JGXH);
					frm2.StartPosition = FormStartPosition.Manual;
					int nWidth2 = SystemInformation.PrimaryMonitorSize.Width;
					int nHeight2 = SystemInformation.PrimaryMonitorSize.Height;
					frm2.Location = new Point(nWidth2 / 2, nHeight2 / 2);
					frm2.ShowDialog();
					if (frm2.DialogResult == DialogResult.OK)
					{
						fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm2.RetName;
						// The chosen staff number is kept in the Tag, which CheckData and
						// GetProtocol both require.
						fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm2.RetXH.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex);
			}
		}

		private void GetRY()
		{
			string content0 = YWXMLGather.CX_Person(JGXH);
			JResult applyJFlag = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(content0, "SJJZ.SF.QUERYSSJGRYXXFORDZSWJ", "GetApply", "", "", "1"));
			if (applyJFlag.Flag == EnumJFlag.INFO)
			{
				MessageEx.ShowInfoMsg(applyJFlag.Value);
				return;
			}
			// If either step returns INFO, lstPersonInfo keeps its previous contents.
			JResult sljg = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(content0, "C00.TY.JGCX.fkjgcx", "GetSlJG", applyJFlag.Value, "", "1"));
			if (sljg.Flag == EnumJFlag.INFO)
			{
				MessageEx.ShowInfoMsg(sljg.Value);
			}
			else
			{
				lstPersonInfo = DealWithResponse.RetRY_CX(sljg.Value);
			}
		}

		/// <summary>
		/// Cascades the item choices: a top-level pick in column 0 sets up column 2's choices, and
		/// column 3 falls back to free text when no detail entries exist.
		/// </summary>
		private void fpSpread1_Change(object sender, ChangeEventArgs e)
		{
			try
			{
				fpSpread1.StopCellEditing();
				SheetView sv = fpSpread1.ActiveSheet;
				// The top-level code is taken from Value, so a cleared cell would make ToString
				// throw, and the catch below reports it.
				if (e.Row > 16 && e.Row < fpSpread1.ActiveSheet.Rows.Count - 1 && e.Column == 0)
				{
					// Column 2 offers codes that share the first two characters, end in "00" but
					// not "0000". For example, 120000 in column 0 gives entries such as 120100.
					List<SelectEntity> lstZL = (from o in lstWTXMLX
						where o.StrCode.StartsWith(sv.Cells[e.Row, 0].Value.ToString().Substring(0, 2)) && o.StrCode.EndsWith("00") && !o.StrCode.EndsWith("0000")
						select o).ToList();
					if (lstZL != null && lstZL.Count != 0)
					{
						sv.Cells[e.Row, 2].CellType = InitCombo(lstZL);
						sv.Cells[e.Row, 3].CellType = new TextCellType();
					}
					else
					{
						sv.Cells[e.Row, 2].CellType = new TextCellType();
						sv.Cells[e.Row, 3].CellType = new TextCellType();
					}
				}
				// This upper bound is Count - 2, tighter than the column-0 branch above, so only
				// real item rows reach here.
				if (e.Row > 16 && e.Row < fpSpread1.ActiveSheet.Rows.Count - 2 && e.Column == 2)
				{
					if (sv.Cells[e.Row, 2].Value == null)
					{
						return;
					}
					// If nothing else shares column 2's first four characters, column 3 is reset
					// to plain text.
					List<SelectEntity> lstZXM = (from o in lstWTXMLX
						where o.StrCode.StartsWith(sv.Cells[e.Row, 2].Value.ToString().Substring(0, 4)) && !o.StrCode.EndsWith("0000")
						select o).ToList();
					if (lstZXM == null || lstZXM.Count == 0)
					{
						sv.Cells[e.Row, 3].CellType = new TextCellType();
					}
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex);
			}
		}

		/// <summary>
		/// Looks up the agency's own registry record by its taxpayer code and passes it to ShowSTR.
		/// </summary>
		private void InitSTR()
		{
			try
			{
				fpSpread1.StopCellEditing();
				SheetView sv = fpSpread1.ActiveSheet;
				string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
				string content = YWXMLGather.GetNsrXXInfo(nsrsbh, "");
				JResult applyJFlag = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "SJJZ.DJ.DJXXCX.Submit", "GetApply", "", "", "1"));
				if (applyJFlag.Flag == EnumJFlag.INFO)
				{
					MessageEx.ShowInfoMsg(applyJFlag.Value);
					return;
				}
				JResult sljg = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "C00.TY.JGCX.fkjgcx", "GetSlJG", applyJFlag.Value, "", "1"));
				if (sljg.Flag == EnumJFlag.INFO)
				{
					MessageEx.ShowInfoMsg(sljg.Value);
					// When the result step returns INFO, the whole sheet is locked.
					ComMethod.LockSpread(fpSpread1);
				}
				else
				{
					ShowSTR(sljg.Value);
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex);
			}
		}

		/// <summary>
		/// Parses the registry reply, writes the agency's rows and keeps the identifiers in objSTR
		/// for GetProtocol.
		/// </summary>
		private void ShowSTR(string p)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(p);
			string djxh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/djxh").InnerText;
			string nsrsbh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrsbh").InnerText;
			string nsrmc = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrmc").InnerText;
			string zcdz = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdz").InnerText;
			string djzclx_DM = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/djzclxDm").InnerText;
			string zcdlxdh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdlxdh").InnerText;
			string kyslrq = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/kyslrq").InnerText;
			string zczb = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zczb").InnerText;
			string fddbrsfzjlxDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrsfzjlxDm").InnerText;
			string fddbrxm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrxm").InnerText;
			string fddbrsfzjhm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrsfzjhm").InnerText;
			string jyfw = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/jyfw").InnerText;
			string zgswskfjmc = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zgswskfjmc").InnerText;
			string zgswskfjDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zgswskfjDm").InnerText;
			string nsrztDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrztDm").InnerText;
			string xzqh_DM = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdzxzqhszDm").InnerText;
			SheetView sv = fpSpread1.ActiveSheet;
			// Shows a fixed province name only when the region code starts with "23", and leaves
			// the cell blank otherwise.
			sv.Cells[6, 2].Text = (xzqh_DM.StartsWith("23") ? "黑龙江省" : "");
			sv.Cells[6, 4].Text = PublicInfo.Sys_Comp.NSRSBH;
			sv.Cells[7, 2].Text = nsrmc;
			sv.Cells[7, 4].Text = zgswskfjmc;
			sv.Cells[8, 2].Text = zcdz;
			// Row 19 receives the tax authority name and today's date in yyyy-MM-dd format.
			sv.Cells[19, 2].Text = zgswskfjmc;
			sv.Cells[19, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");
			objSTR.djxh = djxh;
			objSTR.mc = nsrmc;
			objSTR.tyshxydm = nsrsbh;
			objSTR.xzqhDm = xzqh_DM;
			objSTR.zgswjgDm = zgswskfjDm;
			objSTR.zgswjgMc = zgswskfjmc;
		}

		/// <summary>
		/// Looks up the client by the code typed in cell [2,4], the cell the DialogKey handler
		/// watches.
		/// </summary>
		private void InitWTR()
		{
			fpSpread1.StopCellEditing();
			SheetView sv = fpSpread1.ActiveSheet;
			string nsrsbh = sv.Cells[2, 4].Text.Trim();
			string content = YWXMLGather.GetNsrXXInfo(nsrsbh, "");
			JResult applyJFlag = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "SJJZ.DJ.DJXXCX.Submit", "GetApply", "", "", "1"));
			if (applyJFlag.Flag == EnumJFlag.INFO)
			{
				MessageEx.ShowInfoMsg(applyJFlag.Value);
				return;
			}
			JResult sljg = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "C00.TY.JGCX.fkjgcx", "GetSlJG", applyJFlag.Value, "", "1"));
			// INFO from the result step is reported as "client not found", and objWTR keeps its
			// earlier values.
			if (sljg.Flag == EnumJFlag.INFO)
			{
				MessageEx.ShowInfoMsg(ModelInfo.SoftName + "委托人不存在，请核实");
			}
			else
			{
				ShowWTR(sljg.Value);
			}
		}

		/// <summary>
		/// Fills the client's name, address and authority cells and stores the identifiers in
		/// objWTR. Submitting with no successful lookup would send whatever objWTR held before.
		/// </summary>
		private void ShowWTR(string p)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(p);
			string djxh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/djxh").InnerText;
			string nsrsbh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrsbh").InnerText;
			string nsrmc = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrmc").InnerText;
			string zcdz = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdz").InnerText;
			string djzclx_DM = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/djzclxDm").InnerText;
			string zcdlxdh = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdlxdh").InnerText;
			string kyslrq = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/kyslrq").InnerText;
			string zczb = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zczb").InnerText;
			string fddbrsfzjlxDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrsfzjlxDm").InnerText;
			string fddbrxm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrxm").InnerText;
			string fddbrsfzjhm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrsfzjhm").InnerText;
			string jyfw = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/jyfw").InnerText;
			string zgswskfjmc = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zgswskfjmc").InnerText;
			string zgswskfjDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zgswskfjDm").InnerText;
			string nsrztDm = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/nsrztDm").InnerText;
			string xzqh_DM = Pelbevio.eTax.Fpyy.ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxGrid/nsrxxGridlb/zcdzxzqhszDm").InnerText;
			SheetView sv = fpSpread1.ActiveSheet;
			sv.Cells[3, 2].Text = nsrmc;
			sv.Cells[4, 2].Text = zcdz;
			sv.Cells[3, 4].Text = zgswskfjmc;
			// The province cell is always set to this fixed name, whatever the region code.
			sv.Cells[2, 2].Text = "黑龙江省";
			objWTR.djxh = djxh;
			objWTR.mc = nsrmc;
			objWTR.tyshxydm = nsrsbh;
			objWTR.xzqhDm = xzqh_DM;
			objWTR.zgswjgDm = zgswskfjDm;
			objWTR.zgswjgMc = zgswskfjmc;
		}

		/// <summary>
		/// Pressing Enter in cell [2,4] triggers the client lookup.
		/// </summary>
		private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
		{
			if (e.KeyData == Keys.Return && fpSpread1.ActiveSheet.ActiveCell.Row.Index == 2 && fpSpread1.ActiveSheet.ActiveCell.Column.Index == 4)
			{
				InitWTR();
			}
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			FpSOperater.PrintFPActiveSheet(fpSpread1);
		}

		/// <summary>
		/// Returns true only when both remote steps succeed and the reply parses. Any exception
		/// counts as false.
		/// </summary>
		private bool GetJGXH()
		{
			try
			{
				string shxydm = PublicInfo.Sys_Comp.NSRSBH;
				// Doubles single quotes because the code is placed inside a quoted literal in the
				// query text below.
				shxydm = (shxydm ?? "").Replace("'", "''");
				// Only the first two columns carry data. The rest are empty placeholders, and the
				// reply names the two columns aa and bb.
				string content = string.Format("SELECT t.sszyfwjgxh,t.SSZYFWJGLB_DM,'','','','','','','','','','','','','','','','','','','','','','','','' FROM HX_SF.SF_SSFWJGXX@zhpt_75 t where  t.shxydm='{0}'", shxydm);
				JResult applyJFlag = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "SJJZ.TY.CXJK26_BD.Commom", "GetApply", "", "", "1"));
				if (applyJFlag.Flag == EnumJFlag.INFO)
				{
					return false;
				}
				JResult sljg = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "C00.TY.JGCX.fkjgcx", "GetSlJG", applyJFlag.Value, "", "1"));
				if (sljg.Flag == EnumJFlag.INFO)
				{
					return false;
				}
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(sljg.Value);
				// Column aa becomes the agency number and column bb the category code.
				JGXH = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(doc, "tyCx26Grid/tyCx26Gridlb/aa").InnerText;
				SSZYFWJGLB_DM = Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr.GetNodeByPath(doc, "tyCx26Grid/tyCx26Gridlb/bb").InnerText;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Opens the agreement search and loads the chosen agreement through InitXYXX.
		/// </summary>
		private void tsbSelectXY_Click(object sender, EventArgs e)
		{
			frmXY_CX frm = new frmXY_CX(JGXH, 0);
			// The search dialog calls InitXYXX with the selected agreement number.
			frm.objGetXYHandler1 += InitXYXX;
			frm.ShowDialog();
		}

		/// <summary>
		/// Writes the agreement number into [2,2] and queries that agreement. Both INFO replies
		/// stop here, before any state changes.
		/// </summary>
		private void InitXYXX(string XYBH)
		{
			SheetView sv = fpSpread1.ActiveSheet;
			sv.Cells[2, 2].Text = XYBH;
			string content = YWXMLGather.CX_XYXX(XYBH);
			JResult applyJFlag = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "SJJZ.SF.CXSSZYFWXYCJXXBYBH", "GetApply", "", "", "1"));
			if (applyJFlag.Flag == EnumJFlag.INFO)
			{
				MessageEx.ShowInfoMsg(applyJFlag.Value);
				return;
			}
			JResult sljg = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(content, "C00.TY.JGCX.fkjgcx", "GetSlJG", applyJFlag.Value, "", "1"));
			if (sljg.Flag == EnumJFlag.INFO)
			{
				MessageEx.ShowInfoMsg(sljg.Value);
				return;
			}
			// Replaces the working agreement. A null result leaves the sheet as it is.
			objProtocolInfo = DealWithResponse.RetXY_CX(sljg.Value);
			if (objProtocolInfo != null)
			{
				ShowXY(objProtocolInfo);
			}
		}

		/// <summary>
		/// Reloads the blank template and the first row's top-level combo, then marks the form as
		/// editing an existing agreement.
		/// </summary>
		private void ShowXY(ProtocolInfo objProtocolInfo)
		{
			SheetView sv = fpSpread1.ActiveSheet;
			string path = Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "PrtclEleInfoGather.xml");
			// Reopening the template discards every cell value and type, including the number
			// written into [2,2] just before.
			fpSpread1.Open(path);
			fpSpread1.ActiveSheet.Cells[17, 0].CellType = InitCombo(lstWTXMLX.FindAll((SelectEntity o) => o.StrCode.EndsWith("0000")));
			// From here on _pubEdit reads STATE_MODIFY.
			_pubEdit = EnumEditState.STATE_MODIFY;
		}
	}
}
