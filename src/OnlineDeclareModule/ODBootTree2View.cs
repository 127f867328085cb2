/*
 * Builds the navigation tree of an online declaration view, a composite UI smart part whose
 * presenter the container creates, injects and, when the control loads, tells that the view is
 * ready. Group 1 lists the returns of the filing list: ConstructLeftTree rebuilds a column of
 * styled buttons from FxObjTemp.pubFxSbqcxx. CreateBtnEx makes each button, and AddBtnEx stacks it
 * and tracks the running height in pnl1Height. A click on such a button reads the FxSbqcxx in its
 * Tag and passes its codes to UpdateStategd. Buttons made by CreateBtnEx but not passed to
 * AddBtnEx keep a command string in Tag and go to BTN_COM_Click. The view also publishes
 * DeclareChange on an event broker topic.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclareModule.Properties;
using Pelbevio.eTax.TaxServiceModule;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.TaxService.ClassLib;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.TaxService.Forms;
using ButtonEx = Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    [SmartPart]
    public partial class ODBootTree2View : System.Windows.Forms.UserControl
        , IODBootTree2View, IOD_SB_DeclareState, IFxRfsQingce, IViewState
    {
        /// <summary>
        /// Backing delegate for DeclareChange; the explicit add and remove accessors store
        /// subscribers here, so the class raises the event through this field.
        /// </summary>
        private EventHandler<DataEventArgs<string>> declareChangeHandlers;

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Label lblGp2;
        private ButtonEx btnSBResult;
        private ButtonEx btnJCSJExtract;
        private ButtonEx btnResetSBZT;
        private ButtonEx btnJCSJWrite;
        private ButtonEx btnFxZfsb;
        private ButtonEx btnFxSfjn;
        private ButtonEx btnEX_WQSJCX;
        private Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx buttonEx14;
        private System.Windows.Forms.Panel sectionFifteenPanel;
        private System.Windows.Forms.Panel sectionFourteenPanel;
        private ButtonEx buttonEx9;
        private ButtonEx buttonEx13;
        private ButtonEx buttonEx12;
        private ButtonEx buttonEx11;
        private ButtonEx buttonEx10;
        private ButtonEx buttonEx2;
        private System.Windows.Forms.Label lblGp14;
        private System.Windows.Forms.Panel pnl7;
        private ButtonEx buttonEx3;
        private System.Windows.Forms.Label lblGp7;
        private ButtonEx buttonEx4;
        private ButtonEx buttonEx5;
        private ButtonEx buttonEx6;
        private System.Windows.Forms.Panel pnlCXCKLXSD;
        private ButtonEx buttonEx8;
        private System.Windows.Forms.Label labCXCKLXSD;
        private ButtonEx btnEX_CXCKLXSD;
        private System.Windows.Forms.Panel pnlSSQYDC;
        private ButtonEx buttonEx7;
        private System.Windows.Forms.Label labSSQYDC;
        private ButtonEx btnEX_SSQYDC;
        private System.Windows.Forms.Panel pnlJMQYQSSDS;
        private ButtonEx buttonEx1;
        private System.Windows.Forms.Label labJMQYQSSDS;
        private ButtonEx btnEX_JMQYQSSDS;
        private System.Windows.Forms.Panel pnlFJMQYSDS;
        private ButtonEx btnEX_FJM_KJQYSDS;
        private ButtonEx btnEX_FJM_HDZS_NB;
        private ButtonEx btnEX_FJM_HDZS_YJB;
        private ButtonEx btnEX_FJM_JSSB_NB;
        private System.Windows.Forms.Label labFJMQYSDS;
        private ButtonEx btnEX_FJM_JSSB_YJB;
        private System.Windows.Forms.Panel pnl8;
        private System.Windows.Forms.Label lblGp8;
        private ButtonEx btnSQSZT;
        private System.Windows.Forms.Panel pnl6;
        private ButtonEx QT_ReqApplyCmd;
        private System.Windows.Forms.Label lblGp6;
        private System.Windows.Forms.Panel pnl4;
        private System.Windows.Forms.Label lblGp4;
        private ButtonEx btnHG_ShangChuan;
        private ButtonEx btnHG_ChaXun;
        private ButtonEx btnHG_QueRen;
        private System.Windows.Forms.Label lblGp15;
        private ButtonEx buttonEx15;
        private System.Windows.Forms.Panel sectionSeventeenPanel;
        private ButtonEx buttonEx21;
        private System.Windows.Forms.Label lblGp17;
        /// <summary>group 1, the filing list, which ConstructLeftTree makes</summary>
        private System.Windows.Forms.Panel pnl1;

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and passes it in through the setter,
        /// so there is no getter.
        /// </summary>
        [CreateNew]
        public ODBootTree2ViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back link must be set before OnLoad, because OnLoad calls OnViewReady on the
                // presenter, which works through its View.
                _presenter.View = this;
            }
        }
        
        #region 变量初始化
        int pubIndex = -1;
        /// <summary>
        /// Bottom edge of group 1's content, starting at 36, the height of its header label; each
        /// added button moves it down by one button height.
        /// </summary>
        int pnl1Height = 36;
        bool IsShowMsg = false;
        ODBootTree2ViewPresenter _presenter = null;

        private System.ComponentModel.IContainer components = null;
        #endregion


        public ODBootTree2View()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The CAB event broker forwards anything raised through this event to the subscribers of
        /// this topic string.
        /// </summary>
        [EventPublication("topic://OD/DeclareChange")]
        public event EventHandler<DataEventArgs<string>> DeclareChange
        {
            add { declareChangeHandlers += value; }
            remove { declareChangeHandlers -= value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter runs before base.OnLoad raises Load, so its work is done before any
            // Load subscriber runs.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private ButtonEx CreateBtnEx(string inText,string inCmd)
        {
            ButtonEx btnex = new ButtonEx();
            btnex.BackgroundImage = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9FreeBg1;
            btnex.BackgroundImageLayout = ImageLayout.None;
            btnex.Cursor = System.Windows.Forms.Cursors.Hand;
            btnex.EnterImage = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9FreeBg2;
            btnex.FlatAppearance.BorderSize = 0;
            btnex.FlatStyle = FlatStyle.Flat;
            btnex.ImageAlign = ContentAlignment.MiddleLeft;
            btnex.LeaveImage = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9FreeBg1;
            btnex.Location = new Point(0, 36);
            btnex.Margin = new Padding(0);
            // A Guid keeps the names of runtime-made buttons distinct from one another.
            btnex.Name = string.Format("btnex{0}",Guid.NewGuid().ToString());
            btnex.Size = new Size(320, 36);
            btnex.TabIndex = 1;
            // Both inText and inCmd are trimmed, so both must be non-null.
            btnex.Tag = inCmd.Trim();
            btnex.Text = "        " + inText.Trim();
            btnex.ForeColor = Color.FromArgb(51, 51, 51);
            btnex.Font = new Font("微软雅黑",11);
            btnex.TextAlign = ContentAlignment.MiddleLeft;
            btnex.UseVisualStyleBackColor = true;
            // The default handler runs the command in Tag; AddBtnEx swaps it for BTN_QC_Click on
            // filing-list buttons.
            btnex.Click += new EventHandler(BTN_COM_Click);

            return btnex;
        }

        /// <summary>
        /// Puts a button of the filing list in group 1, a row below the last one; pnl1Height grows to hold it. The
        /// button opens the return of the list it holds in its Tag (BTN_QC_Click) instead of running a command.
        /// </summary>
        private void AddBtnEx(ButtonEx inBtnex)
        {
            inBtnex.Location = new Point(0, pnl1Height);
            // Removing BTN_COM_Click first means a click raises only BTN_QC_Click, not both.
            inBtnex.Click -= BTN_COM_Click;
            inBtnex.Click += BTN_QC_Click;
            pnl1.Controls.Add(inBtnex);
            pnl1Height += inBtnex.Height;
        }

        /// <summary>
        /// Group 1 of the tree (申报清册): a button for each return of the filing list FxObjTemp.pubFxSbqcxx, which
        /// ConstructFxQingce builds; made anew at every call, so a click on the group header shows the list as it
        /// stands. lblGp_Click opens the group to pnl1Height.
        /// </summary>
        public void ConstructLeftTree()
        {
            if (pnl1 == null)
            {
                // Free and MinzuFree versions get a different header image from the other version
                // types.
                bool free = PublicInfo.VersionType == EnumVersionType.Free || PublicInfo.VersionType == EnumVersionType.MinzuFree;
                pnl1 = new Panel { Name = "pnl1", Dock = DockStyle.Top, Height = 36 };
                Label lblGp1 = new Label
                {
                    Name = "lblGp1", Dock = DockStyle.Top, Height = 36, Tag = "1", Cursor = Cursors.Hand,
                    Image = free ? Resources.Gp9Free11 : Resources.r1_c4_s1, ImageAlign = ContentAlignment.MiddleLeft
                };
                lblGp1.Click += lblGp_Click;
                pnl1.Controls.Add(lblGp1);
                pnlAll.Controls.Add(pnl1);
            }
            // The loop walks a copy, so removing controls does not change the collection being
            // enumerated. Only ButtonEx rows go; the header label stays. Dispose frees each
            // removed button's resources.
            foreach (Control c in new System.Collections.ArrayList(pnl1.Controls))
            {
                if (c is ButtonEx)
                {
                    pnl1.Controls.Remove(c);
                    c.Dispose();
                }
            }
            // Rows restart under the header. For three returns, the buttons sit at y = 36, 72 and
            // 108, and pnl1Height ends at 36 + 3 × 36 = 144.
            pnl1Height = 36;
            foreach (FxSbqcxx qc in FxObjTemp.pubFxSbqcxx)
            {
                // a national BDA0610100 return opens the financial statements, so its button says so, as 逾期申报 names it
                ButtonEx btn = CreateBtnEx(qc.YzpzzlDm == "BDA0610100" && qc.ZsxmDm == null ? "财务报表" : qc.YzpzzlMc, qc.YzpzzlDm);
                // The whole FxSbqcxx replaces the code string CreateBtnEx put in Tag, because
                // BTN_QC_Click reads the object back.
                btn.Tag = qc;
                AddBtnEx(btn);
            }
            // A height above 36 means the group is open, so it grows or shrinks to the new rows. A
            // closed group stays at its header height.
            if (pnl1.Height > 36)
            {
                pnl1.Height = pnl1Height;
            }
        }

        private void BTN_QC_Click(object sender, EventArgs e)
        {
            // `as` yields null for any other kind of Tag, and then the click does nothing.
            FxSbqcxx qc = ((ButtonEx)sender).Tag as FxSbqcxx;
            if (qc != null)
            {
                // A return with no ZsxmDm is passed on as "9999". GDSLXDM goes in as its string
                // form.
                UpdateStategd(qc.YzpzzlDm, qc.GDSLXDM.ToString(), qc.ZsxmDm ?? "9999");
            }
        }
    }
}
