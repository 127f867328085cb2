/*
 * Keeps the taxable records of one land source in step with a remote service. LoadInfo reads the
 * local store and, with records, sizes fpSpread1 through AddRow_fpSpread1 and shows the latest
 * record and its reliefs in fpSpread2; without records it prepares a new record that starts the
 * month after acquisition. Row clicks and button1 pick the record and the save type held in pubLx.
 * button_save_Click validates fpSpread2, asks get_tdyssyxxcx about filings and calls fyysxx_save,
 * which fills an XML template by child position, submits it and then refreshes the store through
 * get_tdysmx and get_fctdjmsxx before LoadInfo redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Forms;
using System.Collections;
using FarPoint.PluginCalendar.WinForms;
using System.Globalization;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Dialog for one land source (syuuid). It lists the source's taxable records in fpSpread1 and
    /// edits one record plus up to four relief rows in fpSpread2. Saving uploads an add, mod or bg
    /// (change) message and then reloads the local copy from the service.
    /// </summary>
    public class FormTS_TDSY_YSXX : Form
    {
        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form 设计程序产生的程序代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("zh-CN", false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.MultiOptionCellType multiOptionCellType1 = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType13 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.button_save = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tb_jzmj = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dt_bgrq = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.dt_fcqdsj = new System.Windows.Forms.DateTimePicker();
            this.tb_dz = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(20, 30);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(66, 23);
            this.button_save.TabIndex = 0;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(157, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(66, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.tb_jzmj);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dt_bgrq);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.fpSpread2);
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.dt_fcqdsj);
            this.groupBox1.Controls.Add(this.button_save);
            this.groupBox1.Controls.Add(this.tb_dz);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Location = new System.Drawing.Point(6, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1086, 507);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(89, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(66, 23);
            this.button1.TabIndex = 39;
            this.button1.Text = "变更";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tb_jzmj
            // 
            this.tb_jzmj.Enabled = false;
            this.tb_jzmj.Location = new System.Drawing.Point(945, 28);
            this.tb_jzmj.Name = "tb_jzmj";
            this.tb_jzmj.Size = new System.Drawing.Size(98, 21);
            this.tb_jzmj.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(885, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 37;
            this.label4.Text = "占地面积";
            // 
            // dt_bgrq
            // 
            this.dt_bgrq.CustomFormat = "yyyy-MM-dd";
            this.dt_bgrq.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_bgrq.Location = new System.Drawing.Point(857, 227);
            this.dt_bgrq.Name = "dt_bgrq";
            this.dt_bgrq.Size = new System.Drawing.Size(106, 21);
            this.dt_bgrq.TabIndex = 36;
            this.dt_bgrq.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(773, 232);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "变更日期";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(90, 232);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(557, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "(2)如果应税信息已申报，调整应税后可能导致多缴税款的产生，请先作废申报再进行应税信息的变更 。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(30, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(761, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "系统提示：(1)应税信息已申报未开票，请先作废申报表再变更应税信息。应税信息已申报并开票，变更应税信息后无法作废该属期的申报表 。";
            // 
            // fpSpread2
            // 
            this.fpSpread2.AccessibleDescription = "fpSpread2, Sheet1, Row 0, Column 0, *土地等级";
            this.fpSpread2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread2.Location = new System.Drawing.Point(8, 256);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread2_Sheet1});
            this.fpSpread2.Size = new System.Drawing.Size(1052, 245);
            this.fpSpread2.TabIndex = 32;
            this.fpSpread2.TabStripRatio = 0.8D;
            this.fpSpread2.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread2.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread2_CellClick);
            // 
            // fpSpread2_Sheet1
            // 
            this.fpSpread2_Sheet1.Reset();
            this.fpSpread2_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread2_Sheet1.ColumnCount = 8;
            this.fpSpread2_Sheet1.RowCount = 10;
            this.fpSpread2_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(0, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(0, 0).Value = "*土地等级";
            this.fpSpread2_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(0, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(0, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(0, 1).Value = "房产原值";
            this.fpSpread2_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(0, 2).CellType = textCellType1;
            this.fpSpread2_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 2).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(0, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(0, 3).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(0, 3).Value = "税额标准";
            this.fpSpread2_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(0, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType1.DecimalPlaces = 2;
            this.fpSpread2_Sheet1.Cells.Get(0, 4).CellType = numberCellType1;
            this.fpSpread2_Sheet1.Cells.Get(0, 4).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 4).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(0, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(0, 6).Value = "ysuuid";
            this.fpSpread2_Sheet1.Cells.Get(0, 7).Value = "xzqh";
            this.fpSpread2_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(1, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(1, 0).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(1, 0).Value = "*占用土地面积";
            this.fpSpread2_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(1, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(1, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType2.DecimalPlaces = 2;
            numberCellType2.MaximumValue = 9999999999999.99D;
            numberCellType2.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(1, 2).CellType = numberCellType2;
            this.fpSpread2_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(1, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(1, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(1, 4).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 4).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(1, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(culture.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread2_Sheet1.Cells.Get(1, 4).ParseFormatInfo)).NumberDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread2_Sheet1.Cells.Get(1, 4).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpread2_Sheet1.Cells.Get(1, 4).ParseFormatString = "N";
            this.fpSpread2_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(1, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(2, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(2, 0).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(2, 0).Value = "纳税义务有效期起";
            this.fpSpread2_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(2, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(2, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(2, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 2).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(2, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(2, 3).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(2, 3).Value = "纳税义务有效期止";
            this.fpSpread2_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(2, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(2, 4).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 4).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(2, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(3, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(3, 0).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(3, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(3, 0).Value = "*变更日期";
            this.fpSpread2_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(3, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread2_Sheet1.Cells.Get(3, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(3, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            dateTimeCellType1.Calendar = new System.Globalization.GregorianCalendar(System.Globalization.GregorianCalendarTypes.Localized);
            dateTimeCellType1.CalendarMonthHeaderStyle = FarPoint.PluginCalendar.WinForms.HeaderStyle.Flat;
            dateTimeCellType1.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateTimeCellType1.CalendarYearHeaderStyle = FarPoint.PluginCalendar.WinForms.HeaderStyle.Flat;
            dateTimeCellType1.DateDefault = new System.DateTime(2016, 9, 27, 16, 45, 24, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.MaximumTime = System.TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType1.MinimumDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            dateTimeCellType1.TimeDefault = new System.DateTime(2016, 9, 27, 16, 45, 24, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd";
            this.fpSpread2_Sheet1.Cells.Get(3, 2).CellType = dateTimeCellType1;
            this.fpSpread2_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(3, 2).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(3, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(3, 3).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(3, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(3, 4).ColumnSpan = 2;
            this.fpSpread2_Sheet1.Cells.Get(3, 4).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(3, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(3, 6).Value = "jmshj";
            this.fpSpread2_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(4, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(4, 0).ColumnSpan = 6;
            this.fpSpread2_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(4, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(4, 0).Value = "减免税信息";
            this.fpSpread2_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(4, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(4, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(4, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(4, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(4, 2).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(4, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(4, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(4, 3).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(4, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(4, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(4, 4).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(4, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(4, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(4, 5).Locked = true;
            numberCellType3.DecimalPlaces = 2;
            numberCellType3.MaximumValue = 9999999999999.99D;
            numberCellType3.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(4, 6).CellType = numberCellType3;
            this.fpSpread2_Sheet1.Cells.Get(4, 6).Formula = "R[2]C[-3]+R[3]C[-3]+R[4]C[-3]+R[5]C[-3]";
            this.fpSpread2_Sheet1.Cells.Get(4, 6).Value = 0D;
            this.fpSpread2_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(5, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(5, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(5, 1).Value = "减免性质代码";
            this.fpSpread2_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(5, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 2).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(5, 2).Value = "减免面积";
            this.fpSpread2_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(5, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(5, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 3).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(5, 3).Value = "月减免税金额";
            this.fpSpread2_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(5, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(5, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 4).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(5, 4).Value = "有效期起";
            this.fpSpread2_Sheet1.Cells.Get(5, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(5, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 5).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(5, 5).Value = "有效期止";
            this.fpSpread2_Sheet1.Cells.Get(5, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(5, 6).Value = "jmuuid";
            this.fpSpread2_Sheet1.Cells.Get(5, 7).Value = "jmzlx";
            this.fpSpread2_Sheet1.Cells.Get(6, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(6, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(6, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(6, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(6, 1).CellType = textCellType2;
            this.fpSpread2_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType4.MaximumValue = 9999999999999.99D;
            numberCellType4.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(6, 2).CellType = numberCellType4;
            this.fpSpread2_Sheet1.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType5.MaximumValue = 9999999999999.99D;
            numberCellType5.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(6, 3).CellType = numberCellType5;
            this.fpSpread2_Sheet1.Cells.Get(6, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(6, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(6, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(6, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(6, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(6, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(6, 7).CellType = textCellType3;
            this.fpSpread2_Sheet1.Cells.Get(7, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(7, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(7, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(7, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(7, 1).CellType = textCellType4;
            this.fpSpread2_Sheet1.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType6.MaximumValue = 9999999999999.99D;
            numberCellType6.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(7, 2).CellType = numberCellType6;
            this.fpSpread2_Sheet1.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType7.MaximumValue = 9999999999999.99D;
            numberCellType7.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(7, 3).CellType = numberCellType7;
            this.fpSpread2_Sheet1.Cells.Get(7, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(7, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(7, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(7, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(7, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(7, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(7, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(7, 7).CellType = textCellType5;
            this.fpSpread2_Sheet1.Cells.Get(8, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(8, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(8, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(8, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(8, 1).CellType = textCellType6;
            this.fpSpread2_Sheet1.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType8.MaximumValue = 9999999999999.99D;
            numberCellType8.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(8, 2).CellType = numberCellType8;
            this.fpSpread2_Sheet1.Cells.Get(8, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType9.MaximumValue = 9999999999999.99D;
            numberCellType9.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(8, 3).CellType = numberCellType9;
            this.fpSpread2_Sheet1.Cells.Get(8, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(8, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(8, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(8, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(8, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(8, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(8, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(8, 7).CellType = textCellType7;
            this.fpSpread2_Sheet1.Cells.Get(9, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread2_Sheet1.Cells.Get(9, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(9, 0).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(9, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(9, 1).CellType = textCellType8;
            this.fpSpread2_Sheet1.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 1).Locked = true;
            this.fpSpread2_Sheet1.Cells.Get(9, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType10.MaximumValue = 9999999999999.99D;
            numberCellType10.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(9, 2).CellType = numberCellType10;
            this.fpSpread2_Sheet1.Cells.Get(9, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType11.MaximumValue = 9999999999999.99D;
            numberCellType11.MinimumValue = -9999999999999.99D;
            this.fpSpread2_Sheet1.Cells.Get(9, 3).CellType = numberCellType11;
            this.fpSpread2_Sheet1.Cells.Get(9, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(9, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(9, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(9, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread2_Sheet1.Cells.Get(9, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread2_Sheet1.Cells.Get(9, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread2_Sheet1.Cells.Get(9, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread2_Sheet1.Cells.Get(9, 7).CellType = textCellType9;
            this.fpSpread2_Sheet1.Columns.Get(0).Width = 45F;
            this.fpSpread2_Sheet1.Columns.Get(1).Width = 121F;
            this.fpSpread2_Sheet1.Columns.Get(2).Width = 158F;
            this.fpSpread2_Sheet1.Columns.Get(3).Width = 135F;
            this.fpSpread2_Sheet1.Columns.Get(4).Width = 100F;
            this.fpSpread2_Sheet1.Columns.Get(5).Width = 94F;
            this.fpSpread2_Sheet1.Columns.Get(6).Width = 0F;
            this.fpSpread2_Sheet1.Columns.Get(7).Width = 0F;
            this.fpSpread2_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 选择";
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(6, 70);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1054, 134);
            this.fpSpread1.TabIndex = 31;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 10;
            this.fpSpread1_Sheet1.RowCount = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "选择";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Value = "占用土地面积";
            this.fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Value = "土地等级";
            this.fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Value = "税额标准";
            this.fpSpread1_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Value = "计税比例";
            this.fpSpread1_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Value = "是否有减免";
            this.fpSpread1_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Value = "有效期起";
            this.fpSpread1_Sheet1.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 7).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).Value = "有效期止";
            this.fpSpread1_Sheet1.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 8).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(0, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).Value = "ysuuid";
            this.fpSpread1_Sheet1.Cells.Get(0, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 9).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            multiOptionCellType1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            multiOptionCellType1.ItemData = new string[] {
        "1"};
            multiOptionCellType1.Items = new string[] {
        " "};
            this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = multiOptionCellType1;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType12.MaximumValue = 9999999999999.99D;
            numberCellType12.MinimumValue = -9999999999999.99D;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = numberCellType12;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = textCellType10;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            numberCellType13.MaximumValue = 9999999999999.99D;
            numberCellType13.MinimumValue = -9999999999999.99D;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = numberCellType13;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 9).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine));
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 51F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 160F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 141F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 116F;
            this.fpSpread1_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 72F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 79F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 96F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 116F;
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 0F;
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 0F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 21F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // dt_fcqdsj
            // 
            this.dt_fcqdsj.CustomFormat = "yyyy-MM-dd";
            this.dt_fcqdsj.Enabled = false;
            this.dt_fcqdsj.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fcqdsj.Location = new System.Drawing.Point(340, 30);
            this.dt_fcqdsj.Name = "dt_fcqdsj";
            this.dt_fcqdsj.Size = new System.Drawing.Size(106, 21);
            this.dt_fcqdsj.TabIndex = 25;
            // 
            // tb_dz
            // 
            this.tb_dz.Enabled = false;
            this.tb_dz.Location = new System.Drawing.Point(567, 28);
            this.tb_dz.Name = "tb_dz";
            this.tb_dz.Size = new System.Drawing.Size(294, 21);
            this.tb_dz.TabIndex = 21;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(256, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 19;
            this.label14.Text = "土地取得时间";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(459, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 12);
            this.label12.TabIndex = 17;
            this.label12.Text = "土地坐落详细地址";
            // 
            // FormTS_TDSY_YSXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 515);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormTS_TDSY_YSXX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "土地应税信息";
            this.Load += new System.EventHandler(this.FormTS_TDSY_YSXX_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_dz;
        private System.Windows.Forms.DateTimePicker dt_fcqdsj;
        /// <summary>
        /// Detail sheet: row 0 holds the grade (col 2) and tax standard (col 4), row 1 the occupied
        /// area (col 2) and the hidden record ysuuid (col 6), row 2 the period start and end (cols
        /// 2 and 4), row 3 the change date, and rows 6 to 9 the four relief slots with their hidden
        /// uuid in col 6. Columns 6 and 7 have width 0, and (4,6) holds the relief-amount sum.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        /// <summary>
        /// List sheet: row 0 is the header, then one row per active record with the selection flag
        /// in col 0, then area, grade, tax standard, relief yes/no, period start and end, and the
        /// hidden ysuuid in col 8. Column 4 is hidden and left empty.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        /// <summary>
        /// Hidden picker kept equal to the change-date cell (3,2) by LoadInfo, the row click and
        /// button1; save reads the cell, not this picker.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dt_bgrq;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Site area from the caller, shown read-only; save refuses an occupied area larger than
        /// its parsed value.
        /// </summary>
        private System.Windows.Forms.TextBox tb_jzmj;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Save type: "add", "mod" or "bg". It stays empty until the Load handler runs LoadInfo.
        /// </summary>
        private string pubLx = string.Empty;
        /// <summary>
        /// Source id from the constructor; every local query and the refresh request use it as the
        /// syuuid.
        /// </summary>
        private string pubFyxxuuid = string.Empty;
        private string puboldysuuid = string.Empty;
        private string pubNewysuuid = string.Empty;
        /// <summary>
        /// Relief uuids read from hidden column 6 of slots 6 to 9 during save and sent with each
        /// relief entry.
        /// </summary>
        private string pubOldjmsuuid1 = string.Empty;
        private string pubOldjmsuuid2 = string.Empty;
        private string pubOldjmsuuid3 = string.Empty;
        private string pubOldjmsuuid4 = string.Empty;
        private string pubNewjmsuuid1 = string.Empty;
        private string pubNewjmsuuid2 = string.Empty;
        private string pubNewjmsuuid3 = string.Empty;
        private string pubNewjmsuuid4 = string.Empty;
        private string pubNsywflag = string.Empty;
        /// <summary>
        /// nsyw_flag "1" opens the dialog with saving disabled (see LoadInfo). cqsj must be a date
        /// string, because LoadInfo parses it with Convert.ToDateTime when no record exists yet.
        /// </summary>
        public FormTS_TDSY_YSXX(string fyxxuuid, string dz, string cqsj, string jzmj, string nsyw_flag)
        {
            InitializeComponent();
            pubFyxxuuid = fyxxuuid;
            // The address and area boxes are disabled, so these values stay as the caller passed
            // them.
            this.tb_dz.Text = dz;
            this.tb_jzmj.Text = jzmj;
            // The picker's text, in its yyyy-MM-dd custom format, later becomes the default period
            // start in LoadInfo.
            this.dt_fcqdsj.Value = Convert.ToDateTime(cqsj);
            this.pubNsywflag = nsyw_flag;
        }

        private void FormTS_TDSY_YSXX_Load(object sender, EventArgs e)
        {
            // The mode (pubLx) is decided here: "mod" when local records exist, "add" otherwise.
            // Only button1 later switches it to "bg".
            LoadInfo(pubFyxxuuid);
        }

        /// <summary>
        /// 加载右侧明细列表 数据
        /// </summary>
        /// <param name="fyxxuuid">房源信息uuid</param>
        private void LoadInfo(string fyxxuuid)
        {
            // The flag is checked on every LoadInfo call, including the reload after a successful
            // save, so saving stays disabled for the whole session.
            if (pubNsywflag == "1")
            {
                this.button_save.Enabled = false;
            }
            else
            {
                this.button_save.Enabled = true;
            }

            //清空上次残余数据
            if (this.fpSpread1.ActiveSheet.RowCount > 2)
            {
                // Row 0 is the header and the last row is the template the rows are rebuilt from.
                // Every row in between is removed, so a reload never stacks onto earlier rows.
                this.fpSpread1.ActiveSheet.RemoveRows(1, this.fpSpread1.ActiveSheet.RowCount - 2);
            }

            // After the removal, row 1 is the template row, and its visible cells are cleared so
            // an empty source shows nothing stale. Column 4 is skipped because it is hidden and
            // never filled, and column 0 keeps its selection value.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = "";//1 2 3 5 6 7 8  全部数据要清空
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = "";

            this.fpSpread1.ActiveSheet.Cells[1, 5].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 6].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 7].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 8].Text = "";

            // The change-date cell is locked and its text painted in its own background colour,
            // which hides it. Only button1_Click makes it visible and editable.
            this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = true;
            this.fpSpread2.ActiveSheet.Cells[3, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.fpSpread2.ActiveSheet.Cells[3, 2].ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // The label (3,0) is tinted to its own background as well, so the whole change-date
            // row reads blank.
            this.fpSpread2.ActiveSheet.Cells[3, 0].ForeColor = System.Drawing.Color.FromArgb(220, 236, 253);
            // With a single sheet in the spread, this is the same sheet as fpSpread1.ActiveSheet,
            // and the code below uses both names for it.
            FarPoint.Win.Spread.SheetView os_temp_sheet = this.fpSpread1.Sheets[0];

            //加载土地应税信息
            IList<TS_CXS_TDSYYSXX> tds_ysxx_list = BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().GetModelList("syuuid='" + ToSqlText(fyxxuuid) + "' order by yxqq");
            if (tds_ysxx_list.Count > 0)
            {
                pubLx = "mod";
                // AddRow_fpSpread1 sizes the grid from its own query, which keeps only yxbz='Y'
                // records. The loop below fills RowCount - 1 rows from this list, one per data
                // row.
                AddRow_fpSpread1();

                // RowCount - 1 is the number of data rows below the header, and index i fills
                // sheet row i + 1.
                for (int i = 0; i < os_temp_sheet.RowCount - 1; i++)
                {
                    button1.Enabled = true;
                    // The grade cell reads "code|name". fyysxx_save takes its first three
                    // characters as the grade code, so the code part must stay first.
                    os_temp_sheet.Cells[i + 1, 2].Text = tds_ysxx_list[i].tddj_dm.ToString() + "|" + TS_BB_CodeToText.TS_DM_TDDJ(tds_ysxx_list[i].tddj_dm.ToString());
                    os_temp_sheet.Cells[i + 1, 3].Text = tds_ysxx_list[i].dwse.ToString();
                    os_temp_sheet.Cells[i + 1, 1].Text = tds_ysxx_list[i].ystdmj.ToString();
                    // Any positive relief total shows "是". Zero or a missing total shows "否".
                    if (tds_ysxx_list[i].jmshj > 0 && tds_ysxx_list[i].jmshj != null)
                        os_temp_sheet.Cells[i + 1, 5].Text = "是";
                    else
                        os_temp_sheet.Cells[i + 1, 5].Text = "否";
                    // Start and end dates are shown as stored; the change-date step below parses
                    // the start text with Convert.ToDateTime.
                    os_temp_sheet.Cells[i + 1, 6].Text = tds_ysxx_list[i].yxqq.ToString();
                    os_temp_sheet.Cells[i + 1, 7].Text = tds_ysxx_list[i].yxqz.ToString();
                    // The hidden ysuuid identifies the record for the row click, the relief query
                    // and save.
                    os_temp_sheet.Cells[i + 1, 8].Text = tds_ysxx_list[i].ysuuid.ToString();

                    // Only the last, latest row starts selected ("1"). This matches the detail
                    // panel, which is filled from that same row below.
                    if (i == os_temp_sheet.RowCount - 2)
                        os_temp_sheet.Cells[i + 1, 0].Text = "1";
                    else
                        os_temp_sheet.Cells[i + 1, 0].Text = "0";
                }


                //添加完数据后，加载右侧明细信息， 默认显示右边明细列表的最后一行数据
                this.fpSpread2.ActiveSheet.Cells[0, 2].Text = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 2].Text;
                // (0,4) receives the tax standard from list column 3; save multiplies it by the
                // area for the monthly-tax check.
                this.fpSpread2.ActiveSheet.Cells[0, 4].Text = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 3].Text;
                this.fpSpread2.ActiveSheet.Cells[1, 2].Text = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 1].Text;
                this.fpSpread2.ActiveSheet.Cells[2, 2].Text = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 6].Text;
                this.fpSpread2.ActiveSheet.Cells[2, 4].Text = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 7].Text;
                // Hidden cell (1,6) holds the selected record's ysuuid. Saving sends it as the
                // previous record id, and button1 refuses to switch to change mode while it is
                // empty.
                this.fpSpread2.ActiveSheet.Cells[1, 6].Text = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 8].Text;

                string os_temp_ysuuid = string.Empty;
                // Kept apart so the latest record's reliefs can be queried below.
                os_temp_ysuuid = fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 8].Text;
                // The change date shown is one day before the start of the period. Example: yxqq
                // 2017-08-01 gives 2017-07-31.
                this.fpSpread2.ActiveSheet.Cells[3, 2].Text = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 6].Text).AddDays(-1).ToString("yyyy-MM-dd");
                this.dt_bgrq.Value = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[os_temp_sheet.RowCount - 1, 6].Text).AddDays(-1);

                //清空减免税信息明细框中之前的数据
                for (int i = 1; i <= 4; i++)
                {
                    // Rows 6 to 9 are the four relief slots. Clearing them first keeps reliefs of
                    // a previously shown record from surviving when the new record has fewer.
                    fpSpread2.ActiveSheet.Cells[i + 5, 1].Text = "";
                    fpSpread2.ActiveSheet.Cells[i + 5, 2].Text = "";
                    fpSpread2.ActiveSheet.Cells[i + 5, 3].Text = "";
                    fpSpread2.ActiveSheet.Cells[i + 5, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[i + 5, 5].Text = "";
                    fpSpread2.ActiveSheet.Cells[i + 5, 6].Text = "";
                }
                FarPoint.Win.Spread.SheetView os_jmxx_temp_sheet = this.fpSpread2.Sheets[0];
                // Reliefs are written to rows 6 onward, one per record. More than four active
                // reliefs would run past the last relief row (9).
                IList<TS_CXS_YSJMXZXX> ysjmxx_list = BLLFactory.BLLInstance.CreateTS_CXS_YSJMXZXX().GetModelList("ysuuid='" + ToSqlText(os_temp_ysuuid) + "' and yxbz='Y'");
                // With no active reliefs, the four slots stay empty from the clearing above.
                if (ysjmxx_list.Count > 0)
                {
                    for (int i = 0; i < ysjmxx_list.Count; i++)
                    {
                        // Columns: 1 relief code, 2 area, 3 monthly amount, 4 and 5 the relief
                        // period, 6 the uuid that save sends back.
                        os_jmxx_temp_sheet.Cells[i + 6, 1].Text = ysjmxx_list[i].ssjmxz_dm.ToString();
                        os_jmxx_temp_sheet.Cells[i + 6, 2].Text = ysjmxx_list[i].jmmj.ToString();
                        os_jmxx_temp_sheet.Cells[i + 6, 3].Text = ysjmxx_list[i].yjmsje_1.ToString();
                        os_jmxx_temp_sheet.Cells[i + 6, 4].Text = ysjmxx_list[i].yxqq.ToString();
                        os_jmxx_temp_sheet.Cells[i + 6, 5].Text = ysjmxx_list[i].yxqz.ToString();
                        os_jmxx_temp_sheet.Cells[i + 6, 6].Text = ysjmxx_list[i].uuid.ToString();
                    }
                }
            }
            else
            {
                // No local record, so the form prepares the first period of a new record.
                pubLx = "add";
                string cqsj = string.Empty;
                // The picker's CustomFormat is yyyy-MM-dd, so this text starts with the four-digit
                // year that the Substring calls below take.
                cqsj = this.dt_fcqdsj.Text;

                // The start date is rounded up to the first day of the next month. December rolls
                // into January of the next year, so 2016-12-05 gives 2017-01-01.
                if (Convert.ToDateTime(cqsj).Month == 12)
                {
                    cqsj = (Convert.ToDateTime(cqsj).Year + 1).ToString() + "-01-01";
                }
                else
                {
                    // From October the month has two digits, so no zero is padded. Example:
                    // 2016-09-03 gives "2016-10-01", while 2016-07-15 gives "2016-08-01".
                    // Substring(0, 4) assumes the text starts with a four-digit year.
                    if (Convert.ToDateTime(cqsj).Month >= 9)
                    {
                        // Months 9, 10 and 11 become 10, 11 and 12.
                        cqsj = cqsj.Substring(0, 4) + "-" + (Convert.ToDateTime(cqsj).Month + 1).ToString() + "-01";
                    }
                    else
                    {
                        // Months 1 to 8 become 02 to 09. Example: 2016-03-31 gives 2016-04-01.
                        cqsj = cqsj.Substring(0, 4) + "-0" + (Convert.ToDateTime(cqsj).Month + 1).ToString() + "-01";
                    }
                }

                //土地有效期起  从取得土地日期后一个下月月初1号开始，如当前为7月取得，则有效期起为8月1号
                this.fpSpread2.Sheets[0].Cells[2, 2].Text = cqsj;
                //土地有效期止  至 2099-12-31
                this.fpSpread2.Sheets[0].Cells[2, 4].Text = "2099-12-31";

                //土地减免信息 默认有效期起 土地有效期起  默认有效期止   2099 - 12 - 31
                this.fpSpread2.Sheets[0].Cells[6, 4].Text = cqsj;
                // Relief slot 1 defaults to the same period as the record, ending on the
                // open-ended date 2099-12-31.
                this.fpSpread2.Sheets[0].Cells[6, 5].Text = "2099-12-31";

            }
        }

        /// <summary>
        /// 关闭界面操作
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel tells the caller that nothing was confirmed here, even when a
            // save already went through.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 保存土地应税信息
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            // Every value is kept as cell text; numbers are parsed with
            // TS_DataConvert.GetDecimalFromCellText only where they are compared or sent.
            string os_tddj = "";//土地等级
            string os_zytdmj = "";//占用土地面积
            string os_yxqq = "";//有效期起
            string os_yxqz = "";//有效期止               
            string os_bgrq = "";//变更日期
            string os_cqsj = "";//取得时间
            string os_jmxzdm1 = "";//减免性质代码1          
            string os_jmmj1 = "";//减免面积1              
            string os_yjmsje1 = "";//月减免税额             
            string os_jmxzdm2 = "";//减免性质代码2          
            string os_jmmj2 = "";//减免面积2              
            string os_yjmsje2 = "";//月减免税额              
            string os_jmxzdm3 = "";//减免性质代码3         
            string os_jmmj3 = "";//减免面积3              
            string os_yjmsje3 = "";//月减免税额              
            string os_jmxzdm4 = "";//减免性质代码4             
            string os_jmmj4 = "";//减免面积4              
            string os_yjmsje4 = "";//月减免税额              

            // Comma-joined codes of the used relief slots. It is passed to fyysxx_save and sent as
            // the new record's relief-code list.
            string os_jms_jmmj = "";//减免性质代码组合

            // Holds the text of (0,4), the tax standard, which the monthly-tax check multiplies by
            // the area.
            string os_tddjdm = "";//土地等级代码
            string os_jzmj = "";//建筑面积

            // The selected record's ysuuid from hidden (1,6); it is empty when no record has been
            // loaded.
            string os_yysuuid = "";//上一条应税信息UUID

            #region 数据校验
            // An empty grade stops the save before any other check.
            os_tddj = fpSpread2.ActiveSheet.Cells[0, 2].Text;
            string error_text = "土地等级 不能为空，请核实！";
            if (os_tddj.Trim() == "" || os_tddj == null)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                return;
            }
            os_tddjdm = fpSpread2.ActiveSheet.Cells[0, 4].Text;
            os_zytdmj = fpSpread2.ActiveSheet.Cells[1, 2].Text;
            error_text = "占用土地面积 不能为空，请核实！";
            // An area that is empty or not above zero is rejected, whatever the message text says.
            if (TS_DataConvert.GetDecimalFromCellText(os_zytdmj) <= 0)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                return;
            }
            // Period start and end come from row 2. In "add" mode they hold the defaults LoadInfo
            // computed, with the end at 2099-12-31.
            os_yxqq = fpSpread2.ActiveSheet.Cells[2, 2].Text;
            os_yxqz = fpSpread2.ActiveSheet.Cells[2, 4].Text;
            // Read in every mode, but in "add" and "mod" it is replaced by the start date further
            // down.
            os_bgrq = fpSpread2.ActiveSheet.Cells[3, 2].Text.ToString();
            // The change date is normalised with get_rq "bq" before it is compared as a string
            // below.
            if (os_bgrq == "" || os_bgrq == null) os_bgrq = ""; else os_bgrq = TS_BB_CodeToText.get_rq(os_bgrq, "bq");
            os_yysuuid = fpSpread2.ActiveSheet.Cells[1, 6].Text;

            os_jzmj = tb_jzmj.Text.ToString();
            error_text = "占用土地面积 不能大于 基本信息中的占地面积，请核实！";
            // Example: an occupied area of 120 against a site area of 100 is refused.
            if (TS_DataConvert.GetDecimalFromCellText(os_zytdmj) > TS_DataConvert.GetDecimalFromCellText(os_jzmj))
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                return;
            }

            os_cqsj = dt_fcqdsj.Text;

            os_jmxzdm1 = fpSpread2.ActiveSheet.Cells[6, 1].Text;
            os_jmmj1 = fpSpread2.ActiveSheet.Cells[6, 2].Text;
            os_yjmsje1 = fpSpread2.ActiveSheet.Cells[6, 3].Text;
            error_text = "第7行减免性质、减免面积、月减免税额 不能为空，请核实！";
            // A relief row counts as used once any of code, area or monthly amount is set. A used
            // row must then have all three set, with nonzero area and amount.
            if ((os_jmxzdm1 != "" && os_jmxzdm1 != null) || TS_DataConvert.GetDecimalFromCellText(os_jmmj1) > 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje1) > 0)
            {
                // Example: a code with area 10 and amount 0 is refused here, since a zero area or
                // zero amount counts as missing.
                if (os_jmxzdm1 == "" || os_jmxzdm1 == null || TS_DataConvert.GetDecimalFromCellText(os_jmmj1) == 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje1) == 0)
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                    return;
                }
                // Hidden column 6 carries the existing relief uuid, so the service can match the
                // relief to its stored entry. It stays empty for a newly picked relief.
                pubOldjmsuuid1 = fpSpread2.ActiveSheet.Cells[6, 6].Text;
                // The codes are joined with a leading comma and trimmed later. Example: slots 1
                // and 3 used give ",A,C", then "A,C".
                os_jms_jmmj = os_jms_jmmj + "," + os_jmxzdm1;
            }

            // Slots 2 to 4 repeat the check on rows 7, 8 and 9. The messages count rows from one,
            // so sheet row 7 is called row 8.
            os_jmxzdm2 = fpSpread2.ActiveSheet.Cells[7, 1].Text;
            os_jmmj2 = fpSpread2.ActiveSheet.Cells[7, 2].Text;
            os_yjmsje2 = fpSpread2.ActiveSheet.Cells[7, 3].Text;
            error_text = "第8行减免性质、减免面积、月减免税额 不能为空，请核实！";
            if ((os_jmxzdm2 != "" && os_jmxzdm2 != null) || TS_DataConvert.GetDecimalFromCellText(os_jmmj2) > 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje2) > 0)
            {
                if (os_jmxzdm2 == "" || os_jmxzdm2 == null || TS_DataConvert.GetDecimalFromCellText(os_jmmj2) == 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje2) == 0)
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                    return;
                }
                pubOldjmsuuid2 = fpSpread2.ActiveSheet.Cells[7, 6].Text;
                // Codes are appended in slot order, so an unused slot between used ones leaves no
                // gap in the list.
                os_jms_jmmj = os_jms_jmmj + "," + os_jmxzdm2;
            }

            os_jmxzdm3 = fpSpread2.ActiveSheet.Cells[8, 1].Text;
            os_jmmj3 = fpSpread2.ActiveSheet.Cells[8, 2].Text;
            os_yjmsje3 = fpSpread2.ActiveSheet.Cells[8, 3].Text;
            error_text = "第9行减免性质、减免面积、月减免税额 不能为空，请核实！";
            if ((os_jmxzdm3 != "" && os_jmxzdm3 != null) || TS_DataConvert.GetDecimalFromCellText(os_jmmj3) > 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje3) > 0)
           {
               if (os_jmxzdm3 == "" || os_jmxzdm3 == null || TS_DataConvert.GetDecimalFromCellText(os_jmmj3) == 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje3) == 0)
               {
                   Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                   return;
               }
               pubOldjmsuuid3 = fpSpread2.ActiveSheet.Cells[8, 6].Text;
               os_jms_jmmj = os_jms_jmmj + "," + os_jmxzdm3;
           }


            os_jmxzdm4 = fpSpread2.ActiveSheet.Cells[9, 1].Text;
            os_jmmj4 = fpSpread2.ActiveSheet.Cells[9, 2].Text;
            os_yjmsje4 = fpSpread2.ActiveSheet.Cells[9, 3].Text;
            error_text = "第10行减免性质、减免面积、月减免税额 不能为空，请核实！";
            if ((os_jmxzdm4 != "" && os_jmxzdm4 != null) || TS_DataConvert.GetDecimalFromCellText(os_jmmj4) > 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje4) > 0)
           {
               if (os_jmxzdm4 == "" || os_jmxzdm4 == null || TS_DataConvert.GetDecimalFromCellText(os_jmmj4) == 0 || TS_DataConvert.GetDecimalFromCellText(os_yjmsje4) == 0)
               {
                   Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                   return;
               }
               pubOldjmsuuid4 = fpSpread2.ActiveSheet.Cells[9, 6].Text;
                os_jms_jmmj = os_jms_jmmj + "," + os_jmxzdm4;
           }

            // The totals are checked only when at least one relief slot is used.
            if ((os_jms_jmmj != "" && os_jms_jmmj != null))
            {
                // Removes the leading comma added by the first used slot.
                os_jms_jmmj = os_jms_jmmj.Substring(1);
                // Example: an occupied area of 100 with relief areas 60 and 50 totals 110 and is
                // refused; 60 and 40 pass.
                error_text = "减免面积合计 不能大于 占用土地面积，请核实！";
                // The four relief areas together may not exceed the occupied area. Empty slots
                // count as zero.
                if (TS_DataConvert.GetDecimalFromCellText(os_zytdmj) < (TS_DataConvert.GetDecimalFromCellText(os_jmmj1) + TS_DataConvert.GetDecimalFromCellText(os_jmmj2) + TS_DataConvert.GetDecimalFromCellText(os_jmmj3) + TS_DataConvert.GetDecimalFromCellText(os_jmmj4)))
               {
                   Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                   return;
               }

               // Monthly tax is area times the tax standard divided by 12, rounded to 2 places
               // away from zero. Example: 100 × 3 / 12 = 25.00, so reliefs summing to 25.01 are
               // refused.
               if (Math.Round((((TS_DataConvert.GetDecimalFromCellText(os_zytdmj) * TS_DataConvert.GetDecimalFromCellText(os_tddjdm)) / 12)), 2, MidpointRounding.AwayFromZero) < (TS_DataConvert.GetDecimalFromCellText(os_yjmsje1) + TS_DataConvert.GetDecimalFromCellText(os_yjmsje2) + TS_DataConvert.GetDecimalFromCellText(os_yjmsje3) + TS_DataConvert.GetDecimalFromCellText(os_yjmsje4)))
               {
                   // The message includes the rounded monthly tax so the user sees the limit that
                   // was exceeded.
                   error_text = "月减免税金额合计 不能大于 月应纳税额(" + Math.Round((((TS_DataConvert.GetDecimalFromCellText(os_zytdmj) * TS_DataConvert.GetDecimalFromCellText(os_tddjdm)) / 12)), 2, MidpointRounding.AwayFromZero).ToString() + ")，请核实！";
                   Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", error_text);
                   return;
               }
           }

            #endregion
            string type = "";//保存方式 =add 新增=mod修改 =bg变更

            // A new record skips the confirmation and every change-date check below.
            if (pubLx == "add")
            {
                // A new record has no earlier period to close, so its change date is its own start
                // date.
                os_bgrq = os_yxqq;
                type = "add";
            }
            else
            {

                // Any edit to an existing record needs explicit confirmation. Declining leaves
                // everything untouched.
                if (MessageEx.ShowAskMsg("你正在修改或者变更税源应税信息，请确认该笔税源应税信息当期是否已经申报，如已申报，请先作废当期申报，否则，修改变更后将无法作废当期申报，是否继续修改或变更？") != DialogResult.OK)
                {
                    return;
                }
                // pubLx is "mod" or "bg" here, set by LoadInfo or by button1.
                type = pubLx;
                if (type == "mod")
                {
                    // "mod" rewrites the selected period in place, so its change date is the start
                    // date.
                    os_bgrq = os_yxqq;
                }
                else
                {
                    string dqsj = string.Empty;
                    // Server time is preferred. The local date is used only when no server time is
                    // known.
                    dqsj = TS_Call_Interface.get_servertime();
                    if (dqsj == "")
                    {
                        dqsj = DateTime.Now.ToString("yyyy-MM-dd");
                    }

                    string dqsj_sj = string.Empty;
                    dqsj_sj = TS_BB_CodeToText.get_rq(dqsj, "ssq");

                    // The string comparison orders correctly only because both sides are
                    // yyyy-MM-dd text. A change dated before the earliest allowed period is
                    // refused here.
                    if (os_bgrq.CompareTo(dqsj_sj) < 0)
                    {
                        MessageEx.ShowWarnMsg("变更日期必须在" + dqsj_sj + "之后，在这之前的请去税务局机关处理！");
                        return;
                    }

                    // The change date is compared before rounding, as strings; a date equal to the
                    // start passes.
                    if (os_bgrq.CompareTo(os_yxqq) < 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更日期不能小于有效期起，请核实！");
                        return;
                    }
                    // Like the start date, the change date is moved to the first day of the next
                    // month. Example: 2017-03-20 gives 2017-04-01. The new period starts there,
                    // and the old one ends the day before.
                    if (Convert.ToDateTime(os_bgrq).Month == 12)
                    {
                        os_bgrq = (Convert.ToDateTime(os_bgrq).Year + 1).ToString() + "-01-01";
                    }
                    else
                    {
                        // Same month rounding as in LoadInfo: months 9 to 11 need no padding, and
                        // months 1 to 8 get a leading zero.
                        if (Convert.ToDateTime(os_bgrq).Month >= 9)
                        {
                            os_bgrq = os_bgrq.Substring(0, 4) + "-" + (Convert.ToDateTime(os_bgrq).Month + 1).ToString() + "-01";
                        }
                        else
                        {
                            os_bgrq = os_bgrq.Substring(0, 4) + "-0" + (Convert.ToDateTime(os_bgrq).Month + 1).ToString() + "-01";
                        }
                    }
                    // After rounding, the change date must not pass the end of the period.
                    if (os_yxqz.CompareTo(os_bgrq) < 0)
                    {
                        // A rounded date equal to the end passes, since only a strictly later date
                        // is refused. Example: an end of 2099-12-31 with a rounded 2017-04-01
                        // passes.
                        MessageEx.ShowWarnMsg("系统提示", "变更日期不能大于等于有效期止或者为同一年同一月份，请核实！");
                        return;
                    }
                }


            }

            #region 保存土地应税信息
            string use_stage = "";
            // Checks whether the previous record already has filings. "0" means none, and "error"
            // means the query itself failed.
            use_stage = get_tdyssyxxcx(os_yysuuid);
            if (use_stage == "error")
            {
                MessageEx.ShowWarnMsg("应税使用信息查询失败，无法保存！");
                return;
            }
            // Any state other than "0" asks for confirmation, and declining stops before anything
            // is sent. In "add" mode the query still runs, with an empty id.
            if (use_stage != "0")
            {
                if (MessageEx.ShowAskMsg("本条应税信息已有申报记录，是否继续保存应税信息？") != DialogResult.OK)
                {
                    return;
                }
            }
            // fyysxx_save returns "error" on any failure. After a success, the local copy has
            // already been refreshed, and LoadInfo rebuilds the grids from it.
            if (fyysxx_save(os_bgrq, pubFyxxuuid, os_yysuuid, os_jms_jmmj, type) == "error")
            {
                // On failure the grids keep the user's edits, so the save can be retried.
                MessageEx.ShowWarnMsg("应税信息保存失败");
            }
            else
            {
                // LoadInfo recomputes pubLx from the local store. After a "bg" save the form is
                // back in "mod", and after an "add" it switches to "mod" once the refresh has
                // stored records.
                MessageEx.ShowOkMsg("应税信息保存成功");
                LoadInfo(pubFyxxuuid);
            }

            #endregion
        }



        /// <summary>
        /// 上传报文保存应税信息
        /// </summary>
        /// <param name="bgrq">变更日期</param>
        /// <param name="fyxxuuid">房源信息UUID</param>
        /// <param name="ysuuid">应税信息UUID</param>
        /// <param name="jmxzdm">减免信息代码组合</param>
        /// <param name="sfbg">bg 变更标识 / add 新增 / mod 修改按钮</param>
        /// <returns></returns>
        private string fyysxx_save(string bgrq, string fyxxuuid, string ysuuid, string jmxzdm, string sfbg)
        {
            // The Temp_TS_SB folder is not created here. doc.Save below throws if it is missing,
            // and the catch then turns that into "error".
            string dir = System.Windows.Forms.Application.StartupPath + "\\Temp_TS_SB";
            string get_file_name = string.Empty;
            // Stays "error" unless the service accepts the request.
            string error = "error";
            try
            {
                XmlDocument doc = new XmlDocument();
                // This template holds one entry each for the old detail, the new record and a
                // relief. Every Item(n) below addresses a child by its position, so the template's
                // element order must not change.
                doc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\SBMB\\FCSY\\HXZG_SB_01687保存土地税源应税信息业务报文.xml"));

                // grid_body is reused as a cursor for several nodes in turn.
                XmlNode grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysxxVO/tdysmxxxGrid");

                // "add" and "mod" end no earlier period, so the old-detail entry is dropped. Only
                // "bg" fills it.
                if (sfbg == "add" || sfbg == "mod")
                {
                    grid_body.RemoveChild(grid_body.ChildNodes.Item(0));
                    // bgrq here is the record's start date, since save set it that way for "add"
                    // and "mod".
                    grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/bgrq");
                    grid_body.InnerText = bgrq;
                }
                else
                {
                    // The old-detail entry is filled field by field from the stored record;
                    // indexes 1 to 3, 5, 14 and 16 keep their template text.
                    grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysxxVO/tdysmxxxGrid/tdysmxxxGridlb");

                    // For "bg" the earlier record comes from the local store by ysuuid. At least
                    // one match is required, because [0] is read directly.
                    IList<TS_CXS_TDSYYSXX> tdsysx_list = BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().GetModelList("ysuuid='" + ToSqlText(ysuuid) + "'");

                    grid_body.ChildNodes.Item(0).InnerText = tdsysx_list[0].jmxzdmxx.ToString();
                    grid_body.ChildNodes.Item(4).InnerText = "Y";
                    grid_body.ChildNodes.Item(6).InnerText = tdsysx_list[0].ystdmj.ToString();
                    grid_body.ChildNodes.Item(7).InnerText = tdsysx_list[0].ysuuid.ToString();
                    grid_body.ChildNodes.Item(8).InnerText = tdsysx_list[0].syuuid.ToString();
                    grid_body.ChildNodes.Item(9).InnerText = tdsysx_list[0].bgbm.ToString();
                    grid_body.ChildNodes.Item(10).InnerText = tdsysx_list[0].zspm_dm.ToString();
                    grid_body.ChildNodes.Item(11).InnerText = tdsysx_list[0].lrr_dm;
                    // The old entry keeps its own start date (12); only its end (15) is moved.
                    grid_body.ChildNodes.Item(12).InnerText = tdsysx_list[0].yxqq;
                    grid_body.ChildNodes.Item(13).InnerText = tdsysx_list[0].sjgsdq;
                    // The old period ends the day before the change date. Example: bgrq 2017-04-01
                    // gives 2017-03-31.
                    grid_body.ChildNodes.Item(15).InnerText = Convert.ToDateTime(bgrq).AddDays(-1).ToString("yyyy-MM-dd");
                    grid_body.ChildNodes.Item(17).InnerText = tdsysx_list[0].jmshj.ToString();
                    grid_body.ChildNodes.Item(18).InnerText = tdsysx_list[0].dwse.ToString();
                    // The grade code is the first three characters of the stored tddj_dm.
                    grid_body.ChildNodes.Item(19).InnerText = tdsysx_list[0].tddj_dm.ToString().Substring(0, 3);

                    grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/bgrq");
                    grid_body.InnerText = bgrq;

                }

                // The new-record entry is filled for all three types, mostly from fpSpread2.
                grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysxxVO/SBCxsTdsyysxxVO");
                // Empty when no relief slot is used.
                grid_body.ChildNodes.Item(0).InnerText = jmxzdm;
                grid_body.ChildNodes.Item(4).InnerText = "Y";
                // The area is sent as a parsed decimal, not as the cell text.
                grid_body.ChildNodes.Item(6).InnerText = TS_DataConvert.GetDecimalFromCellText(this.fpSpread2.ActiveSheet.Cells[1, 2].Text).ToString();
                // The selected record's id from (1,6), empty in "add". In "bg" the same id also
                // fills index 7 of the old-detail entry.
                grid_body.ChildNodes.Item(7).InnerText = ysuuid.ToString();
                grid_body.ChildNodes.Item(8).InnerText = fyxxuuid.ToString();
                // The new entry always sends "1" at index 9, where the old entry carries its
                // stored bgbm.
                grid_body.ChildNodes.Item(9).InnerText = "1";
                // The item code is "101120" followed by the three-character grade code taken from
                // the front of the grade cell.
                grid_body.ChildNodes.Item(10).InnerText = "101120" + fpSpread2.ActiveSheet.Cells[0, 2].Text.ToString().Substring(0, 3);
                grid_body.ChildNodes.Item(11).InnerText = "22300WSBS00";
                // Index 12 takes the row-2 start date for every type; the change date travels
                // separately in taxML/bgrq.
                grid_body.ChildNodes.Item(12).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                grid_body.ChildNodes.Item(13).InnerText = PublicInfo.Sys_Comp.G3_sjgsdq;
                grid_body.ChildNodes.Item(15).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                // (4,6) is a formula cell that sums column 3 of rows 6 to 9. The formula is
                // relative, so inserting rows or columns in fpSpread2 would shift what it adds up.
                grid_body.ChildNodes.Item(17).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[4, 6].Text).ToString();//减免税合计
                // The tax standard from (0,4) is sent as a parsed number.
                grid_body.ChildNodes.Item(18).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[0, 4].Text).ToString();
                grid_body.ChildNodes.Item(19).InnerText = fpSpread2.ActiveSheet.Cells[0, 2].Text.ToString().Substring(0, 3);

                // Relief entries are built only when save found at least one used slot.
                if (jmxzdm != "" && jmxzdm != null)
                {
                    grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysxxVO/jmxxGrid");

                    string jmxzdm1 = "";
                    string jmxzdm2 = "";
                    string jmxzdm3 = "";
                    string jmxzdm4 = "";
                    // Counts the relief entries filled so far, which is also the index of the next
                    // entry to fill.
                    int ys_jmjls = 0;
                    // The slots are read again from the sheet, in the same 6-to-9 order as in
                    // save.
                    jmxzdm1 = fpSpread2.ActiveSheet.Cells[6, 1].Text;
                    if (jmxzdm1 != "" && jmxzdm1 != null)
                    {
                        // The first used relief fills the template entry itself. Each later one
                        // appends a clone of entry 0 and fills index ys_jmjls. A clone carries
                        // entry 0's values, so any field not overwritten repeats the first
                        // relief's value.
                        grid_body.ChildNodes[0].ChildNodes.Item(1).InnerText = "Y";
                        grid_body.ChildNodes[0].ChildNodes.Item(5).InnerText = jmxzdm1;
                        // Index 8 takes the monthly amount (column 3); index 22 further down takes
                        // the area (column 2).
                        grid_body.ChildNodes[0].ChildNodes.Item(8).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[6, 3].Text).ToString();
                        grid_body.ChildNodes[0].ChildNodes.Item(10).InnerText = "22300WSBS00";
                        if (sfbg == "add" || sfbg == "mod")
                        {
                            // For "add" and "mod" a relief starts with the record's period. For
                            // "bg" it starts on the change date.
                            grid_body.ChildNodes[0].ChildNodes.Item(11).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                        }
                        else
                        {
                            grid_body.ChildNodes[0].ChildNodes.Item(11).InnerText = bgrq;
                        }

                        // This is empty for a relief picked in this session, and the existing uuid
                        // for a loaded one.
                        grid_body.ChildNodes[0].ChildNodes.Item(12).InnerText = pubOldjmsuuid1;
                        grid_body.ChildNodes[0].ChildNodes.Item(15).InnerText = PublicInfo.Sys_Comp.G3_sjgsdq;
                        // Every relief's end (17) is the record's end from (2,4); the slot's own
                        // period cells are not sent.
                        grid_body.ChildNodes[0].ChildNodes.Item(17).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                        // The relief is tied to the record by the same ysuuid as the new entry.
                        grid_body.ChildNodes[0].ChildNodes.Item(18).InnerText = ysuuid;

                        grid_body.ChildNodes[0].ChildNodes.Item(22).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[6, 2].Text).ToString();

                        ys_jmjls++;
                    }
                    jmxzdm2 = fpSpread2.ActiveSheet.Cells[7, 1].Text;
                    if (jmxzdm2 != "" && jmxzdm2 != null)
                    {
                        // When slot 1 is unused, ys_jmjls is still 0 here and the template entry
                        // itself is filled.
                        if (ys_jmjls >= 1)
                        {
                            // Example: slots 1 and 2 are used. Slot 1 filled entry 0 and set
                            // ys_jmjls to 1; this clone becomes entry 1 and is filled next.
                            grid_body.AppendChild(grid_body.ChildNodes.Item(0).Clone());
                        }
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(1).InnerText = "Y";
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(5).InnerText = jmxzdm2;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(8).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[7, 3].Text).ToString();
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(10).InnerText = "22300WSBS00";
                        if (sfbg == "add" || sfbg == "mod")
                        {
                            grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(11).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                        }
                        else
                        {
                            grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(11).InnerText = bgrq;
                        }
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(12).InnerText = pubOldjmsuuid2;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(15).InnerText = PublicInfo.Sys_Comp.G3_sjgsdq;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(17).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(18).InnerText = ysuuid;

                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(22).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[7, 2].Text).ToString();

                        ys_jmjls++;
                    }
                    jmxzdm3 = fpSpread2.ActiveSheet.Cells[8, 1].Text;
                    if (jmxzdm3 != "" && jmxzdm3 != null)
                    {
                        if (ys_jmjls >= 1)
                        {
                            grid_body.AppendChild(grid_body.ChildNodes.Item(0).Clone());
                        }
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(1).InnerText = "Y";
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(5).InnerText = jmxzdm3;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(8).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[8, 3].Text).ToString();
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(10).InnerText = "22300WSBS00";
                        if (sfbg == "add" || sfbg == "mod")
                        {
                            grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(11).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                        }
                        else
                        {
                            grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(11).InnerText = bgrq;
                        }
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(12).InnerText = pubOldjmsuuid3;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(15).InnerText = PublicInfo.Sys_Comp.G3_sjgsdq;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(17).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(18).InnerText = ysuuid;

                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(22).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[8, 2].Text).ToString();

                        ys_jmjls++;
                    }
                    jmxzdm4 = fpSpread2.ActiveSheet.Cells[9, 1].Text;
                    if (jmxzdm4 != "" && jmxzdm4 != null)
                    {
                        if (ys_jmjls >= 1)
                        {
                            grid_body.AppendChild(grid_body.ChildNodes.Item(0).Clone());
                        }
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(1).InnerText = "Y";
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(5).InnerText = jmxzdm4;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(8).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[9, 3].Text).ToString();
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(10).InnerText = "22300WSBS00";
                        if (sfbg == "add" || sfbg == "mod")
                        {
                            grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(11).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                        }
                        else
                        {
                            grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(11).InnerText = bgrq;
                        }
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(12).InnerText = pubOldjmsuuid4;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(15).InnerText = PublicInfo.Sys_Comp.G3_sjgsdq;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(17).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(18).InnerText = ysuuid;

                        grid_body.ChildNodes[ys_jmjls].ChildNodes.Item(22).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[9, 2].Text).ToString();

                        ys_jmjls++;
                    }
                }
                else
                {
                    grid_body = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysxxVO/jmxxGrid");
                    // Without reliefs the empty template entry is removed, so no blank relief is
                    // sent.
                    grid_body.RemoveChild(grid_body.ChildNodes.Item(0));
                }

                // Taken after all edits, so it reflects every cloned and removed entry.
                string xml_body = doc.InnerXml;

                // The file name uses the current season bounds and the taxpayer id, so each save
                // in the same season overwrites the previous copy.
                get_file_name = dir + "\\request_" + TS_SB_Date.SeasonStartString + "_" + TS_SB_Date.SeasonEndString + "_" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + "_ts_fcsy_cjysxx.xml";
                doc.Save(get_file_name);

                // The XML text is captured before doc.Save and sent compressed. The saved file is
                // a copy only and is not read back.
                DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.BCTDYSXX.Submit", SB_CompressStr.Compress(xml_body));  //申报方法

                // Flag decides the result; dsresult.Value holds the text shown when it is false.
                if (dsresult.Flag)
                {
                    // Callers test only for "error", so the exact success text does not matter.
                    error = "sucess";
                    // The local records are replaced with the service's view after the upload, so
                    // LoadInfo then shows the stored state.
                    get_tdysmx(fyxxuuid);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("应税信息保存失败。\r\n" + dsresult.Value);
                    return error;
                }

            }
            catch
            {

            }

            // The empty catch leaves error as "error", so any exception, including one from a
            // template missing a node, reads as a failed save.
            return error;
        }



        /// <summary>
        /// 按有效应税信息条数新增行
        /// </summary>
        private void AddRow_fpSpread1()
        {
            // Adds rows above the template row until there is one row per active record. Zero or
            // one record adds nothing, so a single record fills the template row itself.
            int rowCount = 0;
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                FarPoint.Win.Spread.SheetView tempSheet = this.fpSpread1.Sheets[0];
                IList<TS_CXS_TDSYYSXX> tds_ysxx_list = BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().GetModelList("syuuid='" + ToSqlText(pubFyxxuuid) + "' and yxbz='Y'");
                rowCount = tds_ysxx_list.Count;
                //多加一行行的长度，以默认存在的最后一条数据
                for (int i = 0; i <= rowCount - 2; i++)
                {
                    // Each new row copies its formatting and cell types from the row below it,
                    // which ends up being the template row.
                    tempSheet.AddRows(tempSheet.RowCount - i - 1, 1);
                    // Example: with header and template (2 rows) and 3 records, i = 0 inserts at
                    // row 1 and copies row 2 into it. i = 1 inserts at row 1 again and copies row
                    // 2, leaving 4 rows.
                    tempSheet.CopyRange(tempSheet.RowCount - i - 1, 0, tempSheet.RowCount - 2 - i, 0, 1, tempSheet.ColumnCount, false);
                }

                for (int j = 0; j < tempSheet.ColumnCount - 1; j++)
                {
                    // Column 0 (selection) keeps its value. The other columns of the last row are
                    // cleared, because the caller fills all rows afterwards.
                    tempSheet.Cells[tempSheet.RowCount - 1, j + 1].Text = "";
                }
                // Only the first sheet is ever handled.
                break;
            }
        }

        /// <summary>
        /// 土地应税信息点击行事件  加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

            //点击 选择列事件
            if (e.Column == 0 && e.Row >= 1 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 1)
            {
                // Selecting another row hides the change date again, so change mode has to be
                // re-entered with button1 after picking a record.
                this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                this.fpSpread2.ActiveSheet.Cells[3, 2].ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
                this.fpSpread2.ActiveSheet.Cells[3, 0].ForeColor = System.Drawing.Color.FromArgb(220, 236, 253);
                string os_ysuuid = "";
                // In "add" mode nothing is listed, so clicks on the selection column are ignored.
                if (pubLx == "mod" || pubLx == "bg")
                {
                    for (int i = 1; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        // Acts as a single choice: every row is cleared before the clicked one is
                        // marked.
                        fpSpread1.ActiveSheet.Cells[i, 0].Value = "0";
                    }
                    // "1" is the ItemData of the single option in the template's multi-option
                    // cell, so the row shows as checked.
                    this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = "1";

                    // Same cell mapping as LoadInfo uses for the latest row.
                    this.fpSpread2.ActiveSheet.Cells[0, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 2].Text;
                    this.fpSpread2.ActiveSheet.Cells[0, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 3].Text;
                    this.fpSpread2.ActiveSheet.Cells[1, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 1].Text;
                    this.fpSpread2.ActiveSheet.Cells[2, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 6].Text;
                    this.fpSpread2.ActiveSheet.Cells[2, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 7].Text;
                    this.fpSpread2.ActiveSheet.Cells[1, 6].Text = fpSpread1.ActiveSheet.Cells[e.Row, 8].Text;

                    os_ysuuid = fpSpread1.ActiveSheet.Cells[e.Row, 8].Text;
                    // As in LoadInfo, the change date shows the day before the selected period
                    // starts.
                    this.fpSpread2.ActiveSheet.Cells[3, 2].Text = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[e.Row, 6].Text).AddDays(-1).ToString("yyyy-MM-dd");
                    this.dt_bgrq.Value = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[e.Row, 6].Text).AddDays(-1);

                    //清空减免税信息明细框中之前的数据
                    for (int k = 1; k <= 4; k++)
                    {
                        fpSpread2.ActiveSheet.Cells[k + 5, 1].Text = "";
                        fpSpread2.ActiveSheet.Cells[k + 5, 2].Text = "";
                        fpSpread2.ActiveSheet.Cells[k + 5, 3].Text = "";
                        fpSpread2.ActiveSheet.Cells[k + 5, 4].Text = "";
                        fpSpread2.ActiveSheet.Cells[k + 5, 5].Text = "";
                        fpSpread2.ActiveSheet.Cells[k + 5, 6].Text = "";
                    }
                    FarPoint.Win.Spread.SheetView os_jmxx_temp_sheet = this.fpSpread2.Sheets[0];
                    // The reliefs come from the local store, so they reflect the last
                    // get_fctdjmsxx refresh.
                    IList<TS_CXS_YSJMXZXX> ysjmxx_list = BLLFactory.BLLInstance.CreateTS_CXS_YSJMXZXX().GetModelList("ysuuid='" + ToSqlText(os_ysuuid) + "' and yxbz='Y'");
                    if (ysjmxx_list.Count > 0)
                    {
                        for (int i = 0; i < ysjmxx_list.Count; i++)
                        {
                            os_jmxx_temp_sheet.Cells[i + 6, 1].Text = ysjmxx_list[i].ssjmxz_dm.ToString();
                            os_jmxx_temp_sheet.Cells[i + 6, 2].Text = ysjmxx_list[i].jmmj.ToString();
                            os_jmxx_temp_sheet.Cells[i + 6, 3].Text = ysjmxx_list[i].yjmsje_1.ToString();
                            os_jmxx_temp_sheet.Cells[i + 6, 4].Text = ysjmxx_list[i].yxqq.ToString();
                            os_jmxx_temp_sheet.Cells[i + 6, 5].Text = ysjmxx_list[i].yxqz.ToString();
                            os_jmxx_temp_sheet.Cells[i + 6, 6].Text = ysjmxx_list[i].uuid.ToString();
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 点击土地减免税信息事件
        /// </summary>
        private void fpSpread2_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            //选择减免性质代码
            if (e.Column == 1 && e.Row >= 6 && e.Row <= 9)
            {
                // Relief code picker for slots 6 to 9. Picking a code makes the relief period
                // default to the record's period.
                frmTS_BB_ComLstset myfrm = new frmTS_BB_ComLstset("tdsys_jmxzdm", "1", fpSpread2, e.Row, e.Column);
                myfrm.Owner = this;
                if (myfrm.ShowDialog() == DialogResult.OK)
                {
                    // Only the code is kept in the slot; save tests it for emptiness and sends it
                    // as the relief code.
                    this.fpSpread2.ActiveSheet.Cells[e.Row, e.Column].Text = myfrm.CodeName.Code.ToString().Trim();
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 4].Text = this.fpSpread2.ActiveSheet.Cells[2, 2].Text;
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = this.fpSpread2.ActiveSheet.Cells[2, 4].Text;
                }
                else
                {
                    // Cancelling the picker empties the whole slot, which keeps the all-or-nothing
                    // check in save satisfied.
                    this.fpSpread2.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 2].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 3].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 4].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 6].Text = "";
                }
            }
            //选择土地等级
            if (e.Column == 2 && e.Row == 0)
            {
                // The grade list is filtered by the region code of the first collected record for
                // this source. At least one such record must exist.
                IList<TS_CXS_TDSYXXCJB> tdsysxxcjb_list = BLLFactory.BLLInstance.CreateTS_CXS_TDSYXXCJB().GetModelList("syuuid='" + ToSqlText(pubFyxxuuid) + "'");
                frmTS_BB_ComLst_Only myfrm = new frmTS_BB_ComLst_Only("tdsy_tddj_cx", tdsysxxcjb_list[0].xzqhsz_dm.ToString());
                myfrm.Owner = this;
                if (myfrm.ShowDialog() == DialogResult.OK)
                {
                    // The picker's Name goes to the grade cell and its Code to the tax-standard
                    // cell (0,4). The monthly-tax check reads (0,4) as a number.
                    this.fpSpread2.ActiveSheet.Cells[e.Row, e.Column].Text = myfrm.CodeName.Name.ToString().Trim();
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 4].Text = myfrm.CodeName.Code.ToString().Trim();
                }
                else
                {
                    this.fpSpread2.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    // Cancelling leaves a standard of "0", which makes the monthly tax 0. Any
                    // relief amount then fails the save check.
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 4].Text = "0";
                }
            }
        }


        /// <summary>
        /// 返回代码名称
        /// </summary>
        /// <param name="inType"></param>
        /// <returns></returns>
        private string Get_xmlcode(string inType)
        {
            // Builds a quoted SQL IN-list of the codes of one type. Example: codes a and b give
            // "'a','b','-'". The trailing '-' keeps the list non-empty when nothing matches.
            string returnStr = "";
            string tempCode;
            string xmlPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);
            // ChildNodes[1] assumes the XML declaration is node 0 and the root is node 1.
            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    tempCode = node.Attributes["Code"].Value.Trim();
                    returnStr = returnStr + "'" + tempCode + "',";
                }
            }
            returnStr = returnStr + "'-'";
            return returnStr;
        }

        /// <summary>
        /// 获取土地应税信息到本地库
        /// </summary>
        /// <param name="SYUUID">税源信息UUID</param>
        private void get_tdysmx(string SYUUID)
        {
            // Nothing is fetched when there is no current company.
            if (PublicInfo.Sys_Comp == null)
            { return; }

            // Failures here are only shown as warnings; fyysxx_save has already set its success
            // result before calling this.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_GETYSXXBYZD.xml"));
                XmlNode receiveNode;
                //报文体
                receiveNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                // The first child of taxML carries the requested source id.
                receiveNode.ChildNodes.Item(0).InnerText = SYUUID;
                string xml_body = doc.InnerXml;
                DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.GETYSXXBYZD.Submit", SB_CompressStr.Compress(xml_body));  //获取土地信息
                if (dsresult.Flag)
                {
                    string tddm = string.Empty;
                    string ysuuid = string.Empty;
                    //关键信息处理
                    try
                    {
                        // The request document is reused to hold the reply.
                        doc.LoadXml(dsresult.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("提取土地应税数据失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载土地应税信息返回报文异常", ex);
                        return;
                    }

                    List<TS_CXS_TDSYYSXX> tdsysyslist = new List<TS_CXS_TDSYYSXX>();

                    // Each child of taxML/ysxx is one record. Its fields are matched by element
                    // name, and unknown names are skipped.
                    receiveNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysxx");
                    // Records not marked yxbz "Y" are parsed but not kept, so the local store
                    // holds active records only.
                    for (int i = 0; i < receiveNode.ChildNodes.Count; i++)
                    {
                        TS_CXS_TDSYYSXX model = new TS_CXS_TDSYYSXX();
                        // Defaults are bgbm "1" and yxbz "Y", so a record with no yxbz element is
                        // kept as active.
                        model = new TS_CXS_TDSYYSXX
                        {
                            ysuuid = string.Empty,//应申报信息UUID			申报表申报数据的档案UUID
                            syuuid = string.Empty,//税源信息UUID				税源基础信息档案UUID	
                            zspm_dm = string.Empty,//征收品目代码
                            tddj_dm = string.Empty,//土地等级代码
                            ystdmj = 0,//应税土地面积
                            dwse = 0,//单位税额,
                            yxqq = string.Empty,//有效期起				YYYY-MM-DD
                            yxqz = string.Empty,//有效期止				YYYY-MM-DD
                            yysuuid = string.Empty,//原应税信息UUID
                            bgbm = "1",//变更标识		TS001（1 有效数据、2 变更前数据）
                            yxbz = "Y",//有效标志
                            lrr_dm = string.Empty,//录入人			录入人登录号
                            lrrq = string.Empty,//录入日期		YYYY-MM-DD
                            xgr_dm = string.Empty,//修改人			修改人登录号
                            xgrq = string.Empty,//修改日期		YYYY-MM-DD
                            sjgsdq = string.Empty,//数据归属地			行政区划代码
                            jmxxuuid1 = string.Empty,//减免UUID1		该笔信息减免信息UUID
                            jmxxuuid2 = string.Empty,//减免UUID2		该笔信息减免信息UUID
                            jmxxuuid3 = string.Empty,//减免UUID3		该笔信息减免信息UUID
                            jmxzdmxx = string.Empty,//减免
                            jmshj = 0
                        };

                        //解析报文各项
                        try
                        {
                            for (int a = 0; a < receiveNode.ChildNodes[i].ChildNodes.Count; a++)
                            {
                                if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "syuuid")
                                {
                                    model.syuuid = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "ysuuid")
                                {
                                    model.ysuuid = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "ystdmj")
                                {
                                    model.ystdmj = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "dwse")
                                {
                                    model.dwse = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "zspmDm")
                                {
                                    model.zspm_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "tddjDm")
                                {
                                    model.tddj_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yxqq")
                                {
                                    // Dates are normalised with get_rq "bq", the same form save
                                    // applies to the change date.
                                    model.yxqq = TS_BB_CodeToText.get_rq(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim(), "bq");
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yxqz")
                                {
                                    model.yxqz = TS_BB_CodeToText.get_rq(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim(), "bq");
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yxbz")
                                {
                                    model.yxbz = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "bgbm")
                                {
                                    model.bgbm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmxzdmxx")
                                {
                                    model.jmxzdmxx = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmshj")
                                {
                                    model.jmshj = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yysuuid")
                                {
                                    model.yysuuid = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "lrrDm")
                                {
                                    model.lrr_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "xgrDm")
                                {
                                    model.xgr_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "sjgsdq")
                                {
                                    model.sjgsdq = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmxxuuid1")
                                {
                                    model.jmxxuuid1 = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmxxuuid2")
                                {
                                    model.jmxxuuid2 = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmxxuuid3")
                                {
                                    model.jmxxuuid3 = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else
                                {
                                    //无数据项，不进行操作
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("提取土地应税信息数据失败！ 错误信息：解析报文格式错误1");
                            Log.Error(ex);
                            // A parse failure aborts the whole refresh and stores no record,
                            // though reliefs of earlier records were already written by
                            // get_fctdjmsxx.
                            return;
                        }
                        //只保存有效数据  其它的应税信息不保存
                        if (model.yxbz == "Y")
                        {
                            //获取底下的土地减免税信息,获取减免信息需要ysuuid
                            get_fctdjmsxx(model.ysuuid);
                            tdsysyslist.Add(model);
                        }
                    }

                    if (tdsysyslist.Count > 0)
                    {
                        // All local records of the source are deleted and the fresh set inserted.
                        // With no active records returned, the old local data stays as it was.
                        BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().Delete_syuuid(tdsysyslist[0].syuuid.ToString());
                        // The records are inserted after the delete above, which was keyed by the
                        // syuuid of the first returned record.
                        bool resulet_TDDelete = BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().DeleteAddTran("wu", tdsysyslist);
                    }
                }
                else
                {
                    // Braces are doubled because the text goes through string.Format; a single
                    // brace in the service message would otherwise throw FormatException.
                    MessageEx.ShowWarnMsg(string.Format("提取土地应税信息数据失败！ " + dsresult.Value.Replace("{", "{{").Replace("}", "}}")));
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("提取土地应税信息数据异常！ ");
            }
        }
        /// <summary>
        /// 获取房产土地减免税应税信息到本地库
        /// </summary>
        /// <param name="YSUUID">房产土地减免税UUID</param>
        private void get_fctdjmsxx(string YSUUID)
        {
            // Same request-and-parse pattern as get_tdysmx, for the reliefs of one record.
            if (PublicInfo.Sys_Comp == null)
            { return; }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_GETYSJMXX.xml"));

                XmlNode receiveNode;
                //报文体

                receiveNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                // The first child of taxML carries the record's ysuuid.
                receiveNode.ChildNodes.Item(0).InnerText = YSUUID;
                string xml_body = doc.InnerXml;
                DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.GETYSJMXX.Submit", SB_CompressStr.Compress(xml_body));  //获取减免信息
                if (dsresult.Flag)
                {
                    string tddm = string.Empty;
                    string ysuuid = string.Empty;
                    //关键信息处理
                    try
                    {
                        doc.LoadXml(dsresult.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("提取房产土地减免税应税数据失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载房产土地减免税应税信息返回报文异常", ex);
                        return;
                    }

                    List<TS_CXS_YSJMXZXX> fctdysolist = new List<TS_CXS_YSJMXZXX>();
                    // Entries are matched by element name, so their order within an entry does not
                    // matter. Unknown names are skipped.
                    receiveNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmxxList");
                    for (int i = 0; i < receiveNode.ChildNodes.Count; i++)
                    {
                        TS_CXS_YSJMXZXX model = new TS_CXS_YSJMXZXX();
                        // Defaults are yxbz "Y" and zero amounts, so missing elements leave a
                        // relief active with zero values.
                        model = new TS_CXS_YSJMXZXX
                        {
                            uuid = string.Empty,
                            ysuuid = string.Empty,
                            jmmj = 0,
                            yjmsje_1 = 0,
                            jmsxmmc_1 = string.Empty,
                            ssjmxz_dm = string.Empty,
                            jmfs_dm = string.Empty,
                            jmsl = 0,
                            yxqq = string.Empty,
                            yxqz = string.Empty,
                            yxbz = "Y",
                            lrr_dm = string.Empty,
                            lrrq = string.Empty,
                            xgr_dm = string.Empty,
                            xgrq = string.Empty,
                            sjgsdq = string.Empty,
                            jmqxq = string.Empty,
                            jmqxz = string.Empty,
                            jmszjsr = 0,
                            jmed = 0,
                            jmfd = 0,
                            jmzlx_dm = string.Empty,
                            jmslx_dm = string.Empty,
                            jmsfcyz = 0
                        };

                        //解析报文各项
                        try
                        {
                            for (int a = 0; a < receiveNode.ChildNodes[i].ChildNodes.Count; a++)
                            {
                                if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmzlxDm")
                                {
                                    model.jmzlx_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "uuid")
                                {
                                    model.uuid = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "ysuuid")
                                {
                                    model.ysuuid = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmfd")//减免幅度（减税减免）
                                {
                                    // An empty amount keeps the default of 0 instead of being
                                    // parsed.
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.jmfd = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmszjsr")
                                {
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.jmszjsr = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmsl")
                                {
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.jmsl = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yjmsje1")
                                {
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.yjmsje_1 = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmed")
                                {
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.jmed = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yxqq")
                                {
                                    model.yxqq = TS_BB_CodeToText.get_rq(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim(), "bq");
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yxqz")
                                {
                                    model.yxqz = TS_BB_CodeToText.get_rq(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim(), "bq");
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "yxbz")
                                {
                                    model.yxbz = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "lrrDm")
                                {
                                    model.lrr_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "xgrDm")
                                {
                                    model.xgr_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmslxDm")
                                {
                                    model.jmslx_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmsxmmc1")
                                {
                                    model.jmsxmmc_1 = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmsfcyz")
                                {
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.jmsfcyz = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "jmmj")
                                {
                                    if (receiveNode.ChildNodes[i].ChildNodes[a].InnerText == "")
                                    {
                                    }
                                    else
                                    {
                                        model.jmmj = TS_DataConvert.GetDecimalFromCellText(receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim());
                                    }
                                }
                                else if (receiveNode.ChildNodes[i].ChildNodes[a].Name == "ssjmxzDm")
                                {
                                    model.ssjmxz_dm = receiveNode.ChildNodes[i].ChildNodes[a].InnerText.Trim();
                                }
                                else
                                {
                                    //无数据项，不进行操作
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("提取房产土地减免信息数据失败！ 错误信息：解析报文格式错误1");
                            Log.Error(ex);
                            // A parse failure returns without storing any relief of this record.
                            return;
                        }
                        //只保存有效数据  其它的应税信息不保存
                        if (model.yxbz == "Y")
                        {
                            // Entries without yxbz "Y" are dropped.
                            fctdysolist.Add(model);
                        }
                    }

                    if (fctdysolist.Count > 0)
                    {
                        // Each returned relief replaces its local row by uuid. Local reliefs that
                        // the service no longer returns are not removed here.
                        string olduuid = "";           //根据减免UUID 删除原数据
                        for (int j = 0; j < fctdysolist.Count; j++)
                        {
                            olduuid = fctdysolist[j].uuid.ToString();
                            BLLFactory.BLLInstance.CreateTS_CXS_YSJMXZXX().Delete(olduuid);
                        }
                        // The returned reliefs are then inserted together, after their old rows
                        // were deleted.
                        bool resulet_TDDelete = BLLFactory.BLLInstance.CreateTS_CXS_YSJMXZXX().DeleteAddTran("wu", fctdysolist);
                    }
                }
                else
                {
                    // Same brace escaping as in get_tdysmx.
                    MessageEx.ShowWarnMsg(string.Format("提取房产土地减免税应税信息数据失败！ " + dsresult.Value.Replace("{", "{{").Replace("}", "}}")));
                }

            }
            catch
            {
                MessageEx.ShowWarnMsg("提取房产土地减免税应税信息数据异常！ ");
            }
        }

        /// <summary>
        /// 校验应税使用信息
        /// </summary>
        /// <param name="YSUUID">应税UUID</param>
        private string get_tdyssyxxcx(string YSUUID)
        {
            // Returns the first ysState value of the reply. A failed call or an unreadable reply
            // yields "error", which blocks saving.
            String error = "error";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_TDYSSYZT.xml"));
                XmlNode receiveNode;
                receiveNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                // The query is keyed by the ysuuid passed in.
                receiveNode.ChildNodes.Item(0).InnerText = YSUUID;
                string xml_body = doc.InnerXml;
                DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.QUERYTDYSSYZT.Commom", SB_CompressStr.Compress(xml_body));  //应税使用信息查询
                // When Flag is false, no message is shown and "error" is returned, so save reports
                // the query as failed.
                if (dsresult.Flag)
                {
                    string tddm = string.Empty;
                    string ysuuid = string.Empty;
                    //关键信息处理
                    try
                    {
                        doc.LoadXml(dsresult.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("提取应税使用信息数据失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载应税使用信息返回报文异常", ex);
                        return error;
                    }
                    // A reply without a ysState element throws here, and the catch below reports
                    // it as "error".
                    error = doc.GetElementsByTagName("ysState").Item(0).InnerText.ToString();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("提取应税使用信息数据异常！ ");
                return error;
            }
            return error;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Change mode needs a selected record, because its ysuuid in (1,6) becomes the
            // previous record id in the upload.
            if (this.fpSpread2.ActiveSheet.Cells[1, 6].Text == "" || this.fpSpread2.ActiveSheet.Cells[1, 6].Text == null)
            {
                MessageEx.ShowWarnMsg("没有选择有效的应税信息进行变更！如没有，请先录入或者选择已有的应税信息！");
                return;
            }

            // Only this handler sets "bg"; the next LoadInfo resets the type.
            this.pubLx = "bg";
            // Unlocks and reveals the change date, which starts at the record's start date. Save
            // later requires it to be at least that date and rounds it to the first of the next
            // month.
            this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = false;
            this.fpSpread2.ActiveSheet.Cells[3, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpread2.ActiveSheet.Cells[3, 2].Text = this.fpSpread2.ActiveSheet.Cells[2, 2].Text.ToString();
            this.fpSpread2.ActiveSheet.Cells[3, 2].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread2.ActiveSheet.Cells[3, 0].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dt_bgrq.Text = this.fpSpread2.ActiveSheet.Cells[2, 2].Text.ToString();
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string ToSqlText(string value)
        {
            // Doubles single quotes so the value stays inside its quoted SQL literal. Example: a'b
            // gives a''b. null gives an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

    }
}
