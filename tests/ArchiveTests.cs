/*
 * xUnit tests for the archive, notice and review methods of Public_AM and Public_DW, run against
 * rows that ArchiveRows inserts once for the test class. Each test calls the methods under test,
 * then reads the tables back through DbHelperOra to check the stored columns, or compares sorted
 * pipe-joined cells. The tests mostly work on different seed patients, and ArchiveNotices relies
 * on CASEHISTORY_EXAMINE_INFORM ids starting from one.
 */
using System;
using System.Data;
using System.Linq;
using DBUtility;
using Usual;
using Xunit;

/// <summary>
/// Rows of the archive tests: department A4de (A4内科, grade 1, so A4 is left out of the lists), doctors
/// A4d1, A4d2; patients A4000001..10 (admission ZA400001..10) of A4d1 in A4de, each with an archive row
/// (state from ar) and a file state (from st); only A4000007 left hospital in March (31st, 18:00); A4000001
/// and A4000008 have no birth time.
/// </summary>
public class ArchiveRows
{
    /// <summary>
    /// The ward A4 at grade 2 and the department A4de at grade 1 give the list tests a row to keep
    /// and a row to leave out when filtering by grade.
    /// </summary>
    public ArchiveRows()
    {
        // Character i-1 of ar becomes patient i's AR_STATE as a one-character string. Digit i-1 of
        // st, turned into an int by subtracting '0', becomes its S_STATE. For example, i = 2 takes
        // '0' from ar and 3 from st.
        const string ar = "0055520142", st = "0377740224";
        UsualRows.Insert("DEPARTMENT(ID,NAME,GRADE)", "A4", "A4病区", "2");
        UsualRows.Insert("DEPARTMENT(ID,NAME,GRADE)", "A4de", "A4内科", "1");
        // With on conflict do nothing, a row already stored under id 00 is kept and this insert
        // does not fail.
        DbHelperOra.ExecuteSql("insert into DEPARTMENT(ID,NAME,GRADE) values (:p0,:p1,:p2) on conflict do nothing", "00", "医生", "2");
        UsualRows.Insert("EMPLOYEE(ID,EM_NAME,EM_TYPE)", "A4d1", "A4张医生", "1");
        UsualRows.Insert("EMPLOYEE(ID,EM_NAME,EM_TYPE)", "A4d2", "A4李主任", "1");
        for (int i = 1; i <= 10; i++)
        {
            // D6 and D5 pad the number with zeros to six and five digits. For example, i = 7 gives
            // c = A4000007 and z = ZA400007, and i = 10 gives A4000010 and ZA400010.
            string c = "A4" + i.ToString("D6"), z = "ZA4" + i.ToString("D5");
            // The (object) cast gives the conditional a common type, so null and a DateTime can
            // share it. This leaves the birth time null only for patients 1 and 8.
            UsualRows.Insert("PATIENTS(PA_ID,PA_BINGAN_CODE,PA_BEINHOSPITAL_CODE,PA_NAME,PA_SEX,PA_PRITHTIME,PA_RYKB,PA_RY_TIME,PA_DIAGNOSE_DR,PA_DOCTOR,PA_DIAGNOSE_NURSE,PA_DIAGNOSE)",
                "A4p" + i, c, z, "A4病人" + i, "男", i == 1 || i == 8 ? null : (object)new DateTime(1980, 1, 1), "A4de", new DateTime(2024, 3, 10, 8, 0, 0), "A4d1", "A4d3", "A4n1", "肺炎");
            // Only patient 7 gets the evening leave time at the end of March; every other patient
            // gets the next day. The date-range list tests rely on this difference.
            UsualRows.Insert("ARCHIVES(AR_ID,AR_COD,AR_BEINHOSPITAL_COD,AR_STATE,AR_UNTREAD_NUM,AR_LE_DE,AR_LE_TIME,AR_PUTIN_PE,AR_PUTIN_TIME)",
                "A4a" + i, c, z, ar[i - 1].ToString(), 1, "A4de", i == 7 ? new DateTime(2024, 3, 31, 18, 0, 0) : new DateTime(2024, 4, 1), "A4d1", new DateTime(2024, 4, 2));
            // S_PATIENT_ID joins the patient code and the admission number with an underscore, for
            // example A4000004_ZA400004. The tests read MR_FILE_STATE by this key.
            UsualRows.Insert("MR_FILE_STATE(S_PATIENT_ID,S_STATE,S_LASTLY_USER_ID,S_LASTLY_TIME)", c + "_" + z, st[i - 1] - '0', "A4d1", new DateTime(2024, 3, 20, 10, 0, 0));
        }
    }
}

