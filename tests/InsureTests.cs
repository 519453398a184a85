/*
 * Runs the insurance host class through whole jobs against seeded database rows, a card file and a
 * ledger file, and checks the status string each call returns and the lines each call appends to
 * the ledger. The static constructor seeds the shared rows once for the run. The instance
 * constructor runs before every test: it points both environment variables at temp files, rewrites
 * the card and deletes the ledger. Host opens a session in the order InitObject, then InsureInit
 * with a login. Entries and Value then read back the ledger and database side effects. Within a
 * test the steps must stay in order, because each update removes exactly the refusal the previous
 * assert hit.
 */
using System;
using System.IO;
using DBUtility;
using Insure;
using InsureLib;
using Xunit;

// ZentaTia as the HIS insurance module drives it (InitObject, InsureInit(login), then the job), on the
// LhHisServerAPI stand-in: the card is the file LHHIS_CARD_FILE, the insurer's ledger LHHIS_LEDGER_FILE.
public class InsureTests
{
    /// <summary>
    /// Path of the card file; the instance constructor fills it with key=value lines, and the
    /// read-card test deletes it to model a session with no card.
    /// </summary>
    static readonly string Card = Path.Combine(Path.GetTempPath(), "insure-card.txt");
    static readonly string Ledger = Path.Combine(Path.GetTempPath(), "insure-ledger.txt");

