/*
 * Abstract base for custom spread sub cell types. The static factory maps a sub type value to a
 * concrete class. PaintCell fills the background and prepares a line pen before handing off to
 * InnerPaintCell in the subclass. SetText appends TextWrap entries that GetTextsCore reads back in
 * insertion order. Subclasses decide which text counts are valid through ValidateData, and expose
 * their own diagonal sub type and cell rectangle.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
    public abstract class htCustomSpreadCellTypeBase 
	{
        #region Private Data
        Color m_LineColor;
        float m_LineWidth;
        #endregion

        protected List<TextWrap> m_TextList = new List<TextWrap>();
        private Cell _cell = null;

		#region 构造函数
		public htCustomSpreadCellTypeBase () 
		{
            // Color.Empty means no line color has been chosen yet; PaintCell swaps it for the
            // appearance's fore color.
            LineColor = Color.Empty;//表示没有设置
            LineWidth = 1; // 线宽1个像素
		}
		#endregion

		#region 子类型工厂
        /// <summary>
        /// Only RyFwInfo has a match; any other value returns null, which callers need to check.
        /// </summary>
        public static htCustomSpreadCellTypeBase CreateSubType(CustomSpreadSubCellType subType)
        {
            switch(subType)
            {
                case CustomSpreadSubCellType.RyFwInfo:
                    return new RYXXSpreadSubCellType();
            }
            return null;
        }
        #endregion 

		#region 绘制 - PaintCell
		/// <summary cref="Paint">
		/// 绘制一个htCustomTextSpreadCellType
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="r">矩形区域Rectangle</param>
		/// <param name="appearance">单元格字体、背景、前景色等</param>
		/// <param name="value">单元格值Value</param>
		/// <param name="isSelected">isSelected</param>
		/// <param name="isLocked">isLocked</param>
		/// <param name="zoomFactor">缩放因子zoomFactor</param>
		public void PaintCell(Graphics g, Rectangle r, Appearance appearance, 
			object value, bool isSelected, bool isLocked, float zoomFactor)
		{
		    using (Brush backgroundBack = new SolidBrush(appearance.BackColor))
		    {
		        g.FillRectangle(backgroundBack, r);
		    }

            // The fore color is written back into LineColor. Once a cell has been painted, the
            // line color stays fixed at that first appearance's fore color even if later
            // appearances differ.
            if (LineColor == Color.Empty)
            {
                LineColor = appearance.ForeColor;
            }

            // The pen is disposed as soon as InnerPaintCell returns, so subclasses must not keep a
            // reference to it.
            using (Pen LinePen = new Pen(LineColor, LineWidth))
            {
                InnerPaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor, LinePen);
            }
		}

	    public abstract void InnerPaintCell(Graphics g, Rectangle r, Appearance appearance, 
			 object value, bool isSelected, bool isLocked,float zoomFactor, Pen LinePen);

		#endregion
		#region 帮助方法

	    /// <summary>
	    /// Each call adds a new entry rather than replacing earlier ones. By default the text is
	    /// near-aligned and unclipped.
	    /// </summary>
	    public virtual void SetText(string text, StringAlignment sstringAlignment = StringAlignment.Near, StringFormatFlags ssStringFormatFlags = StringFormatFlags.NoClip)
	    {
            TextWrap tw = new TextWrap { Text = text, StringAlignment = sstringAlignment, StringFormatFlags = ssStringFormatFlags};
            m_TextList.Add(tw);
	    }

        public Color LineColor
        {
            get { return this.m_LineColor; }
            set { m_LineColor = value; }
        }
        public float LineWidth
        {
            get { return this.m_LineWidth; }
            set { m_LineWidth = value; }
        }

        /// <summary>
        /// Returns the texts in the order SetText added them; with no entries the array is empty.
        /// </summary>
        public string[] GetTextsCore()
        {
            List<string> texts = new List<string>();
            foreach (TextWrap tw in m_TextList)
            {
                texts.Add(tw.Text);
            }
            return texts.ToArray();
        }
        /// <summary>
        /// Passes only the array length to ValidateData and returns quietly if it throws. A null
        /// array also ends up in the catch, because reading Length throws inside the try.
        /// </summary>
        public void SetTextsCore(string[] texts)
        {
            try
            {
                ValidateData(texts.Length);
            }
            catch (Exception)
            {
                return;
            }
        }



		protected abstract void ValidateData(int count);

        public Cell ParentCell
        {
            get { return this._cell; }
            set { this._cell = value; }
        }

        public abstract CustomSpreadSubCellType DiagonalSubCellType { get; }

        public abstract Rectangle CellRectangle
        {
            get;
            set;
        }
		
		#endregion
	}
}
