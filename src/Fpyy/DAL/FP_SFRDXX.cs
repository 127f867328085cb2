/*
 * Rewrites the stored FP_SFRDXX rows of one taxpayer as a batch. GetAddSql turns a single model
 * into an insert command paired with its parameters. DeleteAddTrans builds a list that starts with
 * a delete by NSRSBH and continues with one such insert per item, then passes the whole list to
 * DbHelperSQL.ExecuteSqlTran. Each command is carried as a KeyValuePair<string, object> whose key
 * is the SQL text and whose value is the SqlParameter array.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Fpyy.DAL
{
	/// <summary>
	/// 数据访问类:FP_SFRDXX
	/// </summary>
	public class FP_SFRDXX
	{
		public FP_SFRDXX()
		{}
		#region  BasicMethod










		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.Fpyy.Model.FP_SFRDXX model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FP_SFRDXX(");
			// The column list, the @ placeholders and the parameter array all follow the same
			// order. Adding a column means changing all three plus the Value assignments below.
			strSql.Append("NSRSBH,RDPZUUID,DJXH,ZFSBZ,RDZSUUID,ZSXMDM,ZSPMDM,RDYXQQ,RDYXQZ,HYDM,SBQXDM,NSQXDM,SLHDWSE,YSKMDM,ZSL,YSFPBLDM,SKGKDM,JKQXDM,ZSDLFSDM,ZGSWSKFJDM,LRRDM,LRRQ,XGRQ,SJGSDQ,YXBZ,SerialNumber)");
			strSql.Append(" values (");
			strSql.Append("@NSRSBH,@RDPZUUID,@DJXH,@ZFSBZ,@RDZSUUID,@ZSXMDM,@ZSPMDM,@RDYXQQ,@RDYXQZ,@HYDM,@SBQXDM,@NSQXDM,@SLHDWSE,@YSKMDM,@ZSL,@YSFPBLDM,@SKGKDM,@JKQXDM,@ZSDLFSDM,@ZGSWSKFJDM,@LRRDM,@LRRQ,@XGRQ,@SJGSDQ,@YXBZ,@SerialNumber)");
			// Positions 0 to 25 match the column list. SLHDWSE and ZSL are decimal and
			// SerialNumber is int; every other parameter is varchar(50).
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50),
					new SqlParameter("@RDPZUUID", SqlDbType.VarChar, 50),
					new SqlParameter("@DJXH", SqlDbType.VarChar, 50),
					new SqlParameter("@ZFSBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@RDZSUUID", SqlDbType.VarChar, 50),
					new SqlParameter("@ZSXMDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZSPMDM", SqlDbType.VarChar, 50),
					new SqlParameter("@RDYXQQ", SqlDbType.VarChar, 50),
					new SqlParameter("@RDYXQZ", SqlDbType.VarChar, 50),
					new SqlParameter("@HYDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SBQXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@NSQXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SLHDWSE", SqlDbType.Decimal, 9),
					new SqlParameter("@YSKMDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZSL", SqlDbType.Decimal, 9),
					new SqlParameter("@YSFPBLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SKGKDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JKQXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZSDLFSDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWSKFJDM", SqlDbType.VarChar, 50),
					new SqlParameter("@LRRDM", SqlDbType.VarChar, 50),
					new SqlParameter("@LRRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@XGRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 50),
					new SqlParameter("@YXBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@SerialNumber", SqlDbType.Int, 4)};
			// Each index has to point at the parameter for the same column. A shifted index would
			// put a model value into the wrong column without any error.
			parameters[0].Value = model.NSRSBH;
			parameters[1].Value = model.RDPZUUID;
			parameters[2].Value = model.DJXH;
			parameters[3].Value = model.ZFSBZ;
			parameters[4].Value = model.RDZSUUID;
			parameters[5].Value = model.ZSXMDM;
			parameters[6].Value = model.ZSPMDM;
			parameters[7].Value = model.RDYXQQ;
			parameters[8].Value = model.RDYXQZ;
			parameters[9].Value = model.HYDM;
			parameters[10].Value = model.SBQXDM;
			parameters[11].Value = model.NSQXDM;
			parameters[12].Value = model.SLHDWSE;
			parameters[13].Value = model.YSKMDM;
			parameters[14].Value = model.ZSL;
			parameters[15].Value = model.YSFPBLDM;
			parameters[16].Value = model.SKGKDM;
			parameters[17].Value = model.JKQXDM;
			parameters[18].Value = model.ZSDLFSDM;
			parameters[19].Value = model.ZGSWSKFJDM;
			parameters[20].Value = model.LRRDM;
			parameters[21].Value = model.LRRQ;
			parameters[22].Value = model.XGRQ;
			parameters[23].Value = model.SJGSDQ;
			parameters[24].Value = model.YXBZ;
			parameters[25].Value = model.SerialNumber;
			// The command is returned rather than run, so nothing reaches the database until a
			// caller executes the pair.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}


		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 删除一个纳税人的税费种认定信息后重新写入
		/// </summary>
		public void DeleteAddTrans(List<Pelbevio.eTax.Fpyy.Model.FP_SFRDXX> inList, string NSRSBH)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			SqlParameter[] parameters = { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50) };
			parameters[0].Value = NSRSBH;
			// The delete goes into the list first so that it runs before the inserts. An empty
			// inList leaves only this command, which removes all rows for the taxpayer.
			cmdList.Add(new KeyValuePair<string, object>("delete from FP_SFRDXX where NSRSBH=@NSRSBH", parameters));
			// Items are inserted as they are given, and their own NSRSBH is not compared with the
			// argument. A null inList throws before anything is run.
			foreach (Pelbevio.eTax.Fpyy.Model.FP_SFRDXX item in inList)
			{
				cmdList.Add(GetAddSql(item));
			}
			DbHelperSQL.ExecuteSqlTran(cmdList);
		}
		#endregion  ExtensionMethod

	}
}
