/*
 * Tests ComResource image, file, plugin and table-structure loading and the HisDataBuffer caches.
 * Files are placed in the WEB_ROOT directory, which is served over HTTP on WEB_PORT, and rows go
 * into the HIS database. The constructor points DataManage.strWebServerIp at that port before
 * every test. The image, plugin and table tests check both the served copy and the copy kept under
 * the temp directory, by deleting one side and reading again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DBUtility;
using HisDataManage;
using Resource;
using Xunit;

// ComResource and HisDataBuffer on the web server stand-in (WEB_ROOT, WEB_PORT) and the HIS database.
public class ResourceTests
{
    /// <summary>
    /// Falls back to /tmp/his-web when WEB_ROOT is unset; the trailing slash lets served paths be
    /// appended directly.
    /// </summary>
    static readonly string Web = (Environment.GetEnvironmentVariable("WEB_ROOT") ?? "/tmp/his-web") + "/";
    static readonly string Tmp = Path.GetTempPath();

    public ResourceTests()
    {
        DataManage.strWebServerIp = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("WEB_PORT") ?? "8086") + "/";
    }

    static void Put(string path)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Writes a 3 by 2 PNG, creating its directory first; a width of 3 marks this image in the
        // assertions.
        new Bitmap(3, 2).Save(path, ImageFormat.Png);
    }

    [Fact]
    public void ImagesComeFromTheWebServerThenFromTheLocalCache()
    {
        string[] served = { "images/1/r5.png", "images/ButtonImage/r5b.png", "images/Own/r5c.png", "images/PatientImage/r5p.png" };
        // Each cached path matches the served path at the same index. The first three sit under
        // HISC in the temp directory, and the patient image sits directly under the temp
        // directory.
        string[] cached = { "HISC\\images\\1\\r5.png", "HISC\\images\\ButtonImage\\r5b.png", "HISC\\images\\Own\\r5c.png", "\\images\\PatientImage\\r5p.png" };
        for (int i = 0; i < served.Length; i++)
        {
            File.Delete(Tmp + cached[i]);
            Put(Web + served[i]);
        }
        ComResource.CurrentStyle = null;
        // The first pass loads the images from the web server and then deletes the served files,
        // so the second pass must get width 3 from the local copies alone.
        for (int pass = 0; pass < 2; pass++)
        {
            Assert.Equal(3, ComResource.GetImage("r5.png").Width);
            Assert.Equal(3, ComResource.GetButtonImage("r5b.png").Width);
            Assert.Equal(3, ComResource.GetImage("\\images\\Own\\", "r5c.png").Width);
            Assert.Equal(3, ComResource.GetPatientImage("r5p").Width);
            Array.ForEach(served, f => File.Delete(Web + f));
        }
        // With a 5-wide image served, bIsTest set and the TABLES cache removed, GetImage returns
        // the new width 5 rather than the cached width 3. The finally block resets the flag and
        // removes the file even if the assertion fails.
        new Bitmap(5, 4).Save(Web + served[0], ImageFormat.Png);
        if (Directory.Exists(Tmp + "HISC\\TABLES\\")) Directory.Delete(Tmp + "HISC\\TABLES\\", true);
        ComResource.bIsTest = true;
        try { Assert.Equal(5, ComResource.GetImage("r5.png").Width); }
        finally { ComResource.bIsTest = false; File.Delete(Web + served[0]); }
        // Names found neither on the server nor in the cache give null.
        Assert.Null(ComResource.GetImage("r5none.png"));
        Assert.Null(ComResource.GetPatientImage("r5none"));
        // A patient image that exists only in the local cache is still returned.
        Put(Tmp + "HISC\\images\\PatientImage\\r5q.png");
        Assert.Equal(3, ComResource.GetPatientImage("r5q").Width);
    }

    [Fact]
    public void FilesPagesAndHelpComeFromTheWebServer()
    {
        File.WriteAllText(Web + "r5.txt", "r5 page");
        string url = DataManage.strWebServerIp + "r5.txt", save = Tmp + "r5files/r5.txt";
        // GetFile with one argument returns a readable stream, or null for a missing URL. With a
        // save path it returns true and writes the file, creating the directory, or returns false
        // for a missing URL.
        using (var reader = new StreamReader(ComResource.GetFile(url)))
            Assert.Equal("r5 page", reader.ReadToEnd());
        Assert.Null(ComResource.GetFile(url + "x"));
        if (Directory.Exists(Tmp + "r5files")) Directory.Delete(Tmp + "r5files", true);
        Assert.True(ComResource.GetFile(url, save));
        Assert.Equal("r5 page", File.ReadAllText(save));
        Assert.False(ComResource.GetFile(url + "x", save + "x"));
        // GetFileFormLocalFirst leaves an existing local file as it is rather than downloading
        // over it, yet still reports true.
        File.WriteAllText(save, "kept");
        Assert.True(ComResource.GetFileFormLocalFirst(url, save));
        Assert.Equal("kept", File.ReadAllText(save));
        Assert.Equal("r5 page", ComResource.GetUrl(url));
        // The help URL is built from the current ProgramClass and the page name, here
        // Help/R5/r5help.html.
        Directory.CreateDirectory(Web + "Help/R5");
        File.WriteAllText(Web + "Help/R5/r5help.html", "help");
        HisLoginInfo.HisLoginInfo.ProgramClass = "R5";
        Assert.Equal("help", ComResource.GetUrl(ComResource.GetHelpUrl("r5help")));
    }

    [Fact]
    public void PluginDllIsDownloadedOnceThenLoadedFromTheSavedCopy()
    {
        // GetAssembly keeps its downloaded copy in TempDllPath, which the test clears first.
        string saved = ComResource.TempDllPath + "R5Plugin.dll";
        File.Delete(saved);
        Directory.CreateDirectory(Web + "qhdinf");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClassLibCommon.dll"), Web + "qhdinf/R5Plugin.dll", true);
        Assert.Equal("ClassLibCommon", ComResource.GetAssembly("R5Plugin.dll").GetName().Name);
        Assert.True(File.Exists(saved));
        // With the served copy deleted, the second load must come from the saved copy.
        File.Delete(Web + "qhdinf/R5Plugin.dll");
        Assert.Equal("ClassLibCommon", ComResource.GetAssembly("R5Plugin.dll").GetName().Name);
        // A DLL whose SHA-256 the settings do not hold is deleted, not loaded.
        File.Delete(ComResource.TempDllPath + "R5Other.dll");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HisLoginInfo.dll"), Web + "qhdinf/R5Other.dll", true);
        Assert.ThrowsAny<FileNotFoundException>(() => ComResource.GetAssembly("R5Other.dll"));
        Assert.False(File.Exists(ComResource.TempDllPath + "R5Other.dll"));
    }

    [Fact]
    public void TableStructuresAreCachedAsXml()
    {
        // Structures are cached per database name as XML files in TempPathTabelStructs.
        string cache = ComResource.TempPathTabelStructs + "HIS\\";
        File.Delete(cache + "V_IN_PAT_LIST.xml");
        File.Delete(cache + "R5_NONE.xml");
        // The first call builds V_IN_PAT_LIST.xml from the database, and the result holds columns
        // but no rows.
        var table = ComResource.GetTableFiledsStructs("HIS", "V_IN_PAT_LIST");
        Assert.True(table.Columns.Contains("VISIT_ID") && table.Rows.Count == 0);
        // A table the database does not know gives null, but once an XML file of that name exists
        // in the cache, its columns are returned, so the cache is read before the database.
        Assert.Null(ComResource.GetTableFiledsStructs("HIS", "R5_NONE"));
        File.Copy(cache + "V_IN_PAT_LIST.xml", cache + "R5_NONE.xml");
        Assert.True(ComResource.GetTableFiledsStructs("HIS", "R5_NONE").Columns.Contains("WARD_CODE"));
    }

    [Fact]
    public void HisDataBufferKeepsTheHospitalNameAndFindsInPatients()
    {
        DbHelperOra.ExecuteSql("insert into COM_SETTING values ('HOSPITAL_PRINT_NAME', :p0)", "R5 Hospital");
        // Setting the property to null makes the next read load it from COM_SETTING. After that
        // the value is kept, so the later update in the database is not seen.
        HisDataBuffer.HOSPITAL_PRINT_NAME = null;
        Assert.Equal("R5 Hospital", HisDataBuffer.HOSPITAL_PRINT_NAME);
        DbHelperOra.ExecuteSql("update COM_SETTING set SETTING_VALUE = 'changed' where SETTING_NAME = 'HOSPITAL_PRINT_NAME'");
        Assert.Equal("R5 Hospital", HisDataBuffer.HOSPITAL_PRINT_NAME);
        DbHelperOra.ExecuteSql("insert into PAT_INFO values ('R5P1', 'Zhang'), ('R5P2', 'Li'), ('R5P3', 'Wang');" +
            "insert into PAT_VISIT (VISIT_ID, PAT_ID, WARD_CODE, DISCHARGE_DATE) values" +
            " (501, 'R5P1', 'R5W', null), (502, 'R5P2', 'R5W', null), (503, 'R5P3', 'R5W', current_timestamp), (504, 'R5P3', 'R5X', null)");
        HisDataBuffer.GetInPatListByWardCode("R5W");
        // Only visits of ward R5W with no discharge date are listed, in order 501, 502.
        Assert.Equal(new long[] { 501, 502 }, HisDataBuffer.patList.Select(p => p.VISIT_ID));
        // Lookup by visit id returns the very object held in patList. Visit 504 is found in ward
        // R5X, outside the loaded list, and the discharged visit 503 gives null.
        Assert.Same(HisDataBuffer.patList[1], HisDataBuffer.GetInPatByVisitId(502));
        Assert.Equal("Wang", HisDataBuffer.GetInPatByVisitId(504).PAT_NAME);
        Assert.Null(HisDataBuffer.GetInPatByVisitId(503));
    }
}
