namespace Pelbevio.eTax.TaxService.Forms
{
    partial class FormTS_FCSY_NSYWZZ
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_fcbh = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_nsywzz = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dt_czrsj = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.cmb_fcnsrlx = new System.Windows.Forms.ComboBox();
            this.tb_syqmc = new System.Windows.Forms.TextBox();
            this.cmb_fwyt = new System.Windows.Forms.ComboBox();
            this.cmb_zgkg = new System.Windows.Forms.ComboBox();
            this.cmb_jdxz = new System.Windows.Forms.ComboBox();
            this.dt_fcqdsj = new System.Windows.Forms.DateTimePicker();
            this.cmb_xzqh = new System.Windows.Forms.ComboBox();
            this.mtb_jzmj = new System.Windows.Forms.MaskedTextBox();
            this.tb_dz = new System.Windows.Forms.TextBox();
            this.tb_syqsbh = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_tdbh = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_fcmc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_cqzsh = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(32, 30);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(132, 23);
            this.button_save.TabIndex = 0;
            this.button_save.Text = "纳税义务终止确认";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(130, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "房产编号";
            // 
            // tb_fcbh
            // 
            this.tb_fcbh.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tb_fcbh.Location = new System.Drawing.Point(189, 81);
            this.tb_fcbh.Name = "tb_fcbh";
            this.tb_fcbh.ReadOnly = true;
            this.tb_fcbh.Size = new System.Drawing.Size(349, 21);
            this.tb_fcbh.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(187, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_nsywzz);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.dt_czrsj);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmb_fcnsrlx);
            this.groupBox1.Controls.Add(this.tb_syqmc);
            this.groupBox1.Controls.Add(this.cmb_fwyt);
            this.groupBox1.Controls.Add(this.cmb_zgkg);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.cmb_jdxz);
            this.groupBox1.Controls.Add(this.dt_fcqdsj);
            this.groupBox1.Controls.Add(this.cmb_xzqh);
            this.groupBox1.Controls.Add(this.button_save);
            this.groupBox1.Controls.Add(this.mtb_jzmj);
            this.groupBox1.Controls.Add(this.tb_dz);
            this.groupBox1.Controls.Add(this.tb_syqsbh);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tb_tdbh);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1086, 406);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // tb_nsywzz
            // 
            this.tb_nsywzz.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_nsywzz.Location = new System.Drawing.Point(722, 351);
            this.tb_nsywzz.Name = "tb_nsywzz";
            this.tb_nsywzz.ReadOnly = true;
            this.tb_nsywzz.Size = new System.Drawing.Size(291, 31);
            this.tb_nsywzz.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(536, 354);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(186, 21);
            this.label16.TabIndex = 12;
            this.label16.Text = "纳税义务终止时间";
            // 
            // dt_czrsj
            // 
            this.dt_czrsj.CustomFormat = "yyyy-MM-dd";
            this.dt_czrsj.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_czrsj.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_czrsj.Location = new System.Drawing.Point(185, 351);
            this.dt_czrsj.Name = "dt_czrsj";
            this.dt_czrsj.Size = new System.Drawing.Size(349, 31);
            this.dt_czrsj.TabIndex = 32;
            this.dt_czrsj.ValueChanged += new System.EventHandler(this.dt_czrsj_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(58, 356);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 21);
            this.label15.TabIndex = 31;
            this.label15.Text = "出转让时间";
            // 
            // cmb_fcnsrlx
            // 
            this.cmb_fcnsrlx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fcnsrlx.Enabled = false;
            this.cmb_fcnsrlx.FormattingEnabled = true;
            this.cmb_fcnsrlx.Location = new System.Drawing.Point(185, 155);
            this.cmb_fcnsrlx.Name = "cmb_fcnsrlx";
            this.cmb_fcnsrlx.Size = new System.Drawing.Size(349, 20);
            this.cmb_fcnsrlx.TabIndex = 30;
            // 
            // tb_syqmc
            // 
            this.tb_syqmc.Location = new System.Drawing.Point(719, 190);
            this.tb_syqmc.Name = "tb_syqmc";
            this.tb_syqmc.ReadOnly = true;
            this.tb_syqmc.Size = new System.Drawing.Size(289, 21);
            this.tb_syqmc.TabIndex = 29;
            // 
            // cmb_fwyt
            // 
            this.cmb_fwyt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fwyt.Enabled = false;
            this.cmb_fwyt.FormattingEnabled = true;
            this.cmb_fwyt.Location = new System.Drawing.Point(719, 155);
            this.cmb_fwyt.Name = "cmb_fwyt";
            this.cmb_fwyt.Size = new System.Drawing.Size(289, 20);
            this.cmb_fwyt.TabIndex = 28;
            // 
            // cmb_zgkg
            // 
            this.cmb_zgkg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_zgkg.Enabled = false;
            this.cmb_zgkg.FormattingEnabled = true;
            this.cmb_zgkg.Location = new System.Drawing.Point(719, 261);
            this.cmb_zgkg.Name = "cmb_zgkg";
            this.cmb_zgkg.Size = new System.Drawing.Size(289, 20);
            this.cmb_zgkg.TabIndex = 27;
            // 
            // cmb_jdxz
            // 
            this.cmb_jdxz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_jdxz.Enabled = false;
            this.cmb_jdxz.FormattingEnabled = true;
            this.cmb_jdxz.Location = new System.Drawing.Point(719, 226);
            this.cmb_jdxz.Name = "cmb_jdxz";
            this.cmb_jdxz.Size = new System.Drawing.Size(289, 20);
            this.cmb_jdxz.TabIndex = 26;
            this.cmb_jdxz.SelectedIndexChanged += new System.EventHandler(this.cmb_jdxz_SelectedIndexChanged);
            // 
            // dt_fcqdsj
            // 
            this.dt_fcqdsj.CustomFormat = "yyyy-MM-dd";
            this.dt_fcqdsj.Enabled = false;
            this.dt_fcqdsj.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fcqdsj.Location = new System.Drawing.Point(185, 301);
            this.dt_fcqdsj.Name = "dt_fcqdsj";
            this.dt_fcqdsj.Size = new System.Drawing.Size(349, 21);
            this.dt_fcqdsj.TabIndex = 25;
            // 
            // cmb_xzqh
            // 
            this.cmb_xzqh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_xzqh.Enabled = false;
            this.cmb_xzqh.FormattingEnabled = true;
            this.cmb_xzqh.Location = new System.Drawing.Point(185, 228);
            this.cmb_xzqh.Name = "cmb_xzqh";
            this.cmb_xzqh.Size = new System.Drawing.Size(349, 20);
            this.cmb_xzqh.TabIndex = 24;
            this.cmb_xzqh.SelectedIndexChanged += new System.EventHandler(this.cmb_xzqh_SelectedIndexChanged);
            // 
            // mtb_jzmj
            // 
            this.mtb_jzmj.Location = new System.Drawing.Point(719, 298);
            this.mtb_jzmj.Name = "mtb_jzmj";
            this.mtb_jzmj.ReadOnly = true;
            this.mtb_jzmj.Size = new System.Drawing.Size(289, 21);
            this.mtb_jzmj.TabIndex = 22;
            // 
            // tb_dz
            // 
            this.tb_dz.Location = new System.Drawing.Point(185, 264);
            this.tb_dz.Name = "tb_dz";
            this.tb_dz.ReadOnly = true;
            this.tb_dz.Size = new System.Drawing.Size(349, 21);
            this.tb_dz.TabIndex = 21;
            // 
            // tb_syqsbh
            // 
            this.tb_syqsbh.Location = new System.Drawing.Point(185, 191);
            this.tb_syqsbh.Name = "tb_syqsbh";
            this.tb_syqsbh.ReadOnly = true;
            this.tb_syqsbh.Size = new System.Drawing.Size(349, 21);
            this.tb_syqsbh.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(661, 304);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "建筑面积";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(101, 306);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 19;
            this.label14.Text = "房产取得时间";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(553, 269);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(161, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "房屋所属税务所（科、分局）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(77, 269);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 12);
            this.label12.TabIndex = 17;
            this.label12.Text = "房屋坐落详细地址";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(565, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(149, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "房屋坐落地址（所处街乡）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(149, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "房屋坐落地址（行政区划）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(637, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "所有权人名称";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(89, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "所有权人识别号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(661, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "房屋用途";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "纳税人类型";
            // 
            // tb_tdbh
            // 
            this.tb_tdbh.Location = new System.Drawing.Point(719, 83);
            this.tb_tdbh.Name = "tb_tdbh";
            this.tb_tdbh.ReadOnly = true;
            this.tb_tdbh.Size = new System.Drawing.Size(289, 21);
            this.tb_tdbh.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(613, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "房屋所在土地编号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(654, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "产权证书号";
            // 
            // tb_fcmc
            // 
            this.tb_fcmc.Location = new System.Drawing.Point(189, 118);
            this.tb_fcmc.Name = "tb_fcmc";
            this.tb_fcmc.ReadOnly = true;
            this.tb_fcmc.Size = new System.Drawing.Size(349, 21);
            this.tb_fcmc.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(130, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "房产名称";
            // 
            // tb_cqzsh
            // 
            this.tb_cqzsh.Location = new System.Drawing.Point(727, 119);
            this.tb_cqzsh.Name = "tb_cqzsh";
            this.tb_cqzsh.ReadOnly = true;
            this.tb_cqzsh.Size = new System.Drawing.Size(289, 21);
            this.tb_cqzsh.TabIndex = 10;
            // 
            // FormTS_FCSY_NSYWZZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 403);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_fcmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_cqzsh);
            this.Controls.Add(this.tb_fcbh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormTS_FCSY_NSYWZZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "房屋基本信息-纳税义务终止";
            this.Load += new System.EventHandler(this.FormTS_FCSY_NSYWZZ_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_fcbh;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_tdbh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_fcmc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_cqzsh;
        private System.Windows.Forms.ComboBox cmb_xzqh;
        private System.Windows.Forms.MaskedTextBox mtb_jzmj;
        private System.Windows.Forms.TextBox tb_dz;
        private System.Windows.Forms.TextBox tb_syqsbh;
        private System.Windows.Forms.DateTimePicker dt_fcqdsj;
        private System.Windows.Forms.ComboBox cmb_fcnsrlx;
        private System.Windows.Forms.TextBox tb_syqmc;
        private System.Windows.Forms.ComboBox cmb_fwyt;
        private System.Windows.Forms.ComboBox cmb_zgkg;
        private System.Windows.Forms.ComboBox cmb_jdxz;
        private System.Windows.Forms.TextBox tb_nsywzz;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dt_czrsj;
        private System.Windows.Forms.Label label15;
    }
}