public class ArchiveTests : IClassFixture<ArchiveRows>
{
    /// <summary>
    /// The tests call instance methods through this subclass and call the static ones on Public_AM
    /// directly.
    /// </summary>
    private class AM : Public_AM { }
    private readonly AM am = new AM();
    private readonly Public_DW dw = new Public_DW();

    /// <summary>
    /// Takes the first row whose key column equals value. It throws if no row matches, so it also
    /// serves as an existence check.
    /// </summary>
    private static DataRow Row(string table, string key, string value)
    {
        return DbHelperOra.Query("select * from " + table + " where " + key + "=:p0", value).Tables[0].Rows[0];
    }

    private static string[] Cells(DataTable t, int n)
    {
        // Joins the first n cells of each row with '|' and sorts the strings, so the comparisons
        // do not depend on row order. For example, n = 4 over a notice row gives
        // 0000000001|病程记录|补写首程|A4张医生.
        return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Take(n))).OrderBy(r => r).ToArray();
    }

    private static string Ids(DataSet ds)
    {
        // Wrapping the ids in '|' on both sides lets Contains("|A4|") match only the whole id A4,
        // not A4de.
        return "|" + string.Join("|", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["ID"])) + "|";
    }

    [Fact]
    public void ArchiveNotices()
    {
        // Before any notice exists, GetMaxId is expected to return 0000000001. The two notices
        // added next are then expected to take 0000000001 and 0000000002.
        Assert.Equal("0000000001", Public_AM.GetMaxId("CEI_ID", "CASEHISTORY_EXAMINE_INFORM", "D10"));
        Assert.True(am.addNotifyIngo("A4000001", "病程记录", "补写首程", "A4d1"));
        Assert.True(dw.addNotifyIngo("A4000001", "出院记录", "补签名", "A4d2"));
        Assert.Equal("ZA400001", Row("CASEHISTORY_EXAMINE_INFORM", "CEI_ID", "0000000002")["CEI_ZY_COD"]);
        // Staff names appear in place of ids, so getAllInformContent is expected to resolve A4d1
        // and A4d2 through EMPLOYEE.
        Assert.Equal(new[] { "0000000001|病程记录|补写首程|A4张医生", "0000000002|出院记录|补签名|A4李主任" }, Cells(dw.getAllInformContent("A4000001"), 4));
        // Setting CEI_STATE to '1' on the first notice is expected to drop it from
        // getAllInformContent.
        DbHelperOra.ExecuteSql("update CASEHISTORY_EXAMINE_INFORM set CEI_STATE='1' where CEI_ID=:p0", "0000000001");
        Assert.Equal(new[] { "0000000002|出院记录|补签名|A4李主任" }, Cells(dw.getAllInformContent("A4000001"), 4));
        Assert.Empty(dw.getAllInformContent("A4000002").Rows);
    }

    [Fact]
    public void Review()
    {
        // The index into texts is the S_STATE value written, so the loop checks that each state
        // from 0 to 8 maps to its text. For example, S_STATE 5 must read as 退回.
        string[] texts = { "书写", "修改", "归档", "提交", "通过审核", "退回", "招回", "正在审阅", "未处理" };
        for (int s = 0; s < texts.Length; s++)
        {
            DbHelperOra.ExecuteSql("update MR_FILE_STATE set S_STATE=:p0 where S_PATIENT_ID=:p1", s, "A4000002_ZA400002");
            Assert.Equal(texts[s], Public_AM.GetCaseHistoryState("A4000002"));
        }
        // A patient code with no rows at all is expected to read as 未处理, the same text as state 8.
        Assert.Equal("未处理", Public_AM.GetCaseHistoryState("A4000099"));
        // The loop leaves S_STATE at 8. validateState is expected to be false until updataInfo
        // sets AR_STATE to 5; after that it turns true and the file state reads 正在审阅.
        Assert.False(am.validateState("A4000002"));
        Assert.True(am.updataInfo("A4000002"));
        Assert.Equal("5", Row("ARCHIVES", "AR_ID", "A4a2")["AR_STATE"]);
        Assert.True(am.validateState("A4000002"));
        Assert.Equal("正在审阅", Public_AM.GetCaseHistoryState("A4000002"));
        Assert.False(am.updataInfo("A4000099"));
    }

    [Fact]
    public void Questions()
    {
        // am's four-argument overload and dw's five-argument overload both add question rows. The
        // last argument, 01, is later matched by GetUntreadInfo.
        Assert.True(am.addCheckAndApproveNo_Info("A4000003", "审核意见", "首页缺项", "A4d1"));
        Assert.True(dw.addCheckAndApproveNo_Info("A4000003", "病历讨论", "请会诊", "A4d2", "01"));
        Assert.True(dw.addCheckAndApproveNo_Info("A4000003", "科室要求", "补化验", "A4d2", "01"));
        DataTable all = am.GetQuestionInfo("A4000003");
        // Skip(1) drops the id column and compares the next four cells. Both sides are sorted
        // because the row order is not fixed.
        Assert.Equal(new[] { "A4000003_ZA400003|审核意见|首页缺项|A4张医生", "A4000003_ZA400003|病历讨论|请会诊|A4李主任", "A4000003_ZA400003|科室要求|补化验|A4李主任" }.OrderBy(r => r),
            all.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Skip(1).Take(4))).OrderBy(r => r));
        Assert.Empty(am.GetQuestionInfo("A4000001").Rows);
        // DataTable.Select filters the returned table on its 标题 column to pick out the id of each
        // dw question.
        string id1 = all.Select("标题='病历讨论'")[0][0].ToString(), id2 = all.Select("标题='科室要求'")[0][0].ToString();
        // Only the two dw questions carry 01, so GetUntreadInfo with 01 is expected to return just
        // those two, and with 02 none.
        Assert.Equal(new[] { id1 + "|病历讨论|请会诊|A4李主任", id2 + "|科室要求|补化验|A4李主任" }.OrderBy(r => r), Cells(dw.GetUntreadInfo("A4000003", "01"), 4));
        Assert.Empty(dw.GetUntreadInfo("A4000003", "02").Rows);
        // Marking the second question handled is expected to move it from GetSectionOfficeInfo to
        // the already_disposal list. Single() asserts that each list then has exactly one row.
        DbHelperOra.ExecuteSql("update CASEHISTORY_QUESTION set CQ_STATE='1' where CQ_ID=:p0", id2);
        Assert.Equal("请会诊", dw.GetSectionOfficeInfo("A4000003").Tables[0].Rows.Cast<DataRow>().Single()["CQ_CONTENT"]);
        Assert.Equal(id2, dw.GetSectionOfficeInfo_already_disposal("A4000003").Tables[0].Rows.Cast<DataRow>().Single()["CQ_ID"]);
        Assert.Equal("科室要求", dw.GetSectionOfficeInfo_particularInfo(id2).Tables[0].Rows[0]["CQ_TITLE"]);
        // After Del_SectionOfficeInfo, both the detail lookup and the handled list are expected to
        // be empty.
        dw.Del_SectionOfficeInfo(id2);
        Assert.Empty(dw.GetSectionOfficeInfo_particularInfo(id2).Tables[0].Rows);
        Assert.Empty(dw.GetSectionOfficeInfo_already_disposal("A4000003").Tables[0].Rows);
    }

    [Fact]
    public void ApproveOrReturn()
    {
        // The AA call with 75 is expected to return the record: AR_STATE 3, AR_UNTREAD_NUM raised
        // from 1 to 2, and S_STATE 5. The previous user and time are expected to move into the
        // S_LASTTIME columns.
        Assert.True(am.QuestionSave("AA", "75", "A4d2", "A4000004"));
        DataRow a = Row("ARCHIVES", "AR_ID", "A4a4"), s = Row("MR_FILE_STATE", "S_PATIENT_ID", "A4000004_ZA400004");
        Assert.Equal(new object[] { "3", "0", "75", 2 }, new[] { a["AR_STATE"], a["AR_AUDITING_SATE"], a["AR_POINT"], a["AR_UNTREAD_NUM"] });
        Assert.Equal(new object[] { 5, "A4d1", new DateTime(2024, 3, 20, 10, 0, 0), "A4d2" }, new[] { s["S_STATE"], s["S_LASTTIME_USERID"], s["S_LASTTIME_TIME"], s["S_LASTLY_USER_ID"] });
        Assert.Equal("退回", Public_AM.GetCaseHistoryState("A4000004"));

        // The BB call with 95 is expected to pass the record: AR_STATE 2, A4d2 as auditor,
        // AR_UNTREAD_NUM left at 1, and S_STATE 4.
        Assert.True(am.QuestionSave("BB", "95", "A4d2", "A4000005"));
        a = Row("ARCHIVES", "AR_ID", "A4a5");
        Assert.Equal(new object[] { "2", "1", "95", "A4d2", 1 }, new[] { a["AR_STATE"], a["AR_AUDITING_SATE"], a["AR_POINT"], a["AR_AUDITING"], a["AR_UNTREAD_NUM"] });
        s = Row("MR_FILE_STATE", "S_PATIENT_ID", "A4000005_ZA400005");
        Assert.Equal(new object[] { 4, "A4d2" }, new[] { s["S_STATE"], s["S_LASTLY_USER_ID"] });
        // An unknown patient makes QuestionSave return false.
        Assert.False(am.QuestionSave("BB", "95", "A4d2", "A4000099"));
    }

    [Fact]
    public void Archive()
    {
        // getZYCS is expected to read 0 before archiving and 1 after it.
        Assert.Equal("0", am.getZYCS("A4000006"));
        // Archiving is expected to set AR_STATE to 4 and copy the admission fields from PATIENTS
        // into ARCHIVES. For example, PA_RY_TIME goes into AR_RY_TIME and PA_DOCTOR A4d3 into
        // AR_DOCTOR.
        Assert.True(am.SavePigeonholeInfo("A4000006", "A4d2"));
        DataRow a = Row("ARCHIVES", "AR_ID", "A4a6");
        Assert.Equal(new object[] { "4", "A4d2", "A4d1", "A4de", new DateTime(2024, 3, 10, 8, 0, 0), "肺炎", "A4d3", "A4n1" },
            new[] { a["AR_STATE"], a["AR_PI_SIGNFOR_PE"], a["AR_DIAGNOSE_DR"], a["AR_DIAGNOSE_DE"], a["AR_RY_TIME"], a["AR_DIAGNOSE"], a["AR_DOCTOR"], a["AR_DIAGNOSE_NURSE"] });
        Assert.Equal("A4d2", Row("MR_FILE_STATE", "S_PATIENT_ID", "A4000006_ZA400006")["S_LASTLY_USER_ID"]);
        Assert.Equal("归档", Public_AM.GetCaseHistoryState("A4000006"));
        Assert.Equal("1", am.getZYCS("A4000006"));
        Assert.False(am.SavePigeonholeInfo("A4000099", "A4d2"));
    }

    [Fact]
    public void ArchiveRoomLists()
    {
        // GetCaseHistoryInfo is expected to show names rather than ids, with the patient code and
        // admission number joined as in S_PATIENT_ID.
        Assert.Contains("A4000010_ZA400010|A4病人10|A4内科|A4张医生|A4张医生", Cells(am.GetCaseHistoryInfo(), 5));
        // Only patient 7 left within the March range, so it appears alone. Ending the range on the
        // 30th drops it, which shows that the leave time decides the match.
        Assert.Equal(new[] { "A4内科|A4000007|ZA400007|A4病人7|男|0" }, Cells(am.getTable(am.GetNotPigeonholeInfo("2024-03-01", "2024-03-31", "A4内科", "")), 6));
        Assert.Empty(am.GetNotPigeonholeInfo("2024-03-01", "2024-03-30", "A4内科", "").Tables[0].Rows);
        // GetRetakeCaseHistory is expected to return only patient 8 for A4内科.
        Assert.Equal(new[] { "A4内科|A4000008|ZA400008|A4病人8|男|0" }, Cells(am.getTable(am.GetRetakeCaseHistory("A4内科")), 6));
        DataTable t = am.GetPigeonholeCaseHistoryTable(am.GetPigeonholeCaseHistoryInfo("A4内科", "A4000009", "A4病人9", "男"));
        Assert.Equal(new[] { "A4内科|A4000009|ZA400009|A4病人9|男|1" }, Cells(t, 6));
        Assert.Equal("A4张医生", t.Rows[0]["提交人"]);
        // A sex filter of 女 is expected to exclude patient 9, since every seed patient is 男. An
        // empty department filter is passed as "".
        Assert.Empty(am.GetPigeonholeCaseHistoryInfo("", "A4000009", "", "女").Tables[0].Rows);
        Assert.Equal(new[] { "A4内科|A4000007|ZA400007|A4病人7|男|0" }, Cells(am.GetNonceCaseHistoryTable(am.Get_NonceCaseHistory("2024-03-01", "2024-03-10", "A4内科", "A4000007")), 6));
        Assert.Empty(am.Get_NonceCaseHistory("2024-03-11", "2024-03-31", "", "A4000007").Tables[0].Rows);
        // The same three checks run on both classes' patient lists. A stored birth time shows the
        // age from GetaAge, a null birth time shows 未登记, and patient 9 must be absent.
        foreach (string[] rows in new[] { Cells(am.GetTableInfo(am.GetDemand_PaInfo("A4内科")), 5), Cells(dw.GetTableInfo(dw.GetDemand_PaInfo("A4内科", "A4d1")), 5) })
        {
            Assert.Contains("A4000007|A4病人7|男|" + Public_AM.GetaAge("1980-01-01") + "|A4张医生", rows);
            Assert.Contains("A4000001|A4病人1|男|未登记|A4张医生", rows);
            Assert.DoesNotContain(rows, r => r.StartsWith("A4000009"));
        }
        // Every seed patient has A4d1 as diagnosing doctor, so filtering by A4d2 is expected to
        // give no rows.
        Assert.Empty(dw.GetDemand_PaInfo("", "A4d2").Tables[0].Rows);
        // Both grades are checked on both classes: A4de must appear and the ward A4 must not.
        foreach (DataSet ds in new[] { Public_AM.getAllDeInfo("1"), dw.getAllDeInfo("1"), Public_AM.getAllDeInfo("2"), dw.getAllDeInfo("2") })
        {
            Assert.Contains("|A4de|", Ids(ds));
            Assert.DoesNotContain("|A4|", Ids(ds));
        }
        // Department 00 is expected only in Public_AM's grade 1 list, and in neither class's grade
        // 2 list.
        Assert.Contains("|00|", Ids(Public_AM.getAllDeInfo("1")));
        Assert.DoesNotContain("|00|", Ids(Public_AM.getAllDeInfo("2")));
        Assert.DoesNotContain("|00|", Ids(dw.getAllDeInfo("2")));
    }
}
