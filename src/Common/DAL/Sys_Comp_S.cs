/*
 * Checks whether a Sys_Comp_S row matches all three given key values (NSRSBH, FxDjxh, G3_gdslxDm)
 * by building a parameterized select and passing it to DbHelperSQL.Exists.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Comp_S
	/// </summary>
	public partial class Sys_Comp_S
	{
		public Sys_Comp_S()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(string NSRSBH, string FxDjxh, int G3_gdslxDm)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Sys_Comp_S");
            strSql.Append(" where NSRSBH=@NSRSBH and FxDjxh=@FxDjxh and G3_gdslxDm=@G3_gdslxDm ");
			// The values are bound as parameters, not written into the SQL text. Indices 0–2 must
			// match the value assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@FxDjxh", SqlDbType.Char,100),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4)			};
			parameters[0].Value = NSRSBH;
			parameters[1].Value = FxDjxh;
			parameters[2].Value = G3_gdslxDm;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		#endregion  BasicMethod
	}
}
