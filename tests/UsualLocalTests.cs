/*
 * Tests helpers of Usual and EmrEnrol that work mostly on local state: the registration code and
 * hospital-name checks, the FTP record files, local file operations, key-press filters, DataTable
 * helpers, pinyin initials, grid styles and ages. The registration test also inserts a row with
 * UsualRows.Insert. The FTP test needs a reachable server, and the age test reads the database
 * server time.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EmrEnrol;
using Usual;
using Usual.TheCtrl;
using Xunit;

public class UsualLocalTests
{
    [Fact]
    public void ClientRegistrationCheck()
    {
        SecurityValidate validate = new SecurityValidate();
        EnrolCode code = new EnrolCode();
        Assert.NotEqual("", code.Get_Id());
        // On this machine the legitimacy check fails, and GetPass gives fixed codes for fixed
        // inputs and "" for an empty one.
        Assert.False(validate.V_Legitimacy());
        Assert.Equal("21DR-TH38-NBDL-753G", code.GetPass("AC0F"));
        Assert.Equal("1234-5678-9924-58BZ", code.GetPass("ACDFHJMOQWUNSYBZ"));
        Assert.Equal("", code.GetPass(""));

        // EmrHName.dll in the startup folder is written as plain text here. V_HOPName gives 02
        // with no file and no SYSCODE row, 01 once SYSCODE 0090 holds a name and 03 when the file
        // holds a different name.
        string nameFile = Application.StartupPath + "\\EmrHName.dll";
        File.Delete(nameFile);
        Assert.Equal("02", validate.V_HOPName());
        UsualRows.Insert("SYSCODE(SYSTYPE,SYSDESC)", "0090", "第一人民医院");
        Assert.Equal("01", validate.V_HOPName());
        File.WriteAllText(nameFile, "第二人民医院");
        Assert.Equal("03", validate.V_HOPName());
        File.Delete(nameFile);
    }

    [Fact]
    public void RecordFilesOnTheFtpServer()
    {
        // The remote folder name carries the current ticks so that runs do not find files from
        // earlier runs.
        string local = Path.Combine(Path.GetTempPath(), "u3rec.txt"), back = local + ".back", dir = "./emr/u3" + DateTime.Now.Ticks + "/";
        File.WriteAllText(local, "病历");
        FileTrans.TestConnect();
        FileTrans.UpFile(local, dir);
        Assert.Contains("u3rec.txt", FileTrans.GetFilesList(dir));
        Assert.True(FileTrans.ExistFile(dir + "u3rec.txt"));
        Assert.False(FileTrans.ExistFile(dir + "other.txt"));
        File.WriteAllText(back, "old");
        // DownFile overwrites the existing local file "old" with the remote contents.
        FileTrans.DownFile(dir + "u3rec.txt", back);
        Assert.Equal("病历", File.ReadAllText(back));
        FileTrans.RenFile(dir + "u3rec.txt", dir + "u3new.txt");
        Assert.Equal(new[] { "u3new.txt" }, FileTrans.GetFilesList(dir));
        Assert.False(FileTrans.ExistFile(dir + "new.txt"));
        // Downloading a remote file that does not exist leaves the local file as it was.
        FileTrans.DownFile(dir + "new.txt", back);
        Assert.Equal("病历", File.ReadAllText(back));
        // RemoteCopy places a copy in the copy/ subfolder under the same file name.
        FileTrans.RemoteCopy(dir + "u3new.txt", dir + "copy/");
        Assert.Contains("u3new.txt", FileTrans.GetFilesList(dir + "copy"));
        FileTrans.DelFile(dir + "u3new.txt");
        Assert.False(FileTrans.ExistFile(dir + "u3new.txt"));
        // A remote folder such as ./other/ and a bare ./u3new.txt are refused with an Exception
        // carrying this message.
        Assert.Equal("请检查远程路径！", Assert.Throws<Exception>(() => FileTrans.UpFile(local, "./other/")).Message);
        Assert.Equal("请检查远程路径！", Assert.Throws<Exception>(() => FileTrans.DelFile("./u3new.txt")).Message);
    }

    [Fact]
    public void LocalFileOperations()
    {
        string dir = Path.Combine(Path.GetTempPath(), "u3files"), a = Path.Combine(dir, "a.xml"), b = Path.Combine(dir, "sub", "b.xml");
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        File.WriteAllText(a, "a"); File.WriteAllText(b, "b"); File.WriteAllText(Path.Combine(dir, "c.txt"), "c");
        ArrayList files = new ArrayList();
        // The listing recurses into subfolders and keeps only *.xml, so c.txt is left out and a
        // comes before sub/b.
        FileOper.GetFileList(dir, ref files, "*.xml");
        Assert.Equal(new[] { a, b }, files.ToArray());
        // FileCopy replaces the existing b.xml.
        FileOper.FileCopy(a, b);
        Assert.Equal("a", File.ReadAllText(b));
        FileOper.FileRename(b, b + ".x");
        Assert.False(FileOper.FileExist(b));
        Assert.True(FileOper.FileExist(b + ".x"));
        // The read-only attribute does not stop FileDelete from removing the file.
        File.SetAttributes(a, FileAttributes.ReadOnly);
        Assert.Equal(File.GetLastWriteTime(a), FileOper.GetLastModifyTime(a));
        FileOper.FileDelete(a);
        Assert.False(File.Exists(a));
    }

    /// <summary>
    /// Returns true when the filter marks the key as handled, which means the key is blocked.
    /// </summary>
    private static bool Refused(KeyPressEventHandler filter, char key)
    {
        KeyPressEventArgs e = new KeyPressEventArgs(key);
        filter(null, e);
        return e.Handled;
    }

    [Fact]
    public void KeyFiltersLetThroughTheirKeysOnly()
    {
        // Each pair shows one key a filter lets through and one it blocks, for example PermitFloat
        // takes '.' but blocks '/'.
        Assert.False(Refused(PermitKey.PermitPID, 'x')); Assert.True(Refused(PermitKey.PermitPID, 'X'));
        Assert.False(Refused(PermitKey.PermitPress, '/')); Assert.True(Refused(PermitKey.PermitPress, '.'));
        Assert.False(Refused(PermitKey.PermitFloat, '.')); Assert.True(Refused(PermitKey.PermitFloat, '/'));
        Assert.False(Refused(PermitKey.PermitDigitAndChar, 'Z')); Assert.True(Refused(PermitKey.PermitDigitAndChar, '\r'));
        Assert.False(Refused(PermitKey.PermitDigit, '7')); Assert.True(Refused(PermitKey.PermitDigit, 'a'));
        Assert.False(Refused(PermitKey.PermitChar, 'a')); Assert.True(Refused(PermitKey.PermitChar, '7'));
        // PermitDigit also blocks a CJK character.
        Assert.True(Refused(PermitKey.PermitDigit, '中'));
    }

    [Fact]
    public void DataTableNullsAndColumnNames()
    {
        DataTable dt = new DataTable("T");
        dt.Columns.Add("ID", typeof(string)); dt.Columns.Add("TIME", typeof(DateTime));
        dt.Rows.Add(DBNull.Value, DBNull.Value);
        // SetDBNull fills DBNull cells with "" in the string column and DateTime.MinValue in the
        // date column.
        DTableClass.SetDBNull(ref dt);
        Assert.Equal("", dt.Rows[0]["ID"]);
        Assert.Equal(DateTime.MinValue, dt.Rows[0]["TIME"]);
        // Each entry pairs a name and its caption with ';'. True renames from the first part to
        // the second, and false renames back.
        string[] names = { "ID;编号", "TIME;时间" };
        DTableClass.ChangeColNameForDataTable(ref dt, names, true);
        Assert.Equal("编号", dt.Columns[0].ColumnName);
        DTableClass.ChangeColNameForDataTable(ref dt, names, false);
        Assert.Equal("ID", dt.Columns[0].ColumnName);
        DataSet ds = new DataSet();
        ds.Tables.Add(dt);
        // The DataSet overloads find the same table by name "T" and by index 0 and rename it in
        // place.
        DTableClass.ChangeColNameForDataTable(ref ds, "T", names, true);
        Assert.Equal("时间", dt.Columns[1].ColumnName);
        DTableClass.ChangeColNameForDataTable(ref ds, 0, names, false);
        Assert.Equal("TIME", dt.Columns[1].ColumnName);
    }

    [Fact]
    public void PinyinInitialsAndZeroPadding()
    {
        // The pinyin assertion below expects the default encoding to be code page 936.
        Assert.Equal(936, System.Text.Encoding.Default.CodePage);
        // Full-width brackets become ASCII brackets and the Latin letters come out upper case.
        Assert.Equal("ZG(BJ)AB", Public_doctor.GetPYString("中国（北京）ab"));
        // Pads "42" with leading zeros to 5 characters.
        Assert.Equal("00042", Public_doctor.StrAddZero(5, "42"));
    }

    [Fact]
    public void GridStyleForItsTable()
    {
        DataTable dt = new DataTable("T");
        dt.Columns.Add("A"); dt.Columns.Add("B");
        DataGrid grid = new DataGrid { DataSource = dt };
        // Each style row gives column name, header, alignment, a flag, width, a second number and
        // colour. The row for X matches no table column and produces no column style, which leaves
        // two.
        object[][] styles = { new object[] { "A", "甲", HorizontalAlignment.Center, true, 80, 20, Color.Beige }, new object[] { "X", "无", HorizontalAlignment.Left, true, 60, 18, Color.White }, new object[] { "B", "乙", HorizontalAlignment.Left, true, 120, 20, Color.Beige } };
        TheDataGrid.SetDataGridStyle(ref grid, styles);
        DataGridTableStyle style = grid.TableStyles[0];
        Assert.Equal("T", style.MappingName);
        Assert.Equal(new[] { "甲", "乙" }, style.GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.HeaderText));
        Assert.Equal(new[] { 80, 120 }, style.GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.Width));
    }

    [Fact]
    public void AgesAndStringWidth()
    {
        // The unit follows the size of the gap: whole years, days or hours.
        Assert.Equal("10岁", UserInfo.GetAge("2000-01-01", "2010-01-01"));
        Assert.Equal("10天", UserInfo.GetAge("2010-01-01", "2010-01-11"));
        Assert.Equal("5时", UserInfo.GetAge("2010-01-01 08:00", "2010-01-01 13:00"));
        Assert.Equal("10分", UserInfo.GetAge("2010-01-01 08:00", "2010-01-01 08:00"));
        // The one-argument GetAge measures from the database server time, so the birth date is
        // derived from that time too; 400 days back gives 1岁1月5天.
        string birth = DateTime.Parse(DBUtility.DbHelperOra.GetServerTime()).AddDays(-400).ToString("yyyy-MM-dd HH:mm:ss");
        Assert.Equal("1岁1月5天", UserInfo.GetAge(birth));
        // Each CJK character counts as two: 2 + 2 × 2 = 6.
        Assert.Equal(6, UserInfo.GetStringLength("ab中文"));
    }
}
