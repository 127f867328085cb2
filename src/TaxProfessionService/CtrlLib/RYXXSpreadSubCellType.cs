/*
 * Concrete sub cell type that the base factory returns for RyFwInfo. It accepts any text count in
 * ValidateData and adds nothing to the base background fill when painted. Its diagonal sub type
 * and cell rectangle properties throw NotSupportedException, so callers must not read or set them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
	/// <summary>
	/// 自定义SubCellType。
	/// </summary>
	public class RYXXSpreadSubCellType : htCustomSpreadCellTypeBase
	{
		
		protected override void ValidateData(int count)
		{
        }
		
		public override void InnerPaintCell(Graphics g, Rectangle r,Appearance appearance,  object value, bool isSelected, bool isLocked, float zoomFactor   ,   Pen LinePen)
		{
			
		}



        public override CustomSpreadSubCellType DiagonalSubCellType
        {
            get { throw new System.NotSupportedException(); }
        }

        public override Rectangle CellRectangle
        {
            get
            {
                throw new System.NotSupportedException();
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }
    }
	
    
}
