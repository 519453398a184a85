/*
 * UsualRows is an xUnit class fixture that inserts, once for UsualTests, employees with titles and
 * teams, patients, beds, archives, departments, users, roles, modules, a duty roster and
 * outpatient symptoms. UsualTests checks the lookups and permission checks of SystemPopedomManage,
 * Public_BR, UserInfo and Public_OutDoctorWorkstation against these rows. Insert builds a
 * parameterized statement and is also used by UsualLocalTests.
 */
using System.Collections;
using System.Data;
using DBUtility;
using Usual;
using Xunit;

/// <summary>
/// Rows of the Usual tests: doctors u3d1 (title 001), u3d2 (002), u3d3 (003) in team u3t1, u3d4 in
/// team u3t2, the secretary u3s1; patients U3000001..3 of doctors u3d1..3.
/// </summary>
public class UsualRows
{
    /// <summary>
    /// The table argument may carry a column list. The markers follow the values, for example three
    /// values give ":p0,:p1,:p2", and the values go to ExecuteSql as the parameters.
    /// </summary>
    public static void Insert(string table, params object[] values)
    {
        string marks = "";
        for (int i = 0; i < values.Length; i++) marks += (i > 0 ? "," : "") + ":p" + i;
        DbHelperOra.ExecuteSql("insert into " + table + " values (" + marks + ")", values);
    }

    /// <summary>
    /// xUnit builds this fixture once for the test class and shares it, so every test sees the same
    /// rows.
    /// </summary>
    public UsualRows()
    {
        const string emp = "EMPLOYEE(ID,EM_NAME,EM_TYPE)", dis = "DOCTOR_DIS_CONNECTION(DO_EM_ID,DO_DIS_ID,DO_TEAM_ID,DO_DE_ID)";
        Insert(emp, "u3d1", "张医生", "1"); Insert(emp, "u3d2", "李主任", "1"); Insert(emp, "u3d3", "王副主任", "1");
        Insert(emp, "u3d4", "赵医生", "1"); Insert(emp, "u3s1", "秘书", "0");
        Insert(dis, "u3d1", "001", "u3t1", "u3de1"); Insert(dis, "u3d2", "002", "u3t1", "u3de1");
        Insert(dis, "u3d3", "003", "u3t1", "u3de1"); Insert(dis, "u3d4", "001", "u3t2", "u3de1");
        for (int i = 1; i <= 3; i++)
        {
            Insert("PATIENTS(PA_ID,PA_BINGAN_CODE,PA_BEINHOSPITAL_CODE,PA_HIS_BEINHOSPITAL_CODE,PA_NAME,PA_RYKB,PA_DIAGNOSE_DR)",
                "u3p" + i, "U300000" + i, "ZY00000" + i, "HIS" + i, "病人" + i, "u3de1", "u3d" + i);
        }
        // The bed row is keyed by the record code and the hospital code joined with "_".
        Insert("PATIENT_SICKBED_CONNECTION(SIC_PA_ID,SIC_SIC_COD)", "U3000001_ZY000001", "12床");
        // U3000001 has two archives in state 4 and one in state 5, and getZYCS later counts 2.
        Insert("ARCHIVES(AR_ID,AR_COD,AR_STATE)", "u3a1", "U3000001", "4"); Insert("ARCHIVES(AR_ID,AR_COD,AR_STATE)", "u3a2", "U3000001", "4");
        Insert("ARCHIVES(AR_ID,AR_COD,AR_STATE)", "u3a3", "U3000001", "5");
        Insert("DEPARTMENT(ID,NAME,GRADE)", "u3de1", "内科", "2"); Insert("DEPARTMENT(ID,NAME,GRADE)", "u3de2", "外科", "2");
        Insert("EMP_DEP_CONNECTION(EMP_ID,DEP_ID)", "u3d1", "u3de1"); Insert("EMP_DEP_CONNECTION(EMP_ID,DEP_ID)", "u3d2", "u3de1");
        Insert("EMP_DEP_CONNECTION(EMP_ID,DEP_ID)", "u3d2", "u3de2");
        Insert("EMR_USERS(PA_U_ID,US_NAME)", "u3d1", "zhang"); Insert("EMR_USERS(PA_U_ID,US_NAME)", "u3d2", "li");
        // Two users share the login dup, so lookups by that name find no single match.
        Insert("EMR_USERS(PA_U_ID,US_NAME)", "u3x1", "dup"); Insert("EMR_USERS(PA_U_ID,US_NAME)", "u3x2", "dup");
        Insert("USER_ROLE(U_R_ID,U_R_NAME)", "u3r1", "医师"); Insert("USER_ROLE(U_R_ID,U_R_NAME)", "u3r2", "主任");
        Insert("US_ROLE_CONNECTION(US_ID,RO_ID)", "u3d1", "u3r1"); Insert("US_ROLE_CONNECTION(US_ID,RO_ID)", "u3d2", "u3r2");
        // Role u3r1 links to group u3g1, which links to module u3m1, so only u3d1 (role u3r1) can
        // see u3m1.
        Insert("RO_TE_CONNECTION(CO_RO_ID,CO_TE_ID)", "u3r1", "u3g1");
        Insert("MO_TE_CONNECTION(RO_ID,MO_ID)", "u3g1", "u3m1");
        Insert("MODULEMANAGE(M_ID,M_NAME)", "u3m1", "病历书写"); Insert("MODULEMANAGE(M_ID,M_NAME)", "u3m2", "病案归档");
        // u3d1 and u3d2 are rostered together in u3de1 on 2008-03-07 only.
        Insert("WATCH(EMP_ID,EMP_ID1,DEP_ID,W_DATE)", "u3d1", "u3d2", "u3de1", "2008-03-07");
        Insert("METIER(M_ID,M_NAME)", "u3o", "医生"); Insert("NATIONALITY(N_ID,N_NAME)", "u3c", "中国"); Insert("NATION(ID,NAME)", "u3n", "汉族");
        // Two symptoms have state 0, and 咳嗽 in 内科 has state 1.
        Insert("OUT_SYMPTOM(OUT_SYMPTOM_NAME,OUT_SYMPTOM_DE,OUT_SYMPTOM_STATE)", "发热", "内科", "0"); Insert("OUT_SYMPTOM(OUT_SYMPTOM_NAME,OUT_SYMPTOM_DE,OUT_SYMPTOM_STATE)", "腹痛", "外科", "0");
        Insert("OUT_SYMPTOM(OUT_SYMPTOM_NAME,OUT_SYMPTOM_DE,OUT_SYMPTOM_STATE)", "咳嗽", "内科", "1");
    }
}

