/*
 * Answers permission and lookup questions by building filter strings and passing them to the
 * GetList methods of DBEmr BLL and DAL classes, then reading columns from the first table of the
 * returned DataSet. The simple lookups map one key to one value, such as a module, role, doctor
 * name, group or DO_DIS_ID code, and return an empty string when no row matches. The permission
 * checks chain these lookups. ValidateUserSeeMo walks from a user to roles, then teams, then
 * modules. ValidateIfTeam and ValidateIfTeam1 find the doctor of a case and compare doctor groups.
 * The class keeps no state, so calls can come in any order, and exceptions from the data layer
 * reach the caller.
 */
using System;
using System.Data;

namespace Usual
{
	/// <summary>
	/// 系统权限管理
	/// </summary>
	public class SystemPopedomManage
	{
		/// <summary>
		/// Holds no fields, and every method creates its own data-layer objects per call, so one
		/// instance can be shared or a new one made each time.
		/// </summary>
		public SystemPopedomManage()
		{
		}

		/// <summary>
		/// Doubles every single quote so the value stays inside the quoted literal of a filter such
		/// as M_ID='...'; for example a'b becomes a''b. A null value becomes an empty string, so a
		/// null key filters on ''.
		/// </summary>
		private static string SafeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		#region 获取模块名称

