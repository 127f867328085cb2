using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Pelbevio.eTax.TaxManagement.Forms
{
	public class OutboundBusinessConfirmForm : System.Windows.Forms.Form
	{
		public OutboundBusinessConfirmForm()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("zh-CN", false);
			FarPoint.Win.Spread.CellType.TextCellType cellType = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType cellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType cellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border24 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border25 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border26 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border27 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.ComboBoxCellType cellType14 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
			FarPoint.Win.ComplexBorder border28 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.NumberCellType cellType15 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.ComplexBorder border29 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.NumberCellType cellType16 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.ComplexBorder border30 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.NumberCellType cellType17 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.ComplexBorder border31 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.NumberCellType cellType18 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.ComplexBorder border32 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.NumberCellType cellType19 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.ComplexBorder border33 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border34 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border35 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border36 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border37 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border38 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border39 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border40 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border41 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border42 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border43 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border44 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border45 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType23 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border46 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType24 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border47 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType25 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border48 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.NumberCellType cellType26 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.ComplexBorder border49 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border50 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType27 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border51 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border52 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType28 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border53 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType29 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border54 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border55 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border56 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border57 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border58 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType30 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border59 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border60 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border61 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border62 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border63 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border64 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border65 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType31 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border66 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType32 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder border67 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border68 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border69 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border70 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border71 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.ComplexBorder border72 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Medium));
			FarPoint.Win.Spread.CellType.TextCellType cellType33 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo = new FarPoint.Win.Spread.NoPrinterPrintInfo();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Pelbevio.eTax.TaxManagement.Forms.OutboundBusinessConfirmForm));
			FarPoint.Win.Spread.NamedStyle namedStyle = new FarPoint.Win.Spread.NamedStyle("x-1-15");
			FarPoint.Win.Spread.CellType.GeneralCellType renderer = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("x-1-16");
			FarPoint.Win.ComplexBorder border73 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("x-1-17");
			FarPoint.Win.ComplexBorder border74 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("x-1-18");
			FarPoint.Win.ComplexBorder border75 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("x-1-19");
			FarPoint.Win.ComplexBorder border76 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("x-1-20");
			FarPoint.Win.ComplexBorder border77 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("x-1-21");
			FarPoint.Win.ComplexBorder border78 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("x-1-22");
			FarPoint.Win.ComplexBorder border79 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("x-1-23");
			FarPoint.Win.ComplexBorder border80 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle10 = new FarPoint.Win.Spread.NamedStyle("x-1-24");
			FarPoint.Win.ComplexBorder border81 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle11 = new FarPoint.Win.Spread.NamedStyle("x-1-25");
			FarPoint.Win.ComplexBorder border82 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle12 = new FarPoint.Win.Spread.NamedStyle("x-1-26");
			FarPoint.Win.ComplexBorder border83 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle13 = new FarPoint.Win.Spread.NamedStyle("x-1-27");
			FarPoint.Win.ComplexBorder border84 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle14 = new FarPoint.Win.Spread.NamedStyle("x-1-28");
			FarPoint.Win.ComplexBorder border85 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle15 = new FarPoint.Win.Spread.NamedStyle("x-1-29");
			FarPoint.Win.ComplexBorder border86 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle16 = new FarPoint.Win.Spread.NamedStyle("x-1-30");
			FarPoint.Win.ComplexBorder border87 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle17 = new FarPoint.Win.Spread.NamedStyle("x-1-31");
			FarPoint.Win.ComplexBorder border88 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle18 = new FarPoint.Win.Spread.NamedStyle("x-1-32");
			FarPoint.Win.ComplexBorder border89 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle19 = new FarPoint.Win.Spread.NamedStyle("x-1-33");
			FarPoint.Win.ComplexBorder border90 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle20 = new FarPoint.Win.Spread.NamedStyle("x-1-34");
			FarPoint.Win.ComplexBorder border91 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle21 = new FarPoint.Win.Spread.NamedStyle("x-1-35");
			FarPoint.Win.ComplexBorder border92 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle22 = new FarPoint.Win.Spread.NamedStyle("x-1-36");
			FarPoint.Win.ComplexBorder border93 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle23 = new FarPoint.Win.Spread.NamedStyle("x-1-37");
			FarPoint.Win.ComplexBorder border94 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle24 = new FarPoint.Win.Spread.NamedStyle("x-1-38");
			FarPoint.Win.ComplexBorder border95 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle25 = new FarPoint.Win.Spread.NamedStyle("x-1-39");
			FarPoint.Win.ComplexBorder border96 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle26 = new FarPoint.Win.Spread.NamedStyle("x-1-40");
			FarPoint.Win.ComplexBorder border97 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDotted, System.Drawing.Color.Black));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle27 = new FarPoint.Win.Spread.NamedStyle("x-1-41");
			FarPoint.Win.ComplexBorder border98 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
			FarPoint.Win.Spread.CellType.GeneralCellType renderer27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle28 = new FarPoint.Win.Spread.NamedStyle("x-1-15-Sheet1");
			FarPoint.Win.Spread.CellType.GeneralCellType renderer28 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle29 = new FarPoint.Win.Spread.NamedStyle("x-1-15-Sheet2");
			FarPoint.Win.Spread.CellType.GeneralCellType renderer29 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle30 = new FarPoint.Win.Spread.NamedStyle("x-1-15-Sheet3");
			FarPoint.Win.Spread.CellType.GeneralCellType renderer30 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1_Sheet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.fpSpread1_Sheet1.Reset();
			this.fpSpread1_Sheet1.SheetName = "Sheet1";
			this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpread1_Sheet1.ColumnCount = 8;
			this.fpSpread1_Sheet1.RowCount = 10;
			this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			cellType.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = cellType;
			this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 8;
			this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 16f, System.Drawing.FontStyle.Bold);
			this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "外出经营证明缴销";
			this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			cellType2.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType = cellType2;
			this.fpSpread1_Sheet1.Cells.Get(0, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(0, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(0, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(0, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(0, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(0, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			cellType3.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(0, 7).CellType = cellType3;
			this.fpSpread1_Sheet1.Cells.Get(0, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = border;
			cellType4.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = cellType4;
			this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "纳税人识别号";
			this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 1).Border = border2;
			cellType5.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = cellType5;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = border3;
			this.fpSpread1_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = border4;
			this.fpSpread1_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 4).Border = border5;
			this.fpSpread1_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 5).Border = border6;
			this.fpSpread1_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 6).Border = border7;
			this.fpSpread1_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(1, 7).Border = border8;
			cellType6.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 7).CellType = cellType6;
			this.fpSpread1_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(1, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 0).Border = border9;
			this.fpSpread1_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(2, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 0).Value = "纳税人名称";
			this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 1).Border = border10;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 2).Border = border11;
			this.fpSpread1_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 3).Border = border12;
			this.fpSpread1_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpread1_Sheet1.Cells.Get(2, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpSpread1_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 4).Border = border13;
			this.fpSpread1_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 5).Border = border14;
			this.fpSpread1_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 6).Border = border15;
			this.fpSpread1_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(2, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(2, 7).Border = border16;
			this.fpSpread1_Sheet1.Cells.Get(2, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(2, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 0).Border = border17;
			this.fpSpread1_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 0).RowSpan = 4;
			this.fpSpread1_Sheet1.Cells.Get(3, 0).Value = "核销内容";
			this.fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 1).Border = border18;
			this.fpSpread1_Sheet1.Cells.Get(3, 1).CellType = cellType7;
			this.fpSpread1_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 1).Value = "货物(服务)名称";
			this.fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 2).Border = border19;
			cellType8.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 2).CellType = cellType8;
			this.fpSpread1_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 2).Value = "预缴税款征收率(2%或3%)";
			this.fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 3).Border = border20;
			this.fpSpread1_Sheet1.Cells.Get(3, 3).CellType = cellType9;
			this.fpSpread1_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 3).Value = "已缴纳税款金额";
			this.fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 4).Border = border21;
			this.fpSpread1_Sheet1.Cells.Get(3, 4).CellType = cellType10;
			this.fpSpread1_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 4).Value = "实际合同";
			this.fpSpread1_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 5).Border = border22;
			cellType11.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 5).CellType = cellType11;
			this.fpSpread1_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 5).Value = "开具发票金额(自开)";
			this.fpSpread1_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 6).Border = border23;
			cellType12.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 6).CellType = cellType12;
			this.fpSpread1_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 6).Value = "开具发票金额(代开)";
			this.fpSpread1_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(3, 7).Border = border24;
			this.fpSpread1_Sheet1.Cells.Get(3, 7).CellType = cellType13;
			this.fpSpread1_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(3, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(3, 7).Value = "应补预缴税款金额";
			this.fpSpread1_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 0).Border = border25;
			this.fpSpread1_Sheet1.Cells.Get(4, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 0).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpread1_Sheet1.Cells.Get(4, 0).ParseFormatInfo).NumberDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpread1_Sheet1.Cells.Get(4, 0).ParseFormatInfo).NumberGroupSizes = new int[1];
			this.fpSpread1_Sheet1.Cells.Get(4, 0).ParseFormatString = "n";
			this.fpSpread1_Sheet1.Cells.Get(4, 0).Value = 1;
			this.fpSpread1_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 1).Border = border26;
			this.fpSpread1_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpread1_Sheet1.Cells.Get(4, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 2).Border = border27;
			cellType14.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
			cellType14.ItemData = new string[]
			{
				"2",
				"3"
			};
			cellType14.Items = new string[]
			{
				"2",
				"3"
			};
			this.fpSpread1_Sheet1.Cells.Get(4, 2).CellType = cellType14;
			this.fpSpread1_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 3).Border = border28;
			cellType15.MaximumValue = 9.9999999999999E+13;
			this.fpSpread1_Sheet1.Cells.Get(4, 3).CellType = cellType15;
			this.fpSpread1_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(4, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 4).Border = border29;
			cellType16.MaximumValue = 9.9999999999999E+13;
			this.fpSpread1_Sheet1.Cells.Get(4, 4).CellType = cellType16;
			this.fpSpread1_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(4, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 5).Border = border30;
			cellType17.MaximumValue = 9.9999999999999E+13;
			this.fpSpread1_Sheet1.Cells.Get(4, 5).CellType = cellType17;
			this.fpSpread1_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(4, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 6).Border = border31;
			cellType18.MaximumValue = 9.9999999999999E+13;
			this.fpSpread1_Sheet1.Cells.Get(4, 6).CellType = cellType18;
			this.fpSpread1_Sheet1.Cells.Get(4, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(4, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(4, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(4, 7).Border = border32;
			cellType19.MaximumValue = 9.9999999999999E+13;
			this.fpSpread1_Sheet1.Cells.Get(4, 7).CellType = cellType19;
			this.fpSpread1_Sheet1.Cells.Get(4, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(4, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(4, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(4, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 0).Border = border33;
			this.fpSpread1_Sheet1.Cells.Get(5, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 0).Value = "序号";
			this.fpSpread1_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 1).Border = border34;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).Value = "完税证种类";
			this.fpSpread1_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 2).Border = border35;
			this.fpSpread1_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 2).Value = "完税证字轨";
			this.fpSpread1_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 3).Border = border36;
			this.fpSpread1_Sheet1.Cells.Get(5, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 3).Value = "完税凭证号码";
			this.fpSpread1_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 4).Border = border37;
			this.fpSpread1_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 4).Value = "电子税票号码";
			this.fpSpread1_Sheet1.Cells.Get(5, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 5).Border = border38;
			this.fpSpread1_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 5).Value = "征收项目";
			this.fpSpread1_Sheet1.Cells.Get(5, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 6).Border = border39;
			this.fpSpread1_Sheet1.Cells.Get(5, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 6).Value = "征收品目";
			this.fpSpread1_Sheet1.Cells.Get(5, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(5, 7).Border = border40;
			this.fpSpread1_Sheet1.Cells.Get(5, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(5, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(5, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(5, 7).Value = "税额";
			this.fpSpread1_Sheet1.Cells.Get(5, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 0).Border = border41;
			this.fpSpread1_Sheet1.Cells.Get(6, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 1).Border = border42;
			this.fpSpread1_Sheet1.Cells.Get(6, 1).CellType = cellType20;
			this.fpSpread1_Sheet1.Cells.Get(6, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 2).Border = border43;
			this.fpSpread1_Sheet1.Cells.Get(6, 2).CellType = cellType21;
			this.fpSpread1_Sheet1.Cells.Get(6, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 3).Border = border44;
			this.fpSpread1_Sheet1.Cells.Get(6, 3).CellType = cellType22;
			this.fpSpread1_Sheet1.Cells.Get(6, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 4).Border = border45;
			this.fpSpread1_Sheet1.Cells.Get(6, 4).CellType = cellType23;
			this.fpSpread1_Sheet1.Cells.Get(6, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 5).Border = border46;
			this.fpSpread1_Sheet1.Cells.Get(6, 5).CellType = cellType24;
			this.fpSpread1_Sheet1.Cells.Get(6, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 6).Border = border47;
			this.fpSpread1_Sheet1.Cells.Get(6, 6).CellType = cellType25;
			this.fpSpread1_Sheet1.Cells.Get(6, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(6, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(6, 7).Border = border48;
			cellType26.MaximumValue = 9.99999999999999E+12;
			this.fpSpread1_Sheet1.Cells.Get(6, 7).CellType = cellType26;
			this.fpSpread1_Sheet1.Cells.Get(6, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(6, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(6, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(6, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 0).Border = border49;
			this.fpSpread1_Sheet1.Cells.Get(7, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 0).Value = "经营地税务机关";
			this.fpSpread1_Sheet1.Cells.Get(7, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 1).Border = border50;
			this.fpSpread1_Sheet1.Cells.Get(7, 1).CellType = cellType27;
			this.fpSpread1_Sheet1.Cells.Get(7, 1).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(7, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 2).Border = border51;
			this.fpSpread1_Sheet1.Cells.Get(7, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 3).Border = border52;
			this.fpSpread1_Sheet1.Cells.Get(7, 3).CellType = cellType28;
			this.fpSpread1_Sheet1.Cells.Get(7, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 3).Value = "经营地税务机关办税人";
			this.fpSpread1_Sheet1.Cells.Get(7, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 4).Border = border53;
			this.fpSpread1_Sheet1.Cells.Get(7, 4).CellType = cellType29;
			this.fpSpread1_Sheet1.Cells.Get(7, 4).ColumnSpan = 4;
			this.fpSpread1_Sheet1.Cells.Get(7, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(7, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 5).Border = border54;
			this.fpSpread1_Sheet1.Cells.Get(7, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 6).Border = border55;
			this.fpSpread1_Sheet1.Cells.Get(7, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(7, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(7, 7).Border = border56;
			this.fpSpread1_Sheet1.Cells.Get(7, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(7, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 0).Border = border57;
			this.fpSpread1_Sheet1.Cells.Get(8, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(8, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 0).Value = "外出经营活动税收管理证明编号";
			this.fpSpread1_Sheet1.Cells.Get(8, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(8, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 1).Border = border58;
			cellType30.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 1).CellType = cellType30;
			this.fpSpread1_Sheet1.Cells.Get(8, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(8, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(8, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(8, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 2).Border = border59;
			this.fpSpread1_Sheet1.Cells.Get(8, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 3).Border = border60;
			this.fpSpread1_Sheet1.Cells.Get(8, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 4).Border = border61;
			this.fpSpread1_Sheet1.Cells.Get(8, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 5).Border = border62;
			this.fpSpread1_Sheet1.Cells.Get(8, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 6).Border = border63;
			this.fpSpread1_Sheet1.Cells.Get(8, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(8, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(8, 7).Border = border64;
			this.fpSpread1_Sheet1.Cells.Get(8, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(8, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 0).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 0).Border = border65;
			cellType31.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 0).CellType = cellType31;
			this.fpSpread1_Sheet1.Cells.Get(9, 0).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 0).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 0).Value = "申请事项";
			this.fpSpread1_Sheet1.Cells.Get(9, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 1).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 1).Border = border66;
			cellType32.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 1).CellType = cellType32;
			this.fpSpread1_Sheet1.Cells.Get(9, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(9, 1).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 1).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 2).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 2).Border = border67;
			this.fpSpread1_Sheet1.Cells.Get(9, 2).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 2).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 3).Border = border68;
			this.fpSpread1_Sheet1.Cells.Get(9, 3).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 3).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 4).Border = border69;
			this.fpSpread1_Sheet1.Cells.Get(9, 4).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 4).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 5).Border = border70;
			this.fpSpread1_Sheet1.Cells.Get(9, 5).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 5).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 6).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 6).Border = border71;
			this.fpSpread1_Sheet1.Cells.Get(9, 6).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 6).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.fpSpread1_Sheet1.Cells.Get(9, 7).Border = border72;
			cellType33.WordWrap = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 7).CellType = cellType33;
			this.fpSpread1_Sheet1.Cells.Get(9, 7).Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
			this.fpSpread1_Sheet1.Cells.Get(9, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpread1_Sheet1.Cells.Get(9, 7).Locked = true;
			this.fpSpread1_Sheet1.Cells.Get(9, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 72f;
			this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
			this.fpSpread1_Sheet1.Columns.Default.Width = 72f;
			this.fpSpread1_Sheet1.Columns.Get(0).Width = 180f;
			this.fpSpread1_Sheet1.Columns.Get(1).Width = 222f;
			this.fpSpread1_Sheet1.Columns.Get(2).Width = 93f;
			this.fpSpread1_Sheet1.Columns.Get(3).Width = 121f;
			this.fpSpread1_Sheet1.Columns.Get(4).Width = 104f;
			this.fpSpread1_Sheet1.Columns.Get(5).Width = 99f;
			this.fpSpread1_Sheet1.Columns.Get(6).Width = 97f;
			this.fpSpread1_Sheet1.Columns.Get(7).Width = 104f;
			this.fpSpread1_Sheet1.DefaultStyleName = "x-1-15-Sheet1";
			this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpread1_Sheet1.MaximumIterations = 100;
			this.fpSpread1_Sheet1.PrintInfo.Margin.Footer = 48;
			this.fpSpread1_Sheet1.PrintInfo.Margin.Header = 48;
			noPrinterPrintInfo.Bounds = new System.Drawing.Rectangle(0, 0, 816, 11);
			noPrinterPrintInfo.HardMarginX = 0f;
			noPrinterPrintInfo.HardMarginY = 0f;
			noPrinterPrintInfo.SupportColor = true;
			this.fpSpread1_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo;
			this.fpSpread1_Sheet1.PrintInfo.Orientation = FarPoint.Win.Spread.PrintOrientation.Portrait;
			this.fpSpread1_Sheet1.PrintInfo.PageOrder = FarPoint.Win.Spread.PrintPageOrder.DownThenOver;
			this.fpSpread1_Sheet1.PrintInfo.PaperSize = (System.Drawing.Printing.PaperSize)componentResourceManager.GetObject("resource.PaperSize");
			this.fpSpread1_Sheet1.PrintInfo.ShowBorder = false;
			this.fpSpread1_Sheet1.PrintInfo.ShowColor = true;
			this.fpSpread1_Sheet1.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
			this.fpSpread1_Sheet1.PrintInfo.ShowGrid = false;
			this.fpSpread1_Sheet1.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
			this.fpSpread1_Sheet1.PrintInfo.ZoomFactor = 1f;
			this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpread1_Sheet1.RowHeader.Visible = false;
			this.fpSpread1_Sheet1.Rows.Default.Height = 19f;
			this.fpSpread1_Sheet1.Rows.Get(0).Height = 54f;
			this.fpSpread1_Sheet1.Rows.Get(1).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(2).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(3).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(4).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(5).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(6).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(7).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(8).Height = 29f;
			this.fpSpread1_Sheet1.Rows.Get(9).Height = 29f;
			this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 外出经营证明缴销";
			this.fpSpread1.AllowCellOverflow = true;
			this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
			this.fpSpread1.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Top;
			this.fpSpread1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpread1.Location = new System.Drawing.Point(0, 0);
			this.fpSpread1.Name = "fpSpread1";
			namedStyle.CellType = renderer;
			namedStyle.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle.Locked = true;
			namedStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle.Renderer = renderer;
			namedStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle2.Border = border73;
			renderer2.FormatString = "0%";
			renderer2.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("zh-CN", false).NumberFormat.Clone();
			renderer2.NumberFormat.CurrencySymbol = "￥";
			renderer2.NumberFormat.PercentDecimalDigits = 0;
			namedStyle2.CellType = renderer2;
			namedStyle2.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle2.Locked = true;
			namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle2.Renderer = renderer2;
			namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle3.Border = border74;
			renderer3.FormatString = "\"￥\" #,##0.00;\"￥\" \\-#,##0.00;\"￥\" \"-\"";
			renderer3.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("zh-CN", false).NumberFormat.Clone();
			renderer3.NumberFormat.CurrencySymbol = "￥";
			namedStyle3.CellType = renderer3;
			namedStyle3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle3.Locked = true;
			namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle3.Renderer = renderer3;
			namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle4.Border = border75;
			renderer4.FormatString = "\"￥\" #,##0;\"￥\" \\-#,##0;\"￥\" \"-\"";
			renderer4.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("zh-CN", false).NumberFormat.Clone();
			renderer4.NumberFormat.CurrencyDecimalDigits = 0;
			renderer4.NumberFormat.CurrencySymbol = "￥";
			namedStyle4.CellType = renderer4;
			namedStyle4.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle4.Locked = true;
			namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle4.Renderer = renderer4;
			namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle5.Border = border76;
			renderer5.FormatString = " #,##0.00; \\-#,##0.00; \"-\"";
			renderer5.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("zh-CN", false).NumberFormat.Clone();
			renderer5.NumberFormat.CurrencySymbol = "￥";
			namedStyle5.CellType = renderer5;
			namedStyle5.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle5.Locked = true;
			namedStyle5.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle5.Renderer = renderer5;
			namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle6.Border = border77;
			renderer6.FormatString = " #,##0; \\-#,##0; \"-\"";
			renderer6.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("zh-CN", false).NumberFormat.Clone();
			renderer6.NumberFormat.CurrencySymbol = "￥";
			renderer6.NumberFormat.NumberDecimalDigits = 0;
			namedStyle6.CellType = renderer6;
			namedStyle6.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle6.Locked = true;
			namedStyle6.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle6.Renderer = renderer6;
			namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle7.Border = border78;
			renderer7.WordWrap = true;
			namedStyle7.CellType = renderer7;
			namedStyle7.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle7.Locked = true;
			namedStyle7.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle7.Renderer = renderer7;
			namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle8.Border = border79;
			renderer8.WordWrap = true;
			namedStyle8.CellType = renderer8;
			namedStyle8.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle8.Locked = true;
			namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle8.Renderer = renderer8;
			namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle9.Border = border80;
			renderer9.WordWrap = true;
			namedStyle9.CellType = renderer9;
			namedStyle9.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle9.Locked = true;
			namedStyle9.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle9.Renderer = renderer9;
			namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle10.Border = border81;
			renderer10.WordWrap = true;
			namedStyle10.CellType = renderer10;
			namedStyle10.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle10.Locked = true;
			namedStyle10.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle10.Renderer = renderer10;
			namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle11.Border = border82;
			renderer11.WordWrap = true;
			namedStyle11.CellType = renderer11;
			namedStyle11.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle11.Locked = true;
			namedStyle11.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle11.Renderer = renderer11;
			namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle12.Border = border83;
			renderer12.WordWrap = true;
			namedStyle12.CellType = renderer12;
			namedStyle12.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle12.Locked = true;
			namedStyle12.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle12.Renderer = renderer12;
			namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle13.Border = border84;
			renderer13.WordWrap = true;
			namedStyle13.CellType = renderer13;
			namedStyle13.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle13.Locked = true;
			namedStyle13.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle13.Renderer = renderer13;
			namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle14.Border = border85;
			renderer14.WordWrap = true;
			namedStyle14.CellType = renderer14;
			namedStyle14.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle14.Locked = true;
			namedStyle14.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle14.Renderer = renderer14;
			namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle15.Border = border86;
			renderer15.WordWrap = true;
			namedStyle15.CellType = renderer15;
			namedStyle15.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle15.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle15.Locked = true;
			namedStyle15.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle15.Renderer = renderer15;
			namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle16.Border = border87;
			renderer16.WordWrap = true;
			namedStyle16.CellType = renderer16;
			namedStyle16.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle16.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle16.Locked = true;
			namedStyle16.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle16.Renderer = renderer16;
			namedStyle16.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle17.Border = border88;
			renderer17.WordWrap = true;
			namedStyle17.CellType = renderer17;
			namedStyle17.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle17.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle17.Locked = true;
			namedStyle17.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle17.Renderer = renderer17;
			namedStyle17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle18.Border = border89;
			renderer18.WordWrap = true;
			namedStyle18.CellType = renderer18;
			namedStyle18.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle18.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle18.Locked = true;
			namedStyle18.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle18.Renderer = renderer18;
			namedStyle18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle19.Border = border90;
			renderer19.WordWrap = true;
			namedStyle19.CellType = renderer19;
			namedStyle19.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle19.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle19.Locked = true;
			namedStyle19.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle19.Renderer = renderer19;
			namedStyle19.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle20.Border = border91;
			renderer20.WordWrap = true;
			namedStyle20.CellType = renderer20;
			namedStyle20.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle20.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle20.Locked = true;
			namedStyle20.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle20.Renderer = renderer20;
			namedStyle20.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle21.Border = border92;
			renderer21.WordWrap = true;
			namedStyle21.CellType = renderer21;
			namedStyle21.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle21.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle21.Locked = true;
			namedStyle21.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle21.Renderer = renderer21;
			namedStyle21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle22.Border = border93;
			renderer22.WordWrap = true;
			namedStyle22.CellType = renderer22;
			namedStyle22.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle22.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle22.Locked = true;
			namedStyle22.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle22.Renderer = renderer22;
			namedStyle22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle23.Border = border94;
			renderer23.WordWrap = true;
			namedStyle23.CellType = renderer23;
			namedStyle23.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle23.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle23.Locked = true;
			namedStyle23.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle23.Renderer = renderer23;
			namedStyle23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle24.Border = border95;
			renderer24.WordWrap = true;
			namedStyle24.CellType = renderer24;
			namedStyle24.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle24.Locked = true;
			namedStyle24.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle24.Renderer = renderer24;
			namedStyle24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle25.Border = border96;
			renderer25.WordWrap = true;
			namedStyle25.CellType = renderer25;
			namedStyle25.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle25.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle25.Locked = true;
			namedStyle25.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle25.Renderer = renderer25;
			namedStyle25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle26.Border = border97;
			renderer26.WordWrap = true;
			namedStyle26.CellType = renderer26;
			namedStyle26.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle26.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle26.Locked = true;
			namedStyle26.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle26.Renderer = renderer26;
			namedStyle26.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle27.Border = border98;
			renderer27.WordWrap = true;
			namedStyle27.CellType = renderer27;
			namedStyle27.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle27.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle27.Locked = true;
			namedStyle27.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle27.Renderer = renderer27;
			namedStyle27.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle28.CellType = renderer28;
			namedStyle28.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle28.Locked = true;
			namedStyle28.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle28.Renderer = renderer28;
			namedStyle28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle29.CellType = renderer29;
			namedStyle29.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle29.Locked = true;
			namedStyle29.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle29.Renderer = renderer29;
			namedStyle29.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle30.CellType = renderer30;
			namedStyle30.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			namedStyle30.Locked = true;
			namedStyle30.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle30.Renderer = renderer30;
			namedStyle30.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[]
			{
				namedStyle,
				namedStyle2,
				namedStyle3,
				namedStyle4,
				namedStyle5,
				namedStyle6,
				namedStyle7,
				namedStyle8,
				namedStyle9,
				namedStyle10,
				namedStyle11,
				namedStyle12,
				namedStyle13,
				namedStyle14,
				namedStyle15,
				namedStyle16,
				namedStyle17,
				namedStyle18,
				namedStyle19,
				namedStyle20,
				namedStyle21,
				namedStyle22,
				namedStyle23,
				namedStyle24,
				namedStyle25,
				namedStyle26,
				namedStyle27,
				namedStyle28,
				namedStyle29,
				namedStyle30
			});
			this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[]
			{
				this.fpSpread1_Sheet1
			});
			this.fpSpread1.Size = new System.Drawing.Size(1036, 561);
			this.fpSpread1.TabIndex = 4;
			this.fpSpread1.TabStripRatio = 0.6;
			this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.button3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 467);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1036, 100);
			this.panel1.TabIndex = 5;
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(30, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(197, 12);
			this.label1.TabIndex = 11;
			this.label1.Text = "请确认下表与您填报的数据是否一致";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(437, 38);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 29);
			this.button1.TabIndex = 9;
			this.button1.Text = "提交";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button3.BackColor = System.Drawing.SystemColors.Control;
			this.button3.Location = new System.Drawing.Point(566, 38);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 29);
			this.button3.TabIndex = 10;
			this.button3.Text = "返回";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1036, 567);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.fpSpread1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmSX_WCJYHX_MX";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "外出经营活动申请-确认表";
			base.Load += new System.EventHandler(this.frmSX_WCJYHX_MX_Load);
			base.Shown += new System.EventHandler(this.frmSX_WCJYHX_MX_Shown);
			((System.ComponentModel.ISupportInitialize)this.fpSpread1_Sheet1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.fpSpread1).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}

		private void frmSX_WCJYHX_MX_Shown(object sender, EventArgs e)
		{
			this.location();
			string templatePath = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WCJY", "SSSX_WCJYHX_MX.xml");
			this.fpSpread1.Open(templatePath);
			this.fpSpread1.ActiveSheet.Cells[1, 1].Text = this.applicationList[0].nsrsbh.ToString();
			this.fpSpread1.ActiveSheet.Cells[2, 1].Text = this.applicationList[0].nsrmc.ToString();
			FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, 6, 1, "DM_WSPZ");
			FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, 6, 2, "DM_WSPZ_ZG");
			for (int i = 0; i < this.writeOffItemList.Count; i++)
			{
				if (this.writeOffItemList.Count > 1 && i >= 1)
				{
					this.AddLinePTFPJCCX();
				}
				this.fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = this.writeOffItemList[i].mc.ToString();
				this.fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = this.writeOffItemList[i].sl.ToString();
				this.fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = this.writeOffItemList[i].yjje.ToString();
				this.fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = this.writeOffItemList[i].sjht.ToString();
				this.fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = this.writeOffItemList[i].zkje.ToString();
				this.fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = this.writeOffItemList[i].dkje.ToString();
				this.fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = this.writeOffItemList[i].ybtje.ToString();
			}
			this.location();
			for (int i = 0; i < this.invoiceList.Count; i++)
			{
				if (this.invoiceList.Count > 1 && i >= 1)
				{
					this.AddLinePTFPJCCX1();
				}
				int row = i + this.cj_count + 1;
				this.fpSpread1.ActiveSheet.Cells[row, 1].Text = this.invoiceList[i].pzzl.ToString();
				this.fpSpread1.ActiveSheet.Cells[row, 2].Value = this.invoiceList[i].pzzg.ToString();
				this.fpSpread1.ActiveSheet.Cells[row, 3].Text = this.invoiceList[i].pzhm.ToString();
				this.fpSpread1.ActiveSheet.Cells[row, 4].Text = this.invoiceList[i].sphm.ToString();
				this.fpSpread1.ActiveSheet.Cells[row, 5].Text = this.invoiceList[i].zsxm.ToString();
				this.fpSpread1.ActiveSheet.Cells[row, 6].Text = this.invoiceList[i].zspm.ToString();
				this.fpSpread1.ActiveSheet.Cells[row, 7].Text = this.invoiceList[i].se.ToString();
			}
			int rowCount = this.fpSpread1.ActiveSheet.RowCount;
			this.fpSpread1.ActiveSheet.Cells[rowCount - 3, 1].Text = this.applicationList[0].wcjydswjg.ToString();
			this.fpSpread1.ActiveSheet.Cells[rowCount - 3, 4].Text = this.applicationList[0].wcjydbsry.ToString();
			this.fpSpread1.ActiveSheet.Cells[rowCount - 2, 1].Text = this.applicationList[0].wcjyzmbh.ToString();
			this.fpSpread1.ActiveSheet.Cells[rowCount - 1, 1].Text = this.applicationList[0].sqsy.ToString();
		}

		private void frmSX_WCJYHX_MX_Load(object sender, EventArgs e)
		{
		}

		private void AddLinePTFPJCCX()
		{
			SheetView sheet = this.fpSpread1.ActiveSheet;
			this.fpSpread1.StopCellEditing();
			sheet.AddRows(sheet.RowCount - 6, 1);
			sheet.CopyRange(sheet.RowCount - 6, 1, sheet.RowCount - 7, 1, 1, sheet.ColumnCount, false);
			for (int col = 0; col < sheet.ColumnCount; col++)
			{
				sheet.Cells[sheet.RowCount - 6, col].Text = "";
			}
			for (int row = 4; row <= this.fpSpread1.ActiveSheet.RowCount - 6; row++)
			{
				sheet.Cells[row, 0].Row.Height = 29f;
			}
		}

		private void AddLinePTFPJCCX1()
		{
			this.location();
			SheetView sheet = this.fpSpread1.ActiveSheet;
			this.fpSpread1.StopCellEditing();
			sheet.AddRows(sheet.RowCount - 4, 1);
			sheet.CopyRange(sheet.RowCount - 4, 1, sheet.RowCount - 5, 1, 1, sheet.ColumnCount, false);
			for (int col = 0; col < sheet.ColumnCount; col++)
			{
				sheet.Cells[sheet.RowCount - 4, col].Text = "";
			}
			for (int row = this.cj_count + 1; row <= sheet.RowCount - 4; row++)
			{
				sheet.Cells[row, 0].Row.Height = 29f;
			}
		}

		private void location()
		{
			SheetView sheet = this.fpSpread1.ActiveSheet;
			for (int row = 0; row < sheet.RowCount; row++)
			{
				if (sheet.Cells[row, 1].Text == "完税证种类")
				{
					this.cj_count = row;
					return;
				}
			}
		}

		private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
		{
		}

		private void label1_Click(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			string returnCode = "";
			string returnMessage = "";
			string requestData = Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(new PackData_WCJYHX_SQ
			{
				lst = this.applicationList,
				lst_hf = this.writeOffItemList,
				lst_fp = this.invoiceList
			}.GetBwData());
			Pelbevio.eTax.TaxManagement.ClassLib.SxParm.GetTranSeq("0012");
			if (this.isUploadFlag == "Y")
			{
				Pelbevio.eTax.TaxManagement.ClassLib.SxResult uploadResult = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
				if (uploadResult.Flag)
				{
					System.Xml.XmlDocument document = new System.Xml.XmlDocument();
					document.XmlResolver = null;
					document.LoadXml(uploadResult.Value);
					System.Xml.XmlElement root = document.DocumentElement;
					try
					{
						foreach (System.Xml.XmlNode stateNode in root.GetElementsByTagName("returnState"))
						{
							System.Xml.XmlNodeList codeNodes = ((System.Xml.XmlElement)stateNode).GetElementsByTagName("returnCode");
							System.Xml.XmlNodeList messageNodes = ((System.Xml.XmlElement)stateNode).GetElementsByTagName("returnMessage");
							if (codeNodes.Count == 1)
							{
								returnCode = codeNodes[0].InnerText;
								returnMessage = messageNodes[0].InnerText;
							}
						}
					}
					catch
					{
					}
					if (returnCode == "00000000")
					{
						Pelbevio.eTax.TaxManagement.ClassLib.SxResult submitResult = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.ZM.BCWCJYHDSSGLZMSQBHXB.SP", requestData);
						if (submitResult.Flag)
						{
							this.fpSpread1.StopCellEditing();
							frmSX_Public_HZ receiptForm = new frmSX_Public_HZ();
							receiptForm.lst_hx = this.applicationList;
							receiptForm.lst_hx_hf = this.writeOffItemList;
							receiptForm.lst_hx_fp = this.invoiceList;
							receiptForm.ls_lx = "Wcjyhdhx";
							base.Close();
							receiptForm.ShowDialog();
						}
						else
						{
							Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(submitResult.Value);
							base.Close();
						}
					}
					else
					{
						Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(returnMessage);
						base.Close();
					}
				}
				else
				{
					Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(uploadResult.Value);
					base.Close();
				}
			}
			else
			{
				try
				{
					Pelbevio.eTax.TaxManagement.ClassLib.SxResult submitResult = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.ZM.BCWCJYHDSSGLZMSQBHXB.SP", requestData);
					if (submitResult.Flag)
					{
						this.fpSpread1.StopCellEditing();
						frmSX_Public_HZ receiptForm = new frmSX_Public_HZ();
						receiptForm.lst_hx = this.applicationList;
						receiptForm.lst_hx_hf = this.writeOffItemList;
						receiptForm.lst_hx_fp = this.invoiceList;
						receiptForm.ls_lx = "Wcjyhdhx";
						base.Close();
						receiptForm.ShowDialog();
					}
					else
					{
						Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(submitResult.Value);
					}
				}
				catch
				{
				}
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private System.ComponentModel.IContainer components;

		private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;

		private FarPoint.Win.Spread.FpSpread fpSpread1;

		public List<Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX> applicationList;

		public List<Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_FP> invoiceList;

		public List<Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_HF> writeOffItemList;

		private Panel panel1;

		private int cj_count = 0;

		public string isUploadFlag = "";

		private Label label1;

		private Button button1;

		private Button button3;
	}
}
