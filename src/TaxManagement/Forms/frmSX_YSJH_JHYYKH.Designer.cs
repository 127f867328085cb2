namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_YSJH_JHYYKH
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox_ds = new System.Windows.Forms.ComboBox();
            this.sqrlxdh = new System.Windows.Forms.TextBox();
            this.sqrxm = new System.Windows.Forms.TextBox();
            this.frxm = new System.Windows.Forms.TextBox();
            this.yyzzhm = new System.Windows.Forms.TextBox();
            this.shtyxydm = new System.Windows.Forms.TextBox();
            this.qymc = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.yyblrq = new System.Windows.Forms.DateTimePicker();
            this.comboBox_qylx = new System.Windows.Forms.ComboBox();
            this.comboBox_jyzt = new System.Windows.Forms.ComboBox();
            this.comboBox_wd = new System.Windows.Forms.ComboBox();
            this.comboBox_qx = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(977, 645);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.yyblrq);
            this.panel2.Controls.Add(this.comboBox_qylx);
            this.panel2.Controls.Add(this.comboBox_jyzt);
            this.panel2.Controls.Add(this.comboBox_wd);
            this.panel2.Controls.Add(this.comboBox_qx);
            this.panel2.Controls.Add(this.comboBox_ds);
            this.panel2.Controls.Add(this.sqrlxdh);
            this.panel2.Controls.Add(this.sqrxm);
            this.panel2.Controls.Add(this.frxm);
            this.panel2.Controls.Add(this.yyzzhm);
            this.panel2.Controls.Add(this.shtyxydm);
            this.panel2.Controls.Add(this.qymc);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(977, 645);
            this.panel2.TabIndex = 0;
            // 
            // comboBox_ds
            // 
            this.comboBox_ds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ds.FormattingEnabled = true;
            this.comboBox_ds.Location = new System.Drawing.Point(320, 178);
            this.comboBox_ds.Name = "comboBox_ds";
            this.comboBox_ds.Size = new System.Drawing.Size(348, 20);
            this.comboBox_ds.TabIndex = 2;
            this.comboBox_ds.SelectionChangeCommitted += new System.EventHandler(this.comboBox_ds_SelectionChangeCommitted);
            // 
            // sqrlxdh
            // 
            this.sqrlxdh.Location = new System.Drawing.Point(320, 395);
            this.sqrlxdh.Name = "sqrlxdh";
            this.sqrlxdh.Size = new System.Drawing.Size(348, 21);
            this.sqrlxdh.TabIndex = 1;
            // 
            // sqrxm
            // 
            this.sqrxm.Location = new System.Drawing.Point(320, 358);
            this.sqrxm.Name = "sqrxm";
            this.sqrxm.Size = new System.Drawing.Size(348, 21);
            this.sqrxm.TabIndex = 1;
            // 
            // frxm
            // 
            this.frxm.Location = new System.Drawing.Point(320, 145);
            this.frxm.Name = "frxm";
            this.frxm.ReadOnly = true;
            this.frxm.Size = new System.Drawing.Size(348, 21);
            this.frxm.TabIndex = 1;
            // 
            // yyzzhm
            // 
            this.yyzzhm.Location = new System.Drawing.Point(320, 108);
            this.yyzzhm.Name = "yyzzhm";
            this.yyzzhm.ReadOnly = true;
            this.yyzzhm.Size = new System.Drawing.Size(348, 21);
            this.yyzzhm.TabIndex = 1;
            // 
            // shtyxydm
            // 
            this.shtyxydm.Location = new System.Drawing.Point(320, 71);
            this.shtyxydm.Name = "shtyxydm";
            this.shtyxydm.ReadOnly = true;
            this.shtyxydm.Size = new System.Drawing.Size(348, 21);
            this.shtyxydm.TabIndex = 1;
            // 
            // qymc
            // 
            this.qymc.Location = new System.Drawing.Point(320, 34);
            this.qymc.Name = "qymc";
            this.qymc.ReadOnly = true;
            this.qymc.Size = new System.Drawing.Size(348, 21);
            this.qymc.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(215, 362);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "授权代表人姓名";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(273, 182);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "城市";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(249, 326);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "企业类型";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(249, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "法人姓名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(249, 290);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "经营状态";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(225, 435);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "预约办理日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(225, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "营业执照号码";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(189, 398);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "授权代表人联系电话";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(249, 254);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "受理网点";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(261, 221);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "区(县)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(203, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "社会统一信用代码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(251, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "企业名称";
            // 
            // yyblrq
            // 
            this.yyblrq.Location = new System.Drawing.Point(320, 432);
            this.yyblrq.Name = "yyblrq";
            this.yyblrq.Size = new System.Drawing.Size(348, 21);
            this.yyblrq.TabIndex = 3;
            this.yyblrq.Value = new System.DateTime(2018, 11, 13, 0, 0, 0, 0);
            // 
            // comboBox_qylx
            // 
            this.comboBox_qylx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_qylx.FormattingEnabled = true;
            this.comboBox_qylx.Location = new System.Drawing.Point(320, 322);
            this.comboBox_qylx.Name = "comboBox_qylx";
            this.comboBox_qylx.Size = new System.Drawing.Size(348, 20);
            this.comboBox_qylx.TabIndex = 2;
            // 
            // comboBox_jyzt
            // 
            this.comboBox_jyzt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_jyzt.FormattingEnabled = true;
            this.comboBox_jyzt.Location = new System.Drawing.Point(320, 286);
            this.comboBox_jyzt.Name = "comboBox_jyzt";
            this.comboBox_jyzt.Size = new System.Drawing.Size(348, 20);
            this.comboBox_jyzt.TabIndex = 2;
            // 
            // comboBox_wd
            // 
            this.comboBox_wd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_wd.FormattingEnabled = true;
            this.comboBox_wd.Location = new System.Drawing.Point(320, 250);
            this.comboBox_wd.Name = "comboBox_wd";
            this.comboBox_wd.Size = new System.Drawing.Size(348, 20);
            this.comboBox_wd.TabIndex = 2;
            // 
            // comboBox_qx
            // 
            this.comboBox_qx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_qx.FormattingEnabled = true;
            this.comboBox_qx.Location = new System.Drawing.Point(320, 214);
            this.comboBox_qx.Name = "comboBox_qx";
            this.comboBox_qx.Size = new System.Drawing.Size(348, 20);
            this.comboBox_qx.TabIndex = 2;
            this.comboBox_qx.SelectionChangeCommitted += new System.EventHandler(this.comboBox_qx_SelectionChangeCommitted);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(359, 488);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(239, 29);
            this.button1.TabIndex = 4;
            this.button1.Text = "提交信息";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(59, 558);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(149, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "点击下载：法人授权书.doc";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // frmSX_YSJH_JHYYKH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 645);
            this.Controls.Add(this.panel1);
            this.Name = "frmSX_YSJH_JHYYKH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预约开户申请";
            this.Load += new System.EventHandler(this.frmSX_YSJH_JHYYKH_Load);
            this.Shown += new System.EventHandler(this.frmSX_YSJH_JHYYKH_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBox_ds;
        private System.Windows.Forms.TextBox sqrlxdh;
        private System.Windows.Forms.TextBox sqrxm;
        private System.Windows.Forms.TextBox frxm;
        private System.Windows.Forms.TextBox yyzzhm;
        private System.Windows.Forms.TextBox shtyxydm;
        private System.Windows.Forms.TextBox qymc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker yyblrq;
        private System.Windows.Forms.ComboBox comboBox_qylx;
        private System.Windows.Forms.ComboBox comboBox_jyzt;
        private System.Windows.Forms.ComboBox comboBox_wd;
        private System.Windows.Forms.ComboBox comboBox_qx;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button1;
    }
}