		/// <summary>
		/// 获取模块名称
		/// </summary>
		/// <param name="Mo_id"></param>
		/// <returns></returns>
		public string GetModuleName(string Mo_id)
		{
			string Name = "";

			try
			{
				DBEmr.BLL.MODULEMANAGE P_module = new DBEmr.BLL.MODULEMANAGE();

				DataSet ds = new DataSet();
				// Only the first matching row is read, so if several rows share an M_ID the name
				// comes from whichever row the data layer returns first. No match leaves Name
				// empty.
				ds = P_module.GetList("M_ID='" + SafeSql(Mo_id) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					Name = ds.Tables[0].Rows[0]["M_NAME"].ToString();
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return Name;

		}
		#endregion

		#region 获取模块ID

		/// <summary>
		/// 获取模块ID
		/// </summary>
		/// <param name="Mo_Name"></param>
		/// <returns></returns>
		public string GetModuleId(string Mo_Name)
		{
			string Id = "";

			try
			{
				DBEmr.BLL.MODULEMANAGE P_module = new DBEmr.BLL.MODULEMANAGE();

				DataSet ds = new DataSet();
				// Works in the reverse direction of GetModuleName: it matches on M_NAME and takes
				// the M_ID of the first row, so two modules with the same name yield only one id.
				ds = P_module.GetList("M_NAME='" + SafeSql(Mo_Name) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					Id = ds.Tables[0].Rows[0]["M_ID"].ToString();
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return Id;

		}
		#endregion

		#region 获取用户角色

		/// <summary>
		/// 获取用户拥有角色
		/// </summary>
		/// <param name="User_id"></param>
		/// <returns></returns>
		public System.Collections.ArrayList GetUserRole(string User_id)
		{
			System.Collections.ArrayList R_ary = new System.Collections.ArrayList();

			try
			{
				DBEmr.BLL.US_ROLE_CONNECTION R_connection = new DBEmr.BLL.US_ROLE_CONNECTION();

				DataSet ds = new DataSet();
				// Collects the RO_ID of every US_ROLE_CONNECTION row for the user, in row order
				// and keeping duplicates. An unknown user gives an empty list, not null.
				ds = R_connection.GetList("US_ID='" + SafeSql(User_id) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						R_ary.Add(ds.Tables[0].Rows[i]["RO_ID"].ToString());
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return R_ary;
		}
		#endregion

		#region 获取用户模块权限信息

		/// <summary>
		/// 获取用户权限信息
		/// </summary>
		/// <param name="role_id"></param>
		/// <param name="arr"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		/// 
		//role_id为该权限（模块）所属的角色；
		//arr为该用户所拥有的角色；
		//state为0 搜索属于role_id的details
		//state为1 搜索属于arr[]的details

		public System.Collections.ArrayList GetUserTeam(string role_id,System.Collections.ArrayList arr,string state)
		{
			System.Collections.ArrayList T_ary = new System.Collections.ArrayList();

			try
			{
				// state chooses where the role ids come from. With "0" only role_id is used. With
				// "1" the method loops over arr and ignores role_id. Any other value returns an
				// empty list. CO_TE_ID values are appended without removing duplicates.
				DBEmr.BLL.RO_TE_CONNECTION R_T_connection = new DBEmr.BLL.RO_TE_CONNECTION();

				DataSet ds = new DataSet();

				//具体到属于该角色下的权限；

				if(state=="0")
				{
					ds = R_T_connection.GetList("CO_RO_ID='" + SafeSql(role_id) + "'");
			
					if(ds.Tables[0].Rows.Count>0)
					{
						for(int i=0;i<ds.Tables[0].Rows.Count;i++)
						{
							T_ary.Add(ds.Tables[0].Rows[i]["CO_TE_ID"].ToString());
						}
					}
				}

				//具体到不属于该角色下的权限；

				else if(state=="1")
				{
					// arr must be non-null here. Each element is converted with ToString, and one
					// query runs per element, so three roles cost three GetList calls.
					for(int j=0;j<arr.Count;j++)
					{
						ds = R_T_connection.GetList("CO_RO_ID='" + SafeSql(arr[j].ToString()) + "'");

						if(ds.Tables[0].Rows.Count>0)
						{
							for(int i=0;i<ds.Tables[0].Rows.Count;i++)
							{
								T_ary.Add(ds.Tables[0].Rows[i]["CO_TE_ID"].ToString());
							}
						}
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return T_ary;
		}
		#endregion

		#region 获取权限对应模块ID

		/// <summary>
		/// 获取权限对应模块ID
		/// </summary>
		/// <param name="team_id"></param>
		/// <param name="arr_team"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		//team_id为该角色所属于权限；
		//arr_team；为用户所拥有的权限；
		//state为0 搜索属于team_id的details
		//state为1 搜索属于arr_team[]的details
		public System.Collections.ArrayList GetModule_ID(string team_id,System.Collections.ArrayList arr_team,string state)
		{
			System.Collections.ArrayList M_ary = new System.Collections.ArrayList();

			try
			{
				// Follows the same pattern as GetUserTeam, but against MO_TE_CONNECTION: team ids
				// are matched against its RO_ID column and MO_ID values are collected. With state
				// "0" team_id is used, with "1" the method iterates arr_team, which must be
				// non-null, and any other state returns an empty list.
				DBEmr.BLL.MO_TE_CONNECTION M_T_connection = new DBEmr.BLL.MO_TE_CONNECTION();

				DataSet ds = new DataSet();

				//具体到属于该权限下的模块；

				if(state=="0")
				{
					ds = M_T_connection.GetList("RO_ID='" + SafeSql(team_id) + "'");
			
					if(ds.Tables[0].Rows.Count>0)
					{
						for(int i=0;i<ds.Tables[0].Rows.Count;i++)
						{
							M_ary.Add(ds.Tables[0].Rows[i]["MO_ID"].ToString());
						}
					}
				}

				//具体到不属于该权限下的模块；

				else if(state=="1")
				{
					for(int j=0;j<arr_team.Count;j++)
					{
						ds = M_T_connection.GetList("RO_ID='" + SafeSql(arr_team[j].ToString()) + "'");

						if(ds.Tables[0].Rows.Count>0)
						{
							for(int i=0;i<ds.Tables[0].Rows.Count;i++)
							{
								M_ary.Add(ds.Tables[0].Rows[i]["MO_ID"].ToString());
							}
						}
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return M_ary;
		}
		#endregion

		#region 验证当前用户是否拥有查看选定的模块的权限
		
		/// <summary>
		/// 用户可用的模块
		/// </summary>
		/// <param name="mo_id"></param>
		/// <param name="doc_id"></param>
		/// <returns></returns>
		public bool ValidateUserSeeMo(string mo_id,string doc_id)
		{
			bool IfTrue = false;

			try
			{
			
				//获取该用户所拥有的所有角色；

				System.Collections.ArrayList arr_role = new System.Collections.ArrayList();
			
				// doc_id is used as the US_ID key of US_ROLE_CONNECTION.
				arr_role = GetUserRole(doc_id);

				//通过所获得的角色获取所拥有的权限；

				System.Collections.ArrayList arr_team = new System.Collections.ArrayList();
			
				// Passing "" with state "1" makes GetUserTeam ignore role_id and expand every role
				// in arr_role.
				arr_team = GetUserTeam("",arr_role,"1");

				//通过所获得的权限（可能重复）来获取拥有的功能模块；

				System.Collections.ArrayList arr_module = new System.Collections.ArrayList();
			
				arr_module = GetModule_ID("",arr_team,"1");

				//判断所获得的模块是否包含点击的模块；

				for(int i=0;i<arr_module.Count;i++)
				{
					// Uses an exact, case-sensitive string comparison. Duplicates from the earlier
					// steps only repeat entries and do not change the result. Example: the roles
					// are {R1}, R1 grants teams {T1, T2}, and T2 grants module M5, so mo_id "M5"
					// returns true.
					if(arr_module[i].ToString() == mo_id)
					{
						IfTrue = true;
						break;
					}
				}

			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return IfTrue;
		}
		#endregion

		#region 获取角色ID

		/// <summary>
		/// 获取角色ID
		/// </summary>
		/// <param name="role_name"></param>
		/// <returns></returns>
		public string GetRoleId(string role_name)
		{
			string R_Id = "";

			try
			{
				DBEmr.BLL.USER_ROLE BLL_role = new DBEmr.BLL.USER_ROLE();

				DataSet ds = new DataSet();
				// Takes U_R_ID from the first USER_ROLE row with this name. ValidateRole and
				// ValidateNotDirector rely on this returning "" for an unknown name.
				ds = BLL_role.GetList("U_R_NAME='" + SafeSql(role_name) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					R_Id = ds.Tables[0].Rows[0]["U_R_ID"].ToString();
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return R_Id;
		}
		#endregion

		#region 获取角色名称

		/// <summary>
		/// 获取角色名称
		/// </summary>
		/// <param name="role_Id"></param>
		/// <returns></returns>
		public string GetRoleName(string role_Id)
		{
			string R_Name = "";

			try
			{
				DBEmr.BLL.USER_ROLE BLL_role = new DBEmr.BLL.USER_ROLE();

				DataSet ds = new DataSet();
				// Takes U_R_NAME from the first USER_ROLE row for the id, or "" when there is
				// none.
				ds = BLL_role.GetList("U_R_ID='" + SafeSql(role_Id) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					R_Name = ds.Tables[0].Rows[0]["U_R_NAME"].ToString();
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return R_Name;
		}
		#endregion

		#region 验证用户是否拥有指定角色

		/// <summary>
		/// 验证用户是否拥有指定角色
		/// </summary>
		/// <param name="doc_id"></param>
		/// <param name="role_name"></param>
		/// <param name="arr"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public bool ValidateRole(string doc_id,string role_name,System.Collections.ArrayList arr,string state)
		{
		
			bool IfTrue = false;

			DBEmr.BLL.US_ROLE_CONNECTION BLL_connetcion = new DBEmr.BLL.US_ROLE_CONNECTION();

			DataSet ds = new DataSet();

			System.Collections.ArrayList arr_doc = new System.Collections.ArrayList();
		
			try
			{
				// With state "0" the single role_name is resolved to an id, and an empty role_name
				// skips the query, giving false. With state "1", arr holds role names rather than
				// ids, because each element goes through GetRoleId; a name that does not resolve
				// queries RO_ID=''. Any other state leaves arr_doc empty.
				if(state=="0")
				{
					if(role_name != "")
					{
						ds = BLL_connetcion.GetList("RO_ID='" + SafeSql(GetRoleId(role_name)) + "'");
			
						if(ds.Tables[0].Rows.Count>0)
						{
							for(int i=0;i<ds.Tables[0].Rows.Count;i++)
							{
								arr_doc.Add(ds.Tables[0].Rows[i]["US_ID"].ToString());
							}
						}
					}
				}

				else if(state=="1")
				{
					for(int j=0;j<arr.Count;j++)
					{
						ds = BLL_connetcion.GetList("RO_ID='" + SafeSql(GetRoleId(arr[j].ToString())) + "'");
				
						if(ds.Tables[0].Rows.Count>0)
						{
							for(int i=0;i<ds.Tables[0].Rows.Count;i++)
							{
								arr_doc.Add(ds.Tables[0].Rows[i]["US_ID"].ToString());
							}
						}
					}
				}

				// Gathers all users of the given roles first and then looks for doc_id, so true
				// means doc_id holds at least one of those roles.
				if(arr_doc.Count>0)
				{
					for(int i=0;i<arr_doc.Count;i++)
					{
						if(arr_doc[i].ToString() == doc_id)
						{
							IfTrue = true;
							break;
						}
					}
				}
			}

			catch(System.Exception oe)
			{
				throw oe;
			}

			return IfTrue;
		}
		#endregion

		#region 字面意思是不是主任

		/// <summary>
		/// Returns true when doc_id equals zy_doc_id, or when doc_id shares a DO_TEAM_ID group with
		/// the doctor of the case. With state "0" that doctor is found from the case code ba_cod
		/// through MZ_DoctorInfo_ID. With state "1" zy_doc_id is used directly.
		/// </summary>
		public bool ValidateIfTeam(string ba_cod, string doc_id, string zy_doc_id, string state)
		{
			SystemPopedomManage S_popedom = new SystemPopedomManage();

			bool IfTrue = false;

			try
			{
				DataSet ds = new DataSet();
				DataSet ds1 = new DataSet();

				DBEmr.BLL.DOCTOR_DIS_CONNECTION BLL_doc = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();

				ds1 = BLL_doc.GetList("DO_EM_ID='" + SafeSql(doc_id) + "'");

				//如果当前登录用户就是诊断医生本身；

				if(doc_id == zy_doc_id)
				{
					// This shortcut runs before any state check, so it applies for every state;
					// when both ids are "" it also returns true.
					IfTrue = true;
					return IfTrue;
				}

				//如果当前点击病人就是就医诊的医生；

				if(state=="0")
				{
					if(ba_cod != "")
					{
						ds = BLL_doc.GetList("DO_TEAM_ID='" + SafeSql(S_popedom.GetDoctorGroupId(S_popedom.MZ_DoctorInfo_ID(ba_cod))) + "'");
					}
				}

				//如果当前点击病人就是住院医生；

				if(state=="1")
				{
					ds = BLL_doc.GetList("DO_TEAM_ID='" + SafeSql(S_popedom.GetDoctorGroupId(zy_doc_id)) + "'");
				}

				// ds is still a fresh DataSet with no tables when state is neither "0" nor "1", or
				// when ba_cod is empty. The Tables.Count check makes those cases return false
				// instead of indexing a missing table.
				if(ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
				{
					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						if(ds.Tables[0].Rows[i]["DO_EM_ID"].ToString() == doc_id)
						{
							IfTrue = true;
							return IfTrue;
						}
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return IfTrue;
		}

		#region 我的


		public bool ValidateIfTeam1(string ba_cod, string l_doc_id)
		{
			bool IfTrue = false;

			try
			{
				string l_diagnose = this.GetDoc_Distinction(l_doc_id);

				// The doctor of the case is found in two steps: ba_cod leads to PA_DIAGNOSE_DR
				// through PATIENTS, which then leads to an EMPLOYEE ID. The result is "" when
				// either step finds nothing.
				string doc_id = this.MZ_DoctorInfo_ID(ba_cod);//获取该位病人的医生ID

				string z_diagnose = this.GetDoc_Distinction(doc_id);//获取该位病人医师的职称


				string B_ID = this.GetDoctorGroupId(l_doc_id);//获取当前医师的所属组ID

				DataSet ds = new DataSet();

				DBEmr.BLL.DOCTOR_DIS_CONNECTION BLL_doc = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();

				// The group query runs before the checks below, even when the first check returns
				// early. An unknown current doctor gives B_ID "" and queries DO_TEAM_ID=''.
				ds = BLL_doc.GetList("DO_TEAM_ID='" + SafeSql(B_ID) + "'");

				//如果当前登录用户就是诊断医生本身；

				if
					(
					( ( (l_diagnose=="001")||(l_diagnose=="002")||(l_diagnose=="003") ) && (l_doc_id == doc_id))
					)
				{
					// Only the codes 001, 002 and 003 qualify here. A current doctor with any
					// other code, or none, is not granted access even when they are the doctor of
					// the case.
					IfTrue = true;
					return IfTrue;
				}


				//如果是主任医师
				if(l_diagnose=="002" && z_diagnose=="001")
				{
					// Code 002 may see a case whose doctor has code 001, but only if that doctor
					// appears in the rows of the current doctor's group. For example, with
					// l_diagnose 002 and z_diagnose 001, and doc_id listed under B_ID, the result
					// is true.
					if(ds.Tables[0].Rows.Count>0)
					{
						for(int i=0;i<ds.Tables[0].Rows.Count;i++)
						{
							if(ds.Tables[0].Rows[i]["DO_EM_ID"].ToString() == doc_id)
							{
								IfTrue = true;
								return IfTrue;
							}
						}
					}
				}

                //如果是副主任医师
				else if(l_diagnose=="003" && (z_diagnose=="001" || z_diagnose=="002"))
				{
					// Code 003 may see cases of doctors with 001 or 002 in the same group. Every
					// other pair of codes falls through to false.
					if(ds.Tables[0].Rows.Count>0)
					{
						for(int i=0;i<ds.Tables[0].Rows.Count;i++)
						{
							if(ds.Tables[0].Rows[i]["DO_EM_ID"].ToString() == doc_id)
							{
								IfTrue = true;
								return IfTrue;
							}
						}
					}
				}

				
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return IfTrue;
		}


		#endregion

		#endregion

		#region 获取医生职称

		/// <summary>
		/// 获取医生职称
		/// </summary>
		/// <param name="doc_id"></param>
		/// <returns></returns>
		public string GetDoc_Distinction(string doc_id)
		{
			string S_doc_dis = "";

			try
			{
				DataSet ds = new DataSet();

				DBEmr.BLL.DOCTOR_DIS_CONNECTION BLL_doc = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();

				// Returns DO_DIS_ID from the first DOCTOR_DIS_CONNECTION row for the doctor.
				// ValidateIfTeam1 compares this value to literal strings, so it must match them
				// exactly.
				ds = BLL_doc.GetList("DO_EM_ID='" + SafeSql(doc_id) + "'");

				if(ds.Tables[0].Rows.Count>0)
				{
					S_doc_dis = ds.Tables[0].Rows[0]["DO_DIS_ID"].ToString();
					
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return S_doc_dis;


		}

		#endregion
		#region 获取医生所属组ID

		/// <summary>
		/// 获取医生所属组ID
		/// </summary>
		/// <param name="doctor_id"></param>
		/// <returns></returns>
		public string GetDoctorGroupId(string doctor_id)
		{
			string team_id = "";

			try
			{
				DBEmr.BLL.DOCTOR_DIS_CONNECTION BLL_doc = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();

				DataSet ds = new DataSet();
				// Returns DO_TEAM_ID from the first DOCTOR_DIS_CONNECTION row for the doctor.
				// ValidateIfTeam and ValidateIfTeam1 use it as the group key.
				ds = BLL_doc.GetList("DO_EM_ID='" + SafeSql(doctor_id) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					team_id = ds.Tables[0].Rows[0]["DO_TEAM_ID"].ToString();
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return team_id;
		}
		#endregion
		#region 根据就医号获取门诊医生信息

		/// <summary>
		/// 获取门诊病人信息
		/// </summary>
		/// <param name="ba_id"></param>
		/// <returns></returns>
		public string MZ_DoctorInfo(string ba_id)
		{
			string doctor_name = "";
            
			try
			{
				DBEmr.BLL.PATIENTS BLL_zyp = new DBEmr.BLL.PATIENTS();

				DBEmr.BLL.EMPLOYEE BLL_zgh = new DBEmr.BLL.EMPLOYEE();

				DataSet ds = new DataSet();

				DataSet ds1 = new DataSet();

				// ba_id is matched on PA_BINGAN_CODE. The PA_DIAGNOSE_DR of the first patient row
				// is then looked up as an EMPLOYEE ID, and its EM_NAME is returned. A missing
				// patient or employee gives "".
				ds = BLL_zyp.GetList("PA_BINGAN_CODE='" + SafeSql(ba_id) + "'");

				if(ds.Tables[0].Rows.Count>0)
				{
					ds1 = BLL_zgh.GetList("ID='" + SafeSql(ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString()) + "'");
					
					if(ds1.Tables[0].Rows.Count>0)
					{
						doctor_name = ds1.Tables[0].Rows[0]["EM_NAME"].ToString();
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return doctor_name;
		}

		#endregion

		#region 我的根据就医号获取门诊医生信息

		/// <summary>
		/// 获取门诊病人信息
		/// </summary>
		/// <param name="ba_id"></param>
		/// <returns></returns>
		public string MZ_DoctorInfo_ID(string ba_id)
		{
			string doctor_id = "";
            
			try
			{
				DBEmr.BLL.PATIENTS BLL_zyp = new DBEmr.BLL.PATIENTS();

				DBEmr.BLL.EMPLOYEE BLL_zgh = new DBEmr.BLL.EMPLOYEE();

				DataSet ds = new DataSet();

				DataSet ds1 = new DataSet();

				ds = BLL_zyp.GetList("PA_BINGAN_CODE='" + SafeSql(ba_id) + "'");

				if(ds.Tables[0].Rows.Count>0)
				{
					ds1 = BLL_zgh.GetList("ID='" + SafeSql(ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString()) + "'");
					
					if(ds1.Tables[0].Rows.Count>0)
					{
						// Returns the ID from the EMPLOYEE row rather than PA_DIAGNOSE_DR itself,
						// so a doctor reference with no matching employee row yields "" instead of
						// the raw value.
						doctor_id = ds1.Tables[0].Rows[0]["ID"].ToString();
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return doctor_id;
		}

		#endregion
		#region 验证当前选中的用户是否不是医生

		/// <summary>
		/// 判断当前选中的用户是否不是医生
		/// </summary>
		/// <param name="doc_id"></param>
		/// <returns></returns>
		public bool ValidateNotDoctor(string doc_id)
		{
			bool IfTrue = false;

			try
			{
				// An empty doc_id returns false without a query.
				if(doc_id != "")
				{
					DBEmr.BLL.EMPLOYEE BLL_emp = new DBEmr.BLL.EMPLOYEE();

					DataSet ds = new DataSet();
					ds = BLL_emp.GetList("ID='" + SafeSql(doc_id) + "'");
			
					if(ds.Tables[0].Rows.Count>0)
					{
						// Returns true only when the first matching EMPLOYEE row has an EM_TYPE of
						// exactly "0". An unknown id or any other type gives false.
						if(ds.Tables[0].Rows[0]["EM_TYPE"].ToString() == "0")
						{
							IfTrue = true;
							return IfTrue;
						}
						
						
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return IfTrue;
		}
		
		#endregion
		#region  判断当前病人是否不是主任医师

		/// <summary>
		/// 判断当前病人是否不是主任医师
		/// </summary>
		/// <param name="ro_name"></param>
		/// <param name="do_id"></param>
		/// <returns></returns>
		public bool ValidateNotDirector(string ro_name,string do_id)
		{
			bool IfTrue = false;

			try
			{
				//首先取得当前选中病人的角色ID；

				string ro_id = GetRoleId(ro_name);


				// Works like ValidateRole with state "0", except that a role name that does not
				// resolve skips the query and returns false.
				if(ro_id != "")
				{
					DBEmr.BLL.US_ROLE_CONNECTION BLL_us_ro = new DBEmr.BLL.US_ROLE_CONNECTION();

					DataSet ds = new DataSet();
					ds = BLL_us_ro.GetList("RO_ID='" + SafeSql(ro_id) + "'");
			
					if(ds.Tables[0].Rows.Count>0)
					{
						for(int i=0;i<ds.Tables[0].Rows.Count;i++)
						{
							if(ds.Tables[0].Rows[i]["US_ID"].ToString() == do_id)
							{
								IfTrue = true;
                                return IfTrue;
							}
						}
						
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return IfTrue;
		}
		
		#endregion
		#region 获取医生姓名

		/// <summary>
		/// 获取医生姓名
		/// </summary>
		/// <param name="do_id"></param>
		/// <returns></returns>
		public string getDoctorName(string do_id)
		{
			string doctorName = "";

			try
			{
				if(do_id != "")
				{
					// Goes through DBEmr.DAL.EMPLOYEE rather than the BLL class used by
					// ValidateNotDoctor. An empty do_id returns "" without a query.
					DBEmr.DAL.EMPLOYEE BLL_emp = new DBEmr.DAL.EMPLOYEE();

					DataSet ds = new DataSet();
					ds = BLL_emp.GetList("ID='" + SafeSql(do_id) + "'");
			
					if(ds.Tables[0].Rows.Count>0)
					{
						doctorName = ds.Tables[0].Rows[0]["EM_NAME"].ToString();
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return doctorName;
		}
		
		
		#endregion
		#region 获取医生编号

		public string getDoctorID(string us_name)
		{
			string doctorId = "";

			try
			{
				if(us_name != "")
				{
					DBEmr.DAL.EMR_USERS BLL_emp = new DBEmr.DAL.EMR_USERS();

					DataSet ds = new DataSet();
					// Maps US_NAME to the PA_U_ID of the first EMR_USERS row. An empty or unknown
					// name gives "".
					ds = BLL_emp.GetList("US_NAME='" + SafeSql(us_name) + "'");
			
					if(ds.Tables[0].Rows.Count>0)
					{
						doctorId = ds.Tables[0].Rows[0]["PA_U_ID"].ToString();
					}
				}
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

			return doctorId;
		}
		#endregion

		#region 判断权限

		/// <summary>
		/// 判断权限
		/// </summary>
		/// <param name="doc_id"></param>
		/// <param name="fb_doc_id"></param>
		/// <param name="s_time"></param>
		/// <returns></returns>
		public bool VerdictPopedom(string doc_id,string fb_doc_id,string s_time)
		{
			bool ren = false;

			try
			{
				DBEmr.DAL.WATCH watch = new DBEmr.DAL.WATCH();

				DataSet ds = new DataSet();
				// Each id must match its own column, so the argument order matters: a WATCH row
				// with the two ids swapped is not found. When there are no rows, s_time is never
				// parsed and false is returned.
				ds = watch.GetList("EMP_ID='" + SafeSql(doc_id) + "' and EMP_ID1='" + SafeSql(fb_doc_id) + "'");
			
				if(ds.Tables[0].Rows.Count>0)
				{

					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						// The calendar dates are compared, so the time of day of s_time does not
						// matter. A W_DATE or s_time that cannot be parsed throws FormatException.
						TimeSpan dayGap=DateTime.Parse(ds.Tables[0].Rows[i]["W_DATE"].ToString()).Date-DateTime.Parse(s_time).Date;

						// Returns true on the first row dated the same day as s_time. Later rows
						// are not checked.
						if(dayGap.Days==0)
						{
							ren=true;
							return ren;

						}
					}
				}

			
				return ren;
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

		}
		#endregion


		#region 判断权限

		/// <summary>
		/// 判断权限
		/// </summary>
		/// <param name="doc_id"></param>
		/// <param name="s_time"></param>
		/// <param name="de_id"></param>
		/// <returns></returns>
		public bool V_VerdictPopedom(string doc_id,string s_time,string de_id)
		{

			// dutyDate is rebuilt from the part of s_time before the first space. The year is
			// padded to four digits and the month and day to two, so a one-digit month such as 3
			// becomes 03 in the W_DATE filter string.
			string dutyDate="";

			//2008-3-27

			if(s_time!="")
			{

			string[] time_1 = s_time.Split(' ');
						
			string time=time_1[0];

				if(time!="")
				{
					string[] time_2 = time.Split('-');

					// This parsing sits outside the try block. Fewer than three '-' parts throw
					// IndexOutOfRangeException, and non-numeric parts throw FormatException; both
					// reach the caller. An empty s_time leaves dutyDate "", so the query filters
					// on W_DATE=''.
					dutyDate=int.Parse(time_2[0]).ToString("D4") + "-" + int.Parse(time_2[1]).ToString("D2") + "-" + int.Parse(time_2[2]).ToString("D2");

				}
			}
			bool ren=false;

			try
			{
				DBEmr.DAL.WATCH watch = new DBEmr.DAL.WATCH();

				DataSet ds = new DataSet();
				ds = watch.GetList("W_DATE='"+SafeSql(dutyDate)+"' and DEP_ID='"+SafeSql(de_id)+"'");
			
				if(ds.Tables[0].Rows.Count>0)
				{
					System.Collections.ArrayList dutyIds=new System.Collections.ArrayList();

					// Only the first WATCH row for that date and department is checked. doc_id
					// matches if it equals either EMP_ID or EMP_ID1 of that row.
					dutyIds.Add(ds.Tables[0].Rows[0]["EMP_ID"].ToString());
					dutyIds.Add(ds.Tables[0].Rows[0]["EMP_ID1"].ToString());

                        for(int j=0;j<dutyIds.Count;j++)
						{
							if(doc_id==dutyIds[j].ToString())
							{
								ren=true;
								return ren;

							}
						}
				}

			
				return ren;
			}
			catch(System.Exception oe)
			{
				throw oe;
			}

		}
		#endregion


	}
}
