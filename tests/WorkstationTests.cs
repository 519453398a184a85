/*
 * Tests the doctor-workstation data lookups against a live database. The xUnit class fixture
 * WorkstationRows inserts employees, departments, patients, file states, record files and
 * templates once, with times taken from the database server's clock. Each test reads those rows
 * through Public_DW or Public_AM and checks the returned tables, strings and flags. One test
 * assigns and moves W4000004, so it changes rows the other tests share.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using Usual;
using Xunit;

/// <summary>
/// Rows of the workstation tests: doctors w4d1 (team w4t1) and w4d2 (三线 of w4t1) in W4内科 (w4de1),
/// w4d3; patients W4000001 (state 修改), W4000002 (归档), W4000003 (discharged) of w4d1 and W4000004
/// (no doctor yet), all born 400 days and admitted 3 days 1 hour before the server's time; W4000005 of
/// w4d4 (no team, no department), with no birth or admission time; record
/// files w4f1/w4f2 of W4000001, templates w4t1/w4t2.
/// </summary>
public class WorkstationRows
{
    /// <summary>
    /// Now comes from the server so that expected ages and stay lengths match what the queries
    /// compute on that same clock; Diagnosed is a fixed time used to check stored dates.
    /// </summary>
    public readonly DateTime Now = DateTime.Parse(DbHelperOra.GetServerTime()), Diagnosed = new DateTime(2026, 11, 30, 8, 0, 0);

    public WorkstationRows()
    {
        // Each Insert call takes a table name with its column list, then the values in column
        // order.
        const string emp = "EMPLOYEE(ID,EM_NAME,EM_TYPE)", dis = "DOCTOR_DIS_CONNECTION(DO_EM_ID,DO_DIS_ID,DO_TEAM_ID,DO_DE_ID)";
        UsualRows.Insert(emp, "w4d1", "钱医生", "1"); UsualRows.Insert(emp, "w4d2", "孙主任", "1"); UsualRows.Insert(emp, "w4d3", "周医生", "1");
        UsualRows.Insert(dis, "w4d1", "w41", "w4t1", "w4de1"); UsualRows.Insert(dis, "w4d2", "w43", "w4t1", "w4de1");
        UsualRows.Insert("DOCTOR_DISTINCTION(DO_DIS_ID,DO_DIS_NAME)", "w43", "三线");
        UsualRows.Insert("DEPARTMENT(ID,NAME,GRADE)", "w4de1", "W4内科", "2"); UsualRows.Insert("DEPARTMENT(ID,NAME,GRADE)", "w4de2", "W4外科", "2");
        UsualRows.Insert("EMP_DEP_CONNECTION(EMP_ID,DEP_ID)", "w4d1", "w4de1"); UsualRows.Insert("EMP_DEP_CONNECTION(EMP_ID,DEP_ID)", "w4d2", "w4de1");
        // Builds W4000001 to W4000004 with ZY400001 to ZY400004. Only i == 3 gets a leave time,
        // which makes it the discharged patient, and i == 4 gets a null PA_DOCTOR. All four share
        // diagnosing doctor w4d2.
        for (int i = 1; i <= 4; i++)
        {
            UsualRows.Insert("PATIENTS(PA_ID,PA_BINGAN_CODE,PA_BEINHOSPITAL_CODE,PA_BEINHOSPITAL_GREE,PA_NAME,PA_SEX,PA_PRITHTIME,PA_RYKB,PA_RY_TIME,"
                + "PA_LEAVEHOSPITAL_BOOKINTIME,PA_DIAGNOSE_DR,PA_DOCTOR,PA_DIAGNOSE,PA_DIAGNOSE_DATE)", "w4p" + i, "W400000" + i, "ZY40000" + i, "1",
                "病人" + i, "男", Now.Date.AddDays(-400), "w4de1", Now.AddDays(-3).AddHours(-1), i == 3 ? (object)Now : null,
                i < 4 ? "w4d1" : null, "w4d2", "肺炎", Diagnosed);
        }
        UsualRows.Insert(emp, "w4d4", "吴医生", "1");
        // Only a few columns are set, so W4000005 has no birth or admission time, which exercises
        // the age and day fallbacks.
        UsualRows.Insert("PATIENTS(PA_ID,PA_BINGAN_CODE,PA_BEINHOSPITAL_CODE,PA_NAME,PA_DIAGNOSE_DR)", "w4p5", "W4000005", "ZY400005", "病人5", "w4d4");
        // File states are keyed by 病案号_住院号. W4000003 gets no state row, so its 文书状态 comes back
        // empty.
        UsualRows.Insert("MR_FILE_STATE(S_PATIENT_ID,S_STATE)", "W4000001_ZY400001", 1); UsualRows.Insert("MR_FILE_STATE(S_PATIENT_ID,S_STATE)", "W4000002_ZY400002", 2);
        UsualRows.Insert("PATIENT_SICKBED_CONNECTION(SIC_PA_ID,SIC_SIC_COD)", "W4000001_ZY400001", "W4-12床");
        const string file = "MR_FILE_INDEX(FILE_NAME,PATIENT_ID,TOPIC,CREATE_DATE_TIME,CAPTION_DATE_TIME)", tem = "MR_TEMPLET_INDEX(TEMPLET_ID,MR_CODE,MR_NAME,TOPIC,TEMPLET_FILE_NAME,ACCESS_PATH)";
        UsualRows.Insert(file, "w4f1.xml", "W4000001_ZY400001", "入院记录", Diagnosed, Diagnosed.AddHours(2));
        UsualRows.Insert(file, "w4f2.xml", "W4000001_ZY400001", "病程记录", Diagnosed, Diagnosed);
        // w4t2 has a null ACCESS_PATH, which the path-null checks below rely on.
        UsualRows.Insert(tem, "w4t1", "w4c1", "W4入院记录", "W4入院记录", "w4ry.xml", "/emr/w4ry.xml"); UsualRows.Insert(tem, "w4t2", "w4c2", "W4病程", "W4病程", "w4bc.xml", null);
        UsualRows.Insert("EMR_CATALOG_DICT(CATALOG_CODE,CATALOG_NAME)", "w4k", "病历文书");
    }
}

public class WorkstationTests : IClassFixture<WorkstationRows>
{
    /// <summary>
    /// The empty subclass supplies an instance for calling GetFileInfo.
    /// </summary>
    private class AM : Public_AM { }
    private readonly Public_DW dw = new Public_DW();
    private readonly WorkstationRows rows;

    public WorkstationTests(WorkstationRows rows) { this.rows = rows; }

    /// <summary>
    /// Fails unless the table holds exactly one row.
    /// </summary>
    private static DataRow One(DataTable table) { return (DataRow)Assert.Single(table.Rows); }

    [Fact]
    public void FilesAndTemplates()
    {
        DataTable files = new AM().GetFileInfo("W4000001_ZY400001");
        // Each row is joined with '|' and both sides are sorted, so the comparison ignores row
        // order.
        Assert.Equal(new[] { "入院记录|" + rows.Diagnosed, "病程记录|" + rows.Diagnosed }.OrderBy(r => r), files.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(r => r));
        Assert.True(dw.AdmenFileSateInfo("1", "w4f1.xml"));
        Assert.Equal("1", dw.GetFileStateInfo("w4f1.xml"));
        Assert.True(Public_AM.AdmenFileSateInfo("2", "w4f2.xml"));
        Assert.Equal("2", Public_AM.GetFileStateInfo("w4f2.xml"));
        // A file name with no state row gives false on update and "" on read.
        Assert.False(dw.AdmenFileSateInfo("1", "none.xml"));
        Assert.Equal("", dw.GetFileStateInfo("none.xml"));
        Assert.Equal("w4f1.xml", dw.GetFileName("W4000001", "入院"));
        // W4000002 has no record files, so no name matches.
        Assert.Equal("", dw.GetFileName("W4000002", "入院"));
        Assert.Equal("w4ry.xml", dw.M_GetFileName("W4入院"));
        // Returns false when a file whose topic contains the text exists, and true when none does.
        Assert.False(dw.V_AppointFile("W4000001", "病程"));
        Assert.True(dw.V_AppointFile("W4000001", "手术"));
        // Lookups by TEMPLET_ID treat an unknown id as a null path (true), while lookups by
        // MR_CODE below return false for an unknown code.
        Assert.False(dw.v_filePathNull("w4t1"));
        Assert.True(dw.v_filePathNull("w4t2"));
        Assert.True(dw.v_filePathNull("none"));
        Assert.True(dw._v_filePathNull("w4c2"));
        Assert.False(dw._v_filePathNull("w4c1"));
        Assert.False(dw._v_filePathNull("none"));
        Assert.Equal("入院记录", dw.GetfileTile("w4f1.xml"));
        Assert.Equal("w4ry.xml", dw.Get_Te_PyteName("w4t1"));
        // Returns CAPTION_DATE_TIME, which is two hours after CREATE_DATE_TIME for w4f1.
        Assert.Equal(rows.Diagnosed.AddHours(2), DateTime.Parse(dw.Get_Te_WTime("w4f1.xml")));
        Assert.Equal("", dw.Get_Te_WTime("none.xml"));
        Assert.Equal("病历文书", dw.getMT_Type_Name("w4k"));
        Assert.Equal("病历文书", Public_AM.getMT_Type_Name("w4k"));
        Assert.Equal("", dw.getMT_Type_Name("none"));

        string dir = Application.StartupPath;
        foreach (string name in new[] { "w4a.xml", "w4b.xml", "w4update.xml" }) File.WriteAllText(Path.Combine(dir, name), "");
        // The second pattern also matches w4update.xml, yet the assertion expects it to remain;
        // the last line removes it.
        dw.DellFileInfo("w4a*.xml");
        Public_AM.DellFileInfo("w4*.xml");
        Assert.Equal(new[] { Path.Combine(dir, "w4update.xml") }, Directory.GetFiles(dir, "w4*.xml"));
        File.Delete(Path.Combine(dir, "w4update.xml"));
    }

    [Fact]
    public void PatientListsOfTheDoctorWorkstation()
    {
        string ry = rows.Now.AddDays(-3).AddHours(-1).ToString();
        // With these arguments only W4000001 is returned. Born 400 days ago gives 1岁1月5天, and
        // admitted 3 days 1 hour ago gives "3".
        DataTable own = dw.GetPatientInfo("本人", "", "X", "w4d1", "");
        Assert.Equal(new object[] { "修改", "W4内科", "W4000001", "ZY400001", "病人1", "男", "1", ry, "1岁1月5天", "", "W4-12床", "钱医生", "孙主任", "3",
            rows.Diagnosed.ToString(), "肺炎" }, One(own).ItemArray);
        // With the flags swapped, discharged W4000003 is added and has an empty 文书状态; archived
        // W4000002 appears in neither list.
        DataTable all = dw.GetPatientInfo("本人", "X", "", "w4d1", "");
        Assert.Equal(new[] { "W4000001|修改", "W4000003|" }, all.Rows.Cast<DataRow>().Select(r => r["病案号"] + "|" + r["文书状态"]).OrderBy(r => r));
        Assert.Equal("W4000001", One(dw.GetPatientInfo("本组", "", "X", "w4d1", ""))["病案号"]);
        Assert.Single(dw.GetPatientInfo("本科", "", "X", "w4d1", "").Rows);
        // w4d4 has no team or department, so the group and department lists are empty.
        Assert.Empty(dw.GetPatientInfo("本组", "", "X", "w4d4", "").Rows);
        Assert.Empty(dw.GetPatientInfo("本科", "", "X", "w4d4", "").Rows);
        // With no birth or admission time, age reads 未登记 and days read "0", whether found by
        // doctor or by 病案号.
        foreach (DataRow r in new[] { One(dw.GetPatientInfo("本人", "", "X", "w4d4", "")), One(dw.GetPatientInfo("W4000005")) })
            Assert.Equal(new object[] { "未登记", "0" }, new[] { r["年龄"], r["住院天数"] });
        DataRow one = One(dw.GetPatientInfo("W4000002"));
        Assert.Equal("归档", one["文书状态"]);
        Assert.Equal("ZY400002", one["住院号"]);
        // An unknown 病案号 yields an empty table.
        Assert.Empty(dw.GetPatientInfo("none").Rows);
    }

    [Fact]
    public void NewPatientGetsADoctorAndMovesDepartment()
    {
        // With "X", only patients without a doctor are listed, marked 未分配; the last column holds
        // the diagnosing doctor's name.
        DataTable waiting = dw.GetNewPatientInfo("w4de1", "X");
        Assert.Equal(new object[] { "未分配", "W4000004", "ZY400004", "1", "病人4", "男", rows.Now.AddDays(-3).AddHours(-1).ToString(), "肺炎", "孙主任" },
            One(waiting).ItemArray);
        Assert.Equal(4, dw.GetNewPatientInfo("w4de1", "").Rows.Count);
        // Once a doctor is assigned, W4000004 drops out of the unassigned list.
        dw.addDoctorInfo("W4000004", "w4d3");
        Assert.Empty(dw.GetNewPatientInfo("w4de1", "X").Rows);
        Assert.Equal("w4d3", dw.MZ_DoctorInfo_IID("W4000004"));

        // Moving to W4外科 by name logs the old department w4de1 and the acting employee w4d2, keyed
        // by 病案号_住院号. Afterwards the patient is unassigned in w4de2 and its doctor id reads "".
        Assert.True(dw.SaveInfo("W4000004", "W4外科", "w4d2"));
        DataRow log = One(DbHelperOra.Query("select * from DE_CHANGE_LOG where DE_C_IDENTIFY_COD='W4000004_ZY400004'").Tables[0]);
        Assert.Equal(new object[] { "w4de1", "w4d2" }, new[] { log["DE_C_DE_ID"], log["DE_C_AMEND_EM_ID"] });
        Assert.Equal("W4000004", One(dw.GetNewPatientInfo("w4de2", "X"))["病案号"]);
        Assert.Equal("", dw.MZ_DoctorInfo_IID("W4000004"));
    }

    [Fact]
    public void DoctorAndPatientLookupsAgesAndDays()
    {
        // w4d1's team w4t1 includes w4d2, whose distinction is 三线; w4d3 has no team, giving 未分配.
        Assert.Equal("孙主任", dw.GetHigher_UpDoctor("w4d1"));
        Assert.Equal("未分配", dw.GetHigher_UpDoctor("w4d3"));
        Assert.True(dw.ValidatePa("W4000001"));
        Assert.False(dw.ValidatePa("none"));
        // Returns PA_ID, or "NO" when the 病案号 is unknown.
        Assert.Equal("w4p2", dw.GetPatientID("W4000002"));
        Assert.Equal("NO", dw.GetPatientID("none"));
        Assert.Equal("w4d1", dw.MZ_DoctorInfo_IID("W4000001"));
        string birth = rows.Now.Date.AddDays(-400).ToString(), ry = rows.Now.AddDays(-3).AddHours(-1).ToString();
        Assert.Equal("1岁1月5天", dw.GetaAge(birth));
        Assert.Equal("1岁1月5天", Public_AM.GetaAge(birth));
        // Adding 8 hours to the birth time leaves the age at 1岁1月5天.
        Assert.Equal("1岁1月5天", dw.GetaAge(rows.Now.Date.AddDays(-400).AddHours(8).ToString()));
        Assert.Equal("1岁1月5天", Public_AM.GetaAge(rows.Now.Date.AddDays(-400).AddHours(8).ToString()));
        Assert.Equal("3", dw.GetBeInHospitalDay(ry));
        Assert.Equal("3", Public_AM.GetBeInHospitalDay(ry));
    }
}