public class UsualTests : IClassFixture<UsualRows>
{
    private readonly SystemPopedomManage popedom = new SystemPopedomManage();

    [Fact]
    public void ModulesFollowUserRolesTeamsAndModules()
    {
        // Module access follows user, then role, then group, then module; u3m2 is in no group, so
        // it is denied.
        Assert.True(popedom.ValidateUserSeeMo("u3m1", "u3d1"));
        Assert.False(popedom.ValidateUserSeeMo("u3m2", "u3d1"));
        Assert.Equal("病历书写", popedom.GetModuleName("u3m1"));
        Assert.Equal("u3m2", popedom.GetModuleId("病案归档"));
        // An unknown module id gives "" rather than null.
        Assert.Equal("", popedom.GetModuleName("none"));
        Assert.Equal("u3r1", popedom.GetRoleId("医师"));
        Assert.Equal("主任", popedom.GetRoleName("u3r2"));
    }

    [Fact]
    public void RolesAndDoctorChecks()
    {
        // Mode "0" checks the single role name. Mode "1" passes if the user holds any role in the
        // list: u3d2 holds only 主任 and passes, while u3d3 holds no role and fails.
        Assert.True(popedom.ValidateRole("u3d1", "医师", null, "0"));
        Assert.False(popedom.ValidateRole("u3d2", "医师", null, "0"));
        Assert.True(popedom.ValidateRole("u3d2", "", new ArrayList { "医师", "主任" }, "1"));
        Assert.False(popedom.ValidateRole("u3d3", "", new ArrayList { "医师", "未知" }, "1"));
        // ValidateNotDoctor is true for the EM_TYPE 0 secretary and false for a doctor.
        Assert.True(popedom.ValidateNotDoctor("u3s1"));
        Assert.False(popedom.ValidateNotDoctor("u3d1"));
        Assert.True(popedom.ValidateNotDirector("主任", "u3d2"));
        Assert.False(popedom.ValidateNotDirector("主任", "u3d1"));
    }

    [Fact]
    public void TeamsAndTitlesDecideWhoSeesAPatient()
    {
        // With a patient code and mode "0", a doctor in the same team as the patient's doctor u3d1
        // passes (u3d2) and one in team u3t2 fails (u3d4). With mode "1" the check compares
        // against the given doctor u3d1, and again u3d3 passes while u3d4 fails.
        Assert.True(popedom.ValidateIfTeam("", "u3d1", "u3d1", "1"));
        Assert.True(popedom.ValidateIfTeam("U3000001", "u3d2", "", "0"));
        Assert.False(popedom.ValidateIfTeam("U3000001", "u3d4", "", "0"));
        Assert.True(popedom.ValidateIfTeam("", "u3d3", "u3d1", "1"));
        Assert.False(popedom.ValidateIfTeam("", "u3d4", "u3d1", "1"));
        // ValidateIfTeam1 lets u3d3 (title 003) see patients of u3d1 and u3d2. It denies u3d2
        // (title 002) the patient of u3d3 and denies u3d4 from the other team.
        Assert.True(popedom.ValidateIfTeam1("U3000001", "u3d1"));
        Assert.True(popedom.ValidateIfTeam1("U3000001", "u3d2"));
        Assert.True(popedom.ValidateIfTeam1("U3000001", "u3d3"));
        Assert.True(popedom.ValidateIfTeam1("U3000002", "u3d3"));
        Assert.False(popedom.ValidateIfTeam1("U3000003", "u3d2"));
        Assert.False(popedom.ValidateIfTeam1("U3000001", "u3d4"));
    }