    /// <summary>
    /// The rows are inserted once per test run, not once per test, so each test works on its own
    /// visit numbers and its own changes to them.
    /// </summary>
    static InsureTests()
    {
        // Unit 906 has code U906 and interface ZT. Code mapping exists only for department I6D1
        // (K01), staff I6S1 (Y01) and items I6X1/I6X2 (X01/X02), so I6D2 and I6S2 are unmapped.
        // Visits 96003 to 96007 carry unit 906 and insurance number I6INS1, while 96001 and 96002
        // carry neither. The fee rows of 96005 start with UPLOAD_FLAG '1'.
        DbHelperOra.ExecuteSql(
            "insert into INSURANCE_UNIT values (906, 'U906', '职工医保', 'ZT');" +
            "insert into DEPT_DICT values ('I6D1', '内科'), ('I6D2', '外科');" +
            "insert into STAFF_DICT values ('I6S1', '李医生'), ('I6S2', '王医生');" +
            "insert into INSURANCE_CODE_COMPARE values ('ZT', 'DEPT', 'I6D1', 'K01'), ('ZT', 'STAFF', 'I6S1', 'Y01'), ('ZT', 'ITEM', 'I6X1', 'X01'), ('ZT', 'ITEM', 'I6X2', 'X02');" +
            "insert into PAT_INFO (PAT_ID, PAT_NAME, ID_NO, DATE_OF_BIRTH) values ('I6P1', '张三', '110101198001010011', '1980-01-01'), ('I6P2', '李四', null, '1970-05-01');" +
            "insert into PAT_VISIT (VISIT_ID, VISIT_NO, PAT_ID, BED_LABEL, ADMISSION_DATE, DEPT_CODE, PAT_CONDITION_NAME, DOCTOR_IN_CHARGE, INSURANCE_UNIT_ID, INSURANCE_NO) values" +
            " (96001, 'I6V1', 'I6P1', '12', '2026-12-01 09:00', 'I6D1', '一般', 'I6S1', null, null), (96002, 'I6V2', 'I6P2', null, '2026-12-01', 'I6D1', '一般', null, null, null)," +
            " (96003, 'I6V3', 'I6P1', '12', '2026-12-01', 'I6D1', '一般', 'I6S1', 906, 'I6INS1'), (96005, 'I6V5', 'I6P1', '12', '2026-12-01', 'I6D1', '一般', 'I6S1', 906, 'I6INS1')," +
            " (96006, 'I6V6', 'I6P1', '12', '2026-12-01', 'I6D1', '一般', 'I6S1', 906, 'I6INS1'), (96007, 'I6V7', 'I6P1', '12', '2026-12-01', 'I6D1', '一般', 'I6S1', 906, 'I6INS1');" +
            "insert into PAT_DIAGNOSIS values (96001, 1, '门诊诊断', '肺炎', null, 'J18', '李医生'), (96001, 2, '入院诊断', '肺炎', null, 'J18', '李医生')," +
            " (96006, 1, '入院诊断', '肺炎', null, 'J18', '李医生'), (96006, 2, '出院诊断', '肺炎', null, 'J18', '李医生'), (96006, 3, '出院诊断', '高血压', null, 'I10', '李医生')," +
            " (96007, 1, '入院诊断', '肺炎', null, 'J18', '李医生');" +
            "insert into INP_FEE values (96031, 96003, '2026-12-02', 'I6X1', '青霉素', 2.5, 4, 'I6D1', 'I6S1', '0'), (96032, 96003, '2026-12-02', 'I6X2', '床位费', 30, 1, 'I6D1', 'I6S1', '0')," +
            " (96033, 96003, '2026-12-03', 'I6X1', '青霉素', 2.5, 2, 'I6D2', 'I6S2', '0'), (96051, 96005, '2026-12-02', 'I6X1', '青霉素', 2.5, 1, 'I6D1', 'I6S1', '1')," +
            " (96052, 96005, '2026-12-02', 'I6X2', '床位费', 30, 1, 'I6D1', 'I6S1', '1');");
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with a fresh card and no
    /// ledger file.
    /// </summary>
    public InsureTests()
    {
        Environment.SetEnvironmentVariable("LHHIS_CARD_FILE", Card);
        Environment.SetEnvironmentVariable("LHHIS_LEDGER_FILE", Ledger);
        // insure_no, getsure_unit_no and insure_name here are the values the assertions expect
        // back as I6INS1, U906 and 张三.
        File.WriteAllText(Card, "insure_no=I6INS1\ngetsure_unit_no=U906\ninsure_name=张三\nid_card_no=110101198001010011\ninsure_sex=男\nunit_no=DW01\n");
        File.Delete(Ledger);
    }

    /// <summary>
    /// Builds a host with an open session: InitObject with the seeded unit id 906, then InsureInit
    /// with the hospital and operator login whose STAFF_INSURE_NO C01 later shows up in fee and
    /// withdraw lines.
    /// </summary>
    static ZentaTia Host()
    {
        ZentaTia z = new ZentaTia();
        z.InitObject("906");
        z.InsureInit(new InsureLogin { HOSPITAL_INSURE_NO = "H01", STAFF_INSURE_NO = "C01", STAFF_INSURE_PWD = "pw" });
        return z;
    }

    /// <summary>
    /// A missing ledger reads as "", so an assertion of "" means nothing reached the insurer.
    /// </summary>
    static string Entries() { return File.Exists(Ledger) ? File.ReadAllText(Ledger) : ""; }

    /// <summary>
    /// Returns the first column of the first row as text; a query that returns no rows throws at
    /// Rows[0].
    /// </summary>
    static string Value(string sql) { return DbHelperOra.Query(sql).Tables[0].Rows[0][0].ToString(); }

    [Fact]
    public void SessionOpensAndCloses()
    {
        ZentaTia z = Host();
        // A second InsureInit with an empty argument still returns OK on an open session, and so
        // do opening by the unit code U906 and shutting down; an empty unit code fails with the
        // IInitHospObj message.
        Assert.Equal("OK", z.InsureInit(""));
        Assert.Equal("OK", z.InsureInitByInsuranceUnitCode("U906"));
        Assert.Equal("OK", z.InsureShutDown(""));
        Assert.Equal("IInitHospObj 失败", z.InsureInitByInsuranceUnitCode(""));
    }

    [Fact]
    public void ReadCardGivesTheCardsInsuranceAndNothingWithoutACard()
    {
        PATIENT_INSURE_INFO p = Host().InsureReadCard("906");
        // PAT_IMAGE carries the card's insure_name, and INSURANCE_INTERFACE_ID ZT comes from the
        // unit row, not from the card.
        Assert.Equal(new[] { "I6INS1", "U906", "ZT", "张三" }, new[] { p.INSURANCE_NO, p.INSURANCE_UNIT_CODE, p.INSURANCE_INTERFACE_ID, p.PAT_IMAGE });
        Assert.Equal("I6INS1", Host().Test());
        // Once the card file is gone, ReadCard gives a null insurance number and Test gives the
        // IReadCard failure text in place of the number.
        File.Delete(Card);
        Assert.Null(Host().InsureReadCard("906").INSURANCE_NO);
        Assert.Equal("IReadCard 失败", Host().Test());
    }

    [Fact]
    public void AdmissionRegisterRefusesWhatIsMissingThenRegisters()
    {
        ZentaTia z = Host();
        // The refusals come in a fixed order: unknown visit, then missing ID number, bed, doctor
        // in charge and outpatient diagnosis. Each update below clears exactly one of them so that
        // the next one shows.
        Assert.Equal("没有明细", z.InsureAdmissionRegister("I6NONE"));
        Assert.Equal("没有身份证号", z.InsureAdmissionRegister("I6V2"));
        DbHelperOra.ExecuteSql("update PAT_INFO set ID_NO = '110101197005010022' where PAT_ID = 'I6P2'");
        Assert.Equal("没有床位号", z.InsureAdmissionRegister("I6V2"));
        DbHelperOra.ExecuteSql("update PAT_VISIT set BED_LABEL = '7' where VISIT_ID = 96002");
        Assert.Equal("没有主治医生", z.InsureAdmissionRegister("I6V2"));
        DbHelperOra.ExecuteSql("update PAT_VISIT set DOCTOR_IN_CHARGE = 'I6S1' where VISIT_ID = 96002");
        Assert.Equal("没有门诊诊断", z.InsureAdmissionRegister("I6V2"));
        DbHelperOra.ExecuteSql("insert into PAT_DIAGNOSIS values (96002, 1, '门诊诊断', 'A1', null, 'J1', '李医生'), (96002, 2, '入院诊断', 'B1', null, 'J2', '李医生')," +
            " (96002, 3, '门诊中医诊断', 'A2', null, 'J3', '李医生'), (96002, 4, '入院诊断', 'B2', '待查', 'J4', '李医生'), (96002, 5, '出院诊断', 'C1', null, 'J5', '李医生')");
        // With every field present, a patient name that differs from the card is refused with the
        // card's name, and nothing is written to the ledger.
        Assert.Equal("名称不符 卡名为:张三", z.InsureAdmissionRegister("I6V2"));
        Assert.Equal("", Entries());
        DbHelperOra.ExecuteSql("update PAT_INFO set PAT_NAME = '张三' where PAT_ID = 'I6P2'");
        Assert.Equal("OK", z.InsureAdmissionRegister("I6V2"));
        // The checkin line takes A2 from item 3 (门诊中医诊断) rather than A1, and B2 from item 4 with
        // its description 待查 appended rather than B1, after the card's number, unit code and name
        // and the patient's ID number and bed.
        Assert.Equal("checkin\tI6V2\tI6INS1\tU906\t张三\t110101197005010022\t7\tA2\tB2待查\t李医生\n", Entries());
        // A successful registration writes the unit id, the card's insurance number and register
        // flag 1 back onto the visit.
        Assert.Equal("906 I6INS1 1", Value("select INSURANCE_UNIT_ID || ' ' || INSURANCE_NO || ' ' || INSURE_REGISTER_FLAG from PAT_VISIT where VISIT_ID = 96002"));
    }

    [Fact]
    public void CancelAdmissionRegisterReachesTheInsurer()
    {
        // Visit I6V1 has no unit or insurance number of its own, yet the cancel line still carries
        // the card's number, unit code and name.
        Assert.Equal("OK", Host().InsureAdmissionRegisterCancel("I6V1"));
        Assert.StartsWith("cancel\tI6V1\tI6INS1\tU906\t张三\t", Entries());
    }

    [Fact]
    public void UploadAllFeesSendsEveryRowOnlyWhenAllAreMapped()
    {
        ZentaTia z = Host();
        // Upload checks run in this order: no fee rows, an unmapped department (fee 96033 uses
        // I6D2), unmapped staff (I6S2), an unmapped item (reported as name followed by id), then a
        // visit without an insurance number.
        Assert.Equal("没有明细", z.InsureUploadAllFee("I6NONE"));
        Assert.Equal("科室没有对码", z.InsureUploadAllFee("I6V3"));
        DbHelperOra.ExecuteSql("update INP_FEE set DEPT_CODE = 'I6D1' where SERIAL_NO = 96033");
        Assert.Equal("人员没有对码", z.InsureUploadAllFee("I6V3"));
        DbHelperOra.ExecuteSql("update INP_FEE set DOCTOR_ID = 'I6S1', ITEM_ID = 'I6X9', ITEM_NAME = '针' where SERIAL_NO = 96033");
        Assert.Equal("药品没有对码针I6X9", z.InsureUploadAllFee("I6V3"));
        DbHelperOra.ExecuteSql("update INP_FEE set ITEM_ID = 'I6X1' where SERIAL_NO = 96033; update PAT_VISIT set INSURANCE_NO = null where VISIT_ID = 96003");
        Assert.Equal("没有insure_no", z.InsureUploadAllFee("I6V3"));
        // None of the refusals sent any line or set any UPLOAD_FLAG, so the visit's fees are sent
        // all together or not at all.
        Assert.Equal("", Entries());
        Assert.Equal("0", Value("select count(*) from INP_FEE where VISIT_ID = 96003 and UPLOAD_FLAG = '1'"));
        DbHelperOra.ExecuteSql("update PAT_VISIT set INSURANCE_NO = 'I6INS1' where VISIT_ID = 96003");
        Assert.Equal("OK", z.InsureUploadAllFee("I6V3"));
        // Each fee row becomes one line: charge date, mapped item code, price to four decimals,
        // amount to two, mapped department and staff, and OPERATOR_NO joined to the login's C01.
        // For example 2.5 and 4 become 2.5000 and 4.00.
        Assert.Equal("fee\tI6V3\tI6INS1\t2026-12-02 00:00:00\tX01\t2.5000\t4.00\tK01\tY01\tOPERATOR_NOC01\n" +
            "fee\tI6V3\tI6INS1\t2026-12-02 00:00:00\tX02\t30.0000\t1.00\tK01\tY01\tOPERATOR_NOC01\n" +
            "fee\tI6V3\tI6INS1\t2026-12-03 00:00:00\tX01\t2.5000\t2.00\tK01\tY01\tOPERATOR_NOC01\n", Entries());
        Assert.Equal("3", Value("select count(*) from INP_FEE where VISIT_ID = 96003 and UPLOAD_FLAG = '1'"));
        // After a successful upload every row has flag '1', so a second upload finds no rows to
        // send.
        Assert.Equal("没有明细", z.InsureUploadAllFee("I6V3"));
    }

    [Fact]
    public void DeleteFeesWithdrawsThemAndClearsTheFlags()
    {
        ZentaTia z = Host();
        // An empty visit number is refused before anything is sent.
        Assert.Equal("没有 住院号", z.InsureDeleteFee("", ""));
        Assert.Equal("OK", z.InsureDeleteFee("I6V5", ""));
        // Withdrawal sends a single line with the visit, the unit code and the operator, and
        // clears UPLOAD_FLAG on all of the visit's fees.
        Assert.Equal("withdraw\tI6V5\tU906\tOPERATOR_NOC01\n", Entries());
        Assert.Equal("0", Value("select count(*) from INP_FEE where VISIT_ID = 96005 and UPLOAD_FLAG = '1'"));
    }

    [Fact]
    public void DischargeRegisterSendsEveryDischargeDiagnosis()
    {
        ZentaTia z = Host();
        Assert.Equal("OK", z.InsureDischargeRegister("I6V6", "1"));
        // The discharge line carries a yyyy-MM-dd date, the diagnosing doctor and every 出院诊断 code
        // with ":1", here J18 and I10, while the 入院诊断 row is left out. The visit gets
        // INSURE_DISCHARGE_FLAG 1.
        Assert.Matches("^discharge\tI6V6\t\\d{4}-\\d\\d-\\d\\d\t李医生\tJ18:1\tI10:1\n$", Entries());
        Assert.Equal("1", Value("select INSURE_DISCHARGE_FLAG from PAT_VISIT where VISIT_ID = 96006"));
        // An unknown visit and a visit with only an admission diagnosis both give 没诊断; a discharge
        // diagnosis without a doctor gives its own refusal.
        Assert.Equal("没诊断", z.InsureDischargeRegister("I6NONE", "1"));
        Assert.Equal("没诊断", z.InsureDischargeRegister("I6V7", "1"));
        DbHelperOra.ExecuteSql("insert into PAT_DIAGNOSIS values (96007, 2, '出院诊断', '肺炎', null, null, null)");
        Assert.Equal("没有诊断医生名称", z.InsureDischargeRegister("I6V7", "1"));
        DbHelperOra.ExecuteSql("update PAT_DIAGNOSIS set DIAGNOSIS_DOCTOR = '李医生' where VISIT_ID = 96007");
        // With the doctor filled in, the insurer's discharge call fails for I6V7, and the
        // discharge flag stays unset.
        Assert.Equal("IHisCheckIn 医保的出院 失败", z.InsureDischargeRegister("I6V7", "1"));
        Assert.Equal("", Value("select coalesce(INSURE_DISCHARGE_FLAG, '') from PAT_VISIT where VISIT_ID = 96007"));
    }

    [Fact]
    public void PrintAndTheVisitsUnitCode()
    {
        ZentaTia z = Host();
        // The static staff name becomes the last field of the print line.
        HisLoginInfo.HisLoginInfo.STAFF_NAME = "收费员";
        Assert.Equal("OK", z.insurePrint(1, new RepInfo(), new CheckInfo { jb_zje = 12.5 }));
        // The print line holds the mode 1, two empty fields from the blank RepInfo, the total 12.5
        // formatted as 12.50, and the staff name.
        Assert.Equal("print\t1\t\t\t12.50\t收费员\n", Entries());
        Assert.Equal("U906", z.GET_INSURANCE_UNIT_CODE_BY_VISIT_NO("I6V3"));
        // A visit number that matches no visit gives null, not an empty string.
        Assert.Null(z.GET_INSURANCE_UNIT_CODE_BY_VISIT_NO("I6NONE"));
    }
}
