/*
 * Maintains FP_ZZSDK_FPMainInfo rows, the main record of an application whose goods lines are
 * handled by the FP_ZZSDK_GoodsDetail data class. Update rewrites one row's columns by ID, the
 * GetList overloads and DataRowToModel read rows back, and GetDeleteSql produces a command pair
 * instead of running it. The two extension methods collect such pairs, together with the
 * goods-detail class's own pairs, into one ordered list for DbHelperSQL.ExecuteSqlTran. That way
 * the main row and its lines are changed by a single call.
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
	/// 数据访问类:FP_ZZSDK_FPMainInfo
	/// </summary>
	public class FP_ZZSDK_FPMainInfo
	{
		public FP_ZZSDK_FPMainInfo()
		{}
		#region  BasicMethod


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			// The set list covers 44 columns and keeps ID for the where clause. FpKind is not
			// among them, so Update never changes the kind written by MainAndDetailSaveTrans.
			strSql.Append("update FP_ZZSDK_FPMainInfo set ");
			strSql.Append("ApplyID=@ApplyID,");
			strSql.Append("ApplyDate=@ApplyDate,");
			strSql.Append("Caption=@Caption,");
			strSql.Append("Checker=@Checker,");
			strSql.Append("DrawWay=@DrawWay,");
			strSql.Append("FpState=@FpState,");
			strSql.Append("GetInvoiceHall=@GetInvoiceHall,");
			strSql.Append("Ghfdjxh=@Ghfdjxh,");
			strSql.Append("ImmovablePropertyAddress=@ImmovablePropertyAddress,");
			strSql.Append("InvoiceCode=@InvoiceCode,");
			strSql.Append("InvoiceNumber=@InvoiceNumber,");
			strSql.Append("IsFreight=@IsFreight,");
			strSql.Append("IsRed=@IsRed,");
			strSql.Append("Lpdtdm=@Lpdtdm,");
			strSql.Append("MakeOutMainType=@MakeOutMainType,");
			strSql.Append("MakeOutWay=@MakeOutWay,");
			strSql.Append("NoticeID=@NoticeID,");
			strSql.Append("Operator=@Operator,");
			strSql.Append("PZXH=@PZXH,");
			strSql.Append("PurchaseBank=@PurchaseBank,");
			strSql.Append("PurchaseBankDm=@PurchaseBankDm,");
			strSql.Append("PurchaseBankNet=@PurchaseBankNet,");
			strSql.Append("PurchaseBankNumber=@PurchaseBankNumber,");
			strSql.Append("PurchaseNSRName=@PurchaseNSRName,");
			strSql.Append("PurchaseNSRSBH=@PurchaseNSRSBH,");
			strSql.Append("PurchasePhone=@PurchasePhone,");
			strSql.Append("PurchaserAddress=@PurchaserAddress,");
			strSql.Append("Receiver=@Receiver,");
			strSql.Append("RecvAddress=@RecvAddress,");
			strSql.Append("RecvName=@RecvName,");
			strSql.Append("RecvPhone=@RecvPhone,");
			strSql.Append("Remark=@Remark,");
			strSql.Append("SaleAddress=@SaleAddress,");
			strSql.Append("SaleBank=@SaleBank,");
			strSql.Append("SaleBankNet=@SaleBankNet,");
			strSql.Append("SaleBankNumber=@SaleBankNumber,");
			strSql.Append("SaleNSRName=@SaleNSRName,");
			strSql.Append("SaleNSRSBH=@SaleNSRSBH,");
			strSql.Append("SalePhone=@SalePhone,");
			strSql.Append("TaxAndAmount=@TaxAndAmount,");
			strSql.Append("TotalAmount=@TotalAmount,");
			strSql.Append("TotalTax=@TotalTax,");
			strSql.Append("XhfBankDM=@XhfBankDM,");
			strSql.Append("Xhfdjxh=@Xhfdjxh");
			strSql.Append(" where ID=@ID ");
			// Positions 0 to 43 follow the set list and position 44 is @ID, so the names, the
			// order and the Value assignments below have to change together. IsFreight and IsRed
			// are int, TaxAndAmount, TotalAmount and TotalTax are decimal, and the rest are
			// varchar(50).
			SqlParameter[] parameters = {
					new SqlParameter("@ApplyID", SqlDbType.VarChar, 50),
					new SqlParameter("@ApplyDate", SqlDbType.VarChar, 50),
					new SqlParameter("@Caption", SqlDbType.VarChar, 50),
					new SqlParameter("@Checker", SqlDbType.VarChar, 50),
					new SqlParameter("@DrawWay", SqlDbType.VarChar, 50),
					new SqlParameter("@FpState", SqlDbType.VarChar, 50),
					new SqlParameter("@GetInvoiceHall", SqlDbType.VarChar, 50),
					new SqlParameter("@Ghfdjxh", SqlDbType.VarChar, 50),
					new SqlParameter("@ImmovablePropertyAddress", SqlDbType.VarChar, 50),
					new SqlParameter("@InvoiceCode", SqlDbType.VarChar, 50),
					new SqlParameter("@InvoiceNumber", SqlDbType.VarChar, 50),
					new SqlParameter("@IsFreight", SqlDbType.Int, 4),
					new SqlParameter("@IsRed", SqlDbType.Int, 4),
					new SqlParameter("@Lpdtdm", SqlDbType.VarChar, 50),
					new SqlParameter("@MakeOutMainType", SqlDbType.VarChar, 50),
					new SqlParameter("@MakeOutWay", SqlDbType.VarChar, 50),
					new SqlParameter("@NoticeID", SqlDbType.VarChar, 50),
					new SqlParameter("@Operator", SqlDbType.VarChar, 50),
					new SqlParameter("@PZXH", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaseBank", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaseBankDm", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaseBankNet", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaseBankNumber", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaseNSRName", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaseNSRSBH", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchasePhone", SqlDbType.VarChar, 50),
					new SqlParameter("@PurchaserAddress", SqlDbType.VarChar, 50),
					new SqlParameter("@Receiver", SqlDbType.VarChar, 50),
					new SqlParameter("@RecvAddress", SqlDbType.VarChar, 50),
					new SqlParameter("@RecvName", SqlDbType.VarChar, 50),
					new SqlParameter("@RecvPhone", SqlDbType.VarChar, 50),
					new SqlParameter("@Remark", SqlDbType.VarChar, 50),
					new SqlParameter("@SaleAddress", SqlDbType.VarChar, 50),
					new SqlParameter("@SaleBank", SqlDbType.VarChar, 50),
					new SqlParameter("@SaleBankNet", SqlDbType.VarChar, 50),
					new SqlParameter("@SaleBankNumber", SqlDbType.VarChar, 50),
					new SqlParameter("@SaleNSRName", SqlDbType.VarChar, 50),
					new SqlParameter("@SaleNSRSBH", SqlDbType.VarChar, 50),
					new SqlParameter("@SalePhone", SqlDbType.VarChar, 50),
					new SqlParameter("@TaxAndAmount", SqlDbType.Decimal, 9),
					new SqlParameter("@TotalAmount", SqlDbType.Decimal, 9),
					new SqlParameter("@TotalTax", SqlDbType.Decimal, 9),
					new SqlParameter("@XhfBankDM", SqlDbType.VarChar, 50),
					new SqlParameter("@Xhfdjxh", SqlDbType.VarChar, 50),
					new SqlParameter("@ID", SqlDbType.VarChar, 50)};
			// Values are copied from the model as they are, with no conversion. A mismatched index
			// would write one field into another column without raising an error.
			parameters[0].Value = model.ApplyID;
			parameters[1].Value = model.ApplyDate;
			parameters[2].Value = model.Caption;
			parameters[3].Value = model.Checker;
			parameters[4].Value = model.DrawWay;
			parameters[5].Value = model.FpState;
			parameters[6].Value = model.GetInvoiceHall;
			parameters[7].Value = model.Ghfdjxh;
			parameters[8].Value = model.ImmovablePropertyAddress;
			parameters[9].Value = model.InvoiceCode;
			parameters[10].Value = model.InvoiceNumber;
			parameters[11].Value = model.IsFreight;
			parameters[12].Value = model.IsRed;
			parameters[13].Value = model.Lpdtdm;
			parameters[14].Value = model.MakeOutMainType;
			parameters[15].Value = model.MakeOutWay;
			parameters[16].Value = model.NoticeID;
			parameters[17].Value = model.Operator;
			parameters[18].Value = model.PZXH;
			parameters[19].Value = model.PurchaseBank;
			parameters[20].Value = model.PurchaseBankDm;
			parameters[21].Value = model.PurchaseBankNet;
			parameters[22].Value = model.PurchaseBankNumber;
			parameters[23].Value = model.PurchaseNSRName;
			parameters[24].Value = model.PurchaseNSRSBH;
			parameters[25].Value = model.PurchasePhone;
			parameters[26].Value = model.PurchaserAddress;
			parameters[27].Value = model.Receiver;
			parameters[28].Value = model.RecvAddress;
			parameters[29].Value = model.RecvName;
			parameters[30].Value = model.RecvPhone;
			parameters[31].Value = model.Remark;
			parameters[32].Value = model.SaleAddress;
			parameters[33].Value = model.SaleBank;
			parameters[34].Value = model.SaleBankNet;
			parameters[35].Value = model.SaleBankNumber;
			parameters[36].Value = model.SaleNSRName;
			parameters[37].Value = model.SaleNSRSBH;
			parameters[38].Value = model.SalePhone;
			parameters[39].Value = model.TaxAndAmount;
			parameters[40].Value = model.TotalAmount;
			parameters[41].Value = model.TotalTax;
			parameters[42].Value = model.XhfBankDM;
			parameters[43].Value = model.Xhfdjxh;
			// ID feeds only the where clause, so a model whose ID matches no row changes nothing.
			parameters[44].Value = model.ID;

			// The count returned by ExecuteSql decides the result. Any positive count gives true,
			// and zero gives false, for example when the ID has no row.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}





		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo model=new Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo();
			if (row != null)
			{
				// Text columns are copied as strings, and a database NULL becomes "" because
				// DBNull.ToString is empty. The column names read here must match the select lists
				// below, or DataRow indexing throws ArgumentException.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ApplyID"]!=null)
				{
					model.ApplyID=row["ApplyID"].ToString();
				}
				if(row["ApplyDate"]!=null)
				{
					model.ApplyDate=row["ApplyDate"].ToString();
				}
				if(row["Caption"]!=null)
				{
					model.Caption=row["Caption"].ToString();
				}
				if(row["Checker"]!=null)
				{
					model.Checker=row["Checker"].ToString();
				}
				if(row["DrawWay"]!=null)
				{
					model.DrawWay=row["DrawWay"].ToString();
				}
				if(row["FpState"]!=null)
				{
					model.FpState=row["FpState"].ToString();
				}
				if(row["GetInvoiceHall"]!=null)
				{
					model.GetInvoiceHall=row["GetInvoiceHall"].ToString();
				}
				if(row["Ghfdjxh"]!=null)
				{
					model.Ghfdjxh=row["Ghfdjxh"].ToString();
				}
				if(row["ImmovablePropertyAddress"]!=null)
				{
					model.ImmovablePropertyAddress=row["ImmovablePropertyAddress"].ToString();
				}
				if(row["InvoiceCode"]!=null)
				{
					model.InvoiceCode=row["InvoiceCode"].ToString();
				}
				if(row["InvoiceNumber"]!=null)
				{
					model.InvoiceNumber=row["InvoiceNumber"].ToString();
				}
				// IsFreight and IsRed are parsed only when their text is non-empty, so a NULL
				// leaves them at the int default. Text such as "yes" makes int.Parse throw
				// FormatException.
				if(row["IsFreight"]!=null && row["IsFreight"].ToString()!="")
				{
					model.IsFreight=int.Parse(row["IsFreight"].ToString());
				}
				if(row["IsRed"]!=null && row["IsRed"].ToString()!="")
				{
					model.IsRed=int.Parse(row["IsRed"].ToString());
				}
				if(row["Lpdtdm"]!=null)
				{
					model.Lpdtdm=row["Lpdtdm"].ToString();
				}
				if(row["MakeOutMainType"]!=null)
				{
					model.MakeOutMainType=row["MakeOutMainType"].ToString();
				}
				if(row["MakeOutWay"]!=null)
				{
					model.MakeOutWay=row["MakeOutWay"].ToString();
				}
				if(row["NoticeID"]!=null)
				{
					model.NoticeID=row["NoticeID"].ToString();
				}
				if(row["Operator"]!=null)
				{
					model.Operator=row["Operator"].ToString();
				}
				if(row["PZXH"]!=null)
				{
					model.PZXH=row["PZXH"].ToString();
				}
				if(row["PurchaseBank"]!=null)
				{
					model.PurchaseBank=row["PurchaseBank"].ToString();
				}
				if(row["PurchaseBankDm"]!=null)
				{
					model.PurchaseBankDm=row["PurchaseBankDm"].ToString();
				}
				if(row["PurchaseBankNet"]!=null)
				{
					model.PurchaseBankNet=row["PurchaseBankNet"].ToString();
				}
				if(row["PurchaseBankNumber"]!=null)
				{
					model.PurchaseBankNumber=row["PurchaseBankNumber"].ToString();
				}
				if(row["PurchaseNSRName"]!=null)
				{
					model.PurchaseNSRName=row["PurchaseNSRName"].ToString();
				}
				if(row["PurchaseNSRSBH"]!=null)
				{
					model.PurchaseNSRSBH=row["PurchaseNSRSBH"].ToString();
				}
				if(row["PurchasePhone"]!=null)
				{
					model.PurchasePhone=row["PurchasePhone"].ToString();
				}
				if(row["PurchaserAddress"]!=null)
				{
					model.PurchaserAddress=row["PurchaserAddress"].ToString();
				}
				if(row["Receiver"]!=null)
				{
					model.Receiver=row["Receiver"].ToString();
				}
				if(row["RecvAddress"]!=null)
				{
					model.RecvAddress=row["RecvAddress"].ToString();
				}
				if(row["RecvName"]!=null)
				{
					model.RecvName=row["RecvName"].ToString();
				}
				if(row["RecvPhone"]!=null)
				{
					model.RecvPhone=row["RecvPhone"].ToString();
				}
				if(row["Remark"]!=null)
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["SaleAddress"]!=null)
				{
					model.SaleAddress=row["SaleAddress"].ToString();
				}
				if(row["SaleBank"]!=null)
				{
					model.SaleBank=row["SaleBank"].ToString();
				}
				if(row["SaleBankNet"]!=null)
				{
					model.SaleBankNet=row["SaleBankNet"].ToString();
				}
				if(row["SaleBankNumber"]!=null)
				{
					model.SaleBankNumber=row["SaleBankNumber"].ToString();
				}
				if(row["SaleNSRName"]!=null)
				{
					model.SaleNSRName=row["SaleNSRName"].ToString();
				}
				if(row["SaleNSRSBH"]!=null)
				{
					model.SaleNSRSBH=row["SaleNSRSBH"].ToString();
				}
				if(row["SalePhone"]!=null)
				{
					model.SalePhone=row["SalePhone"].ToString();
				}
				// The three money columns go through decimal.Parse with the current culture.
				// "1130.00" becomes 1130.00, and a NULL leaves the property at its default.
				if(row["TaxAndAmount"]!=null && row["TaxAndAmount"].ToString()!="")
				{
					model.TaxAndAmount=decimal.Parse(row["TaxAndAmount"].ToString());
				}
				if(row["TotalAmount"]!=null && row["TotalAmount"].ToString()!="")
				{
					model.TotalAmount=decimal.Parse(row["TotalAmount"].ToString());
				}
				if(row["TotalTax"]!=null && row["TotalTax"].ToString()!="")
				{
					model.TotalTax=decimal.Parse(row["TotalTax"].ToString());
				}
				if(row["XhfBankDM"]!=null)
				{
					model.XhfBankDM=row["XhfBankDM"].ToString();
				}
				if(row["Xhfdjxh"]!=null)
				{
					model.Xhfdjxh=row["Xhfdjxh"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The list holds ID plus the 44 columns that Update writes, which is exactly the set
			// DataRowToModel reads. FpKind is not selected.
			strSql.Append("select ID,ApplyID,ApplyDate,Caption,Checker,DrawWay,FpState,GetInvoiceHall,Ghfdjxh,ImmovablePropertyAddress,InvoiceCode,InvoiceNumber,IsFreight,IsRed,Lpdtdm,MakeOutMainType,MakeOutWay,NoticeID,Operator,PZXH,PurchaseBank,PurchaseBankDm,PurchaseBankNet,PurchaseBankNumber,PurchaseNSRName,PurchaseNSRSBH,PurchasePhone,PurchaserAddress,Receiver,RecvAddress,RecvName,RecvPhone,Remark,SaleAddress,SaleBank,SaleBankNet,SaleBankNumber,SaleNSRName,SaleNSRSBH,SalePhone,TaxAndAmount,TotalAmount,TotalTax,XhfBankDM,Xhfdjxh ");
			strSql.Append(" FROM FP_ZZSDK_FPMainInfo ");
			// A null strWhere throws here. A blank filter returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ApplyID,ApplyDate,Caption,Checker,DrawWay,FpState,GetInvoiceHall,Ghfdjxh,ImmovablePropertyAddress,InvoiceCode,InvoiceNumber,IsFreight,IsRed,Lpdtdm,MakeOutMainType,MakeOutWay,NoticeID,Operator,PZXH,PurchaseBank,PurchaseBankDm,PurchaseBankNet,PurchaseBankNumber,PurchaseNSRName,PurchaseNSRSBH,PurchasePhone,PurchaserAddress,Receiver,RecvAddress,RecvName,RecvPhone,Remark,SaleAddress,SaleBank,SaleBankNet,SaleBankNumber,SaleNSRName,SaleNSRSBH,SalePhone,TaxAndAmount,TotalAmount,TotalTax,XhfBankDM,Xhfdjxh ");
			strSql.Append(" FROM FP_ZZSDK_FPMainInfo ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must name a column. With Top 20 and
			// filedOrder "ApplyDate" the text ends "order by ApplyDate limit 20", and a Top of 0
			// or less returns all rows.
			strSql.Append(" order by " + filedOrder);
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperSQL.Query(strSql.ToString());
		}



		/// <summary>
		/// 删除一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FP_ZZSDK_FPMainInfo ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50)};
			parameters[0].Value = ID;
			// The pair is only built, not run, so the delete happens when a caller passes it to
			// ExecuteSqlTran together with other commands.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 在一个事务中删除代开申请主信息和它的货物明细
		/// </summary>
		public void MainAndDetailDeleteTrans(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo main, List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail> details)
		{
			// The list is filled with the detail deletes first and the main delete last, and the
			// commands are handed over in that order.
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			Pelbevio.eTax.Fpyy.DAL.FP_ZZSDK_GoodsDetail goodsDal = new Pelbevio.eTax.Fpyy.DAL.FP_ZZSDK_GoodsDetail();
			foreach (Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail item in details)
			{
				// Each line's command is built by the goods-detail class from the item's ID and
				// SequenceNumber. The details list decides which lines get a delete, and an empty
				// list yields only the main delete.
				cmdList.Add(goodsDal.GetDeleteSql(item.ID, item.SequenceNumber));
			}
			// Only main.ID is used here, and the other fields of main play no part in the delete.
			cmdList.Add(GetDeleteSql(main.ID));
			DbHelperSQL.ExecuteSqlTran(cmdList);
		}
		/// <summary>
		/// 在一个事务中以新的货物明细保存代开申请：删去原主信息和原明细，写入主信息的键、发票种类和新明细(主信息各列由Update写入)
		/// </summary>
		public void MainAndDetailSaveTrans(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo main, int fpKind, List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail> oldDetails, List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail> details)
		{
			// Commands are added in a fixed order: old-line deletes, main delete, main insert,
			// new-line inserts. Two old and three new lines give seven commands.
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			Pelbevio.eTax.Fpyy.DAL.FP_ZZSDK_GoodsDetail goodsDal = new Pelbevio.eTax.Fpyy.DAL.FP_ZZSDK_GoodsDetail();
			// oldDetails alone decides which stored lines get delete commands. details is used
			// only for the inserts further down.
			foreach (Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail item in oldDetails)
			{
				cmdList.Add(goodsDal.GetDeleteSql(item.ID, item.SequenceNumber));
			}
			// The main row is deleted and then inserted again under the same main.ID, so the ID
			// the new lines and a later Update rely on stays the same.
			cmdList.Add(GetDeleteSql(main.ID));
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50),
					new SqlParameter("@FpKind", SqlDbType.VarChar, 50)};
			parameters[0].Value = main.ID;
			// fpKind is sent as text to a varchar(50) parameter, so 2 is stored as "2".
			parameters[1].Value = fpKind.ToString();
			// Only ID and FpKind are written. No other column value of the deleted row is carried
			// over by this list.
			cmdList.Add(new KeyValuePair<string, object>("insert into FP_ZZSDK_FPMainInfo(ID,FpKind) values (@ID,@FpKind)", parameters));
			foreach (Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail item in details)
			{
				// Each new line's insert comes from the goods-detail class's GetAddSql and is
				// queued after the main insert. An empty details list adds no lines.
				cmdList.Add(goodsDal.GetAddSql(item));
			}
			// The whole list goes to ExecuteSqlTran in one call, in the order built above.
			DbHelperSQL.ExecuteSqlTran(cmdList);
		}
		#endregion  ExtensionMethod

	}
}