    [Fact]
    public void DutyRosterGrantsTheDay()
    {
        // Only a time on the rostered day passes; the day before and the day after fail.
        Assert.True(popedom.VerdictPopedom("u3d1", "u3d2", "2008-3-7 10:00"));
        Assert.False(popedom.VerdictPopedom("u3d1", "u3d2", "2008-3-9"));
        Assert.False(popedom.VerdictPopedom("u3d1", "u3d2", "2008-3-6 10:00"));
        // The department variant passes for the rostered partner u3d2 on that day and fails for
        // u3d3, who is not on the roster.
        Assert.True(popedom.V_VerdictPopedom("u3d2", "2008-3-7 10:00", "u3de1"));
        Assert.False(popedom.V_VerdictPopedom("u3d3", "2008-3-7 10:00", "u3de1"));
    }

    [Fact]
    public void PatientDepartmentAndDoctorLookups()
    {
        Assert.Equal("内科", Public_BR.getde_Name("u3d1"));
        Assert.Equal("外科", Public_BR.GetDeName("u3de2"));
        Assert.Equal("12床", Public_BR.Sickbed_cod("U3000001"));
        // A patient without a bed row gives 未分配.
        Assert.Equal("未分配", Public_BR.Sickbed_cod("U3000002"));
        Assert.Equal("病人2", Public_BR.GetPatientName("U3000002"));
        Assert.Equal("ZY000001", Public_BR.GetBeInHospital("U3000001"));
        Assert.Equal("HIS1", Public_BR.GetBeInHospitalForHis("U3000001"));
        Assert.Equal("2", Public_BR.getZYCS("U3000001"));
        // A patient without archives counts "0".
        Assert.Equal("0", Public_BR.getZYCS("U3000002"));
        Assert.Equal("u3de1", Public_BR.GetDe_Id("U3000003"));
        Assert.Equal("002", Public_BR.GetDis_Id("u3d2"));
        Assert.Equal("003", popedom.GetDoc_Distinction("u3d3"));
        Assert.Equal("u3t2", popedom.GetDoctorGroupId("u3d4"));
        Assert.Equal("张医生", popedom.MZ_DoctorInfo("U3000001"));
        Assert.Equal("u3d1", popedom.MZ_DoctorInfo_ID("U3000001"));
        Assert.Equal("李主任", popedom.getDoctorName("u3d2"));
        // getDoctorID takes the EMR login name, not the doctor's name.
        Assert.Equal("u3d2", popedom.getDoctorID("li"));
    }

    [Fact]
    public void UserLookupsNeedExactlyOneMatch()
    {
        Assert.Equal("u3d1", UserInfo.GetUserID("zhang"));
        Assert.Equal("", UserInfo.GetUserID("nobody"));
        // A login shared by two users gives "" just like an unknown one.
        Assert.Equal("", UserInfo.GetUserID("dup"));
        Assert.Equal("张医生", UserInfo.GetUserName("zhang"));
        Assert.Equal("u3de1", UserInfo.GetUserDeptID("zhang"));
        Assert.Equal("内科", UserInfo.GetUserDeptName("zhang"));
        // u3d2 belongs to two departments, so its department lookup gives "".
        Assert.Equal("", UserInfo.GetUserDeptID("li"));
        Assert.Equal("001", UserInfo.GetUserLevel("zhang"));
        Assert.Equal("医生", UserInfo.GetOccName("u3o"));
        Assert.Equal("中国", UserInfo.GetContryName("u3c"));
        Assert.Equal("汉族", UserInfo.GetNationName("u3n"));
        Assert.Equal("", UserInfo.GetNationName("none"));
    }

    [Fact]
    public void OutpatientSymptomsOfADepartment()
    {
        Public_OutDoctorWorkstation station = new Public_OutDoctorWorkstation();
        // Code "00" ignores the department and returns both state 0 symptoms. Code "01" keeps only
        // the given department, so 咳嗽, in state 1, is also excluded and only 发热 remains.
        Assert.Equal(2, station.GetSymptomInfi("00", "").Tables[0].Rows.Count);
        DataTable dt = station.GetSymptomInfi("01", "内科").Tables[0];
        Assert.Equal("发热", ((DataRow)Assert.Single(dt.Rows))["OUT_SYMPTOM_NAME"]);
    }
}
