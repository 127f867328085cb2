/*
 * Client-side user business logic that forwards each operation to a remote WCF service instead of
 * working on data locally. Every method puts its arguments in order into an object list,
 * serializes it to JSON with ServiceStack, and calls ExecOpr with an EnumSys_User code naming the
 * operation. A reply with Flag set carries the JSON result in Value, which is deserialized to the
 * return type; otherwise Value holds the service's error text and is thrown as a DataException.
 * Each call creates and closes its own client, so calls share no state.
 */
using Pelbevio.eTax.Common.BLLWCF.Sys_UserWCF;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Data;

namespace Pelbevio.eTax.Common.BLLWCF
{
	/// <summary>
	/// Implements ISys_User so this remote version can be used wherever that interface is expected.
	/// </summary>
	public class Sys_User : ISys_User
	{
			/// <summary>
			/// 新增用户
			/// </summary>
			public bool Add(Pelbevio.eTax.Common.Model.Sys_User model)
			{
				try
				{
					// A new proxy is made for each call; Close is reached only when ExecOpr
					// returns, since an exception from it skips that line.
					Sys_UserWCFClient client = new Sys_UserWCFClient();
							// The position in this list is the argument order sent to the service,
							// so Add sends a one-element list holding the model.
							List<object> list = new List<object>();
							list.Add(model);
					WcfMsg wmsg = client.ExecOpr(EnumSys_User.Add, JsonSerializer.SerializeToString(list.ToArray()));
					client.Close();

					// Flag false means the service reported a failure, and its message arrives in
					// Value.
					if (wmsg.Flag)
					{
							return JsonSerializer.DeserializeFromString<bool>(wmsg.Value);
					}
					else
					{
							throw new DataException(wmsg.Value);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			public bool Update(Pelbevio.eTax.Common.Model.Sys_User model)
			{
				try
				{
					Sys_UserWCFClient client = new Sys_UserWCFClient();
							List<object> list = new List<object>();
							list.Add(model);
					string jonsst = JsonSerializer.SerializeToString(list);
					
					WcfMsg wmsg = client.ExecOpr(EnumSys_User.UpDate, jonsst);
					client.Close();
					
					if (wmsg.Flag)
					{
							return JsonSerializer.DeserializeFromString<bool>(wmsg.Value);
					}
					else
					{
							throw new DataException(wmsg.Value);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			public bool Delete(string UName)
			{
				try
				{
					Sys_UserWCFClient client = new Sys_UserWCFClient();
							List<object> list = new List<object>();
							list.Add(UName);
					WcfMsg wmsg = client.ExecOpr(EnumSys_User.Delete, JsonSerializer.SerializeToString(list.ToArray()));
					client.Close();
					
					if (wmsg.Flag)
					{
							return JsonSerializer.DeserializeFromString<bool>(wmsg.Value);
					}
					else
					{
							throw new DataException(wmsg.Value);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			public Pelbevio.eTax.Common.Model.Sys_User GetModel(string UName)
			{
				try
				{
					Sys_UserWCFClient client = new Sys_UserWCFClient();
							List<object> list = new List<object>();
							list.Add(UName);
					WcfMsg wmsg = client.ExecOpr(EnumSys_User.GetModel, JsonSerializer.SerializeToString(list.ToArray()));
					client.Close();
					
					if (wmsg.Flag)
					{
							return JsonSerializer.DeserializeFromString<Pelbevio.eTax.Common.Model.Sys_User>(wmsg.Value);
					}
					else
					{
							throw new DataException(wmsg.Value);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			public List<Pelbevio.eTax.Common.Model.Sys_User> GetModelList(string inWhere)
			{
				try
				{
					Sys_UserWCFClient client = new Sys_UserWCFClient();
							List<object> list = new List<object>();
							list.Add(inWhere);
					// The inWhere string is sent unchanged as the only argument.
					WcfMsg wmsg = client.ExecOpr(EnumSys_User.GetModelList, JsonSerializer.SerializeToString(list.ToArray()));
					client.Close();
					
					if (wmsg.Flag)
					{
							return JsonSerializer.DeserializeFromString<List<Pelbevio.eTax.Common.Model.Sys_User>>(wmsg.Value);
					}
					else
					{
							throw new DataException(wmsg.Value);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

		/// <summary>
		/// 验证用户名密码
		/// </summary>
		public bool VerifyUserPassowrd(string inUserName, string inUserPassword)
		{
			try
			{
				Sys_UserWCFClient client = new Sys_UserWCFClient();
				List<object> list = new List<object>();
				// The user name goes first and the password second, matching the order in which
				// the arguments are placed in the list sent to the service.
				list.Add(inUserName);
				list.Add(inUserPassword);
				WcfMsg wmsg = client.ExecOpr(EnumSys_User.VerifyPassword, JsonSerializer.SerializeToString(list.ToArray()));
				client.Close();

				if (wmsg.Flag)
				{
					// A false result comes back as a normal answer, while a failed call throws
					// instead.
					return JsonSerializer.DeserializeFromString<bool>(wmsg.Value);
				}
				else
				{
					throw new DataException(wmsg.Value);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
