/*
 * Holds one serializable record of plain get/set values with no checks or logic: BXH and LC are
 * plain integers, and the three decimals are nullable, so an empty amount stays distinct from
 * zero.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// GL_G100000_2
	/// </summary>
	[Serializable]
	public class OD_GL_G100000_2
	{
		public OD_GL_G100000_2()
		{}
		#region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Unlike BXH and LC, which read as 0 until set, these start as null and accept null back.
        /// </summary>
        private decimal? _ndpjglzqtzje201;
        private decimal? _ndpjqytzje202;
        private decimal? _zzbl203;
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal? NDPJGLZQTZJE201
        {
            set { _ndpjglzqtzje201 = value; }
            get { return _ndpjglzqtzje201; }
        }
        public decimal? NDPJQYTZJE202
        {
            set { _ndpjqytzje202 = value; }
            get { return _ndpjqytzje202; }
        }
        public decimal? ZZBL203
        {
            set { _zzbl203 = value; }
            get { return _zzbl203; }
        }
		#endregion Model

	}
}
