/*
 * Drives ProgramListForm without user input: Field reads private control fields by name through
 * reflection, and Click invokes the protected Control.OnClick. The tests check that clicking an
 * icon raises ChooseProgram with the form as sender and sets the static program and sub-program
 * classes. They also check that Init shows the settings, base-data and permission panels only for
 * the admin login or the ShowPermission flag, and that resizing centres panelAll or pins it at the
 * corner.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DataControl;
using Xunit;

public class ProgramListTests
{
    private static Control Field(ProgramListForm form, string name)
    {
        // GetField returns null for a misspelled name, and GetValue on that null then throws
        // NullReferenceException.
        return (Control)typeof(ProgramListForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    [Theory]
    [InlineData("pRegister", "HIS", "REGISTER")]
    [InlineData("permissionIN_DOC_STATION", "PERMISSION", "IN_DOC_STATION")]
    [InlineData("pEmr", "EMR", "EMR")]
    public void ClickOnAnIconChoosesItsProgram(string icon, string programClass, string subProgramClass)
    {
        using (var form = new ProgramListForm())
        {
            object sender = null;
            form.ChooseProgram += (s, e) => sender = s;
            Click(Field(form, icon));
            Assert.Same(form, sender);
            Assert.Equal(programClass, HisLoginInfo.HisLoginInfo.ProgramClass);
            Assert.Equal(subProgramClass, HisLoginInfo.HisLoginInfo.SubProgramClass);
        }
    }

    [Theory]
    [InlineData("admin", true)]
    [InlineData("NURSE", false)]
    public void InitShowsSettingsAndBaseDataToAdminOnlyAndPermissionAsTheHostSets(string login, bool shown)
    {
        HisLoginInfo.HisLoginInfo.LOGIN_NAME = login;
        using (var window = new Form())
        using (var form = new ProgramListForm())
        {
            // Visible reports true only when every parent is shown, so the form is placed in a
            // shown window before the panels are checked.
            window.Controls.Add(form);
            window.Show();
            form.ShowPermission = shown;
            form.Init();
            Assert.Equal(shown, Field(form, "pSYS_CONFIG").Visible);
            Assert.Equal(shown, Field(form, "pBASE_DATA").Visible);
            Assert.Equal(shown, Field(form, "panelPermission").Visible);
        }
    }

    [Fact]
    public void ResizingCentresThePanelOrPinsItWhenTooSmall()
    {
        using (var form = new ProgramListForm())
        {
            Control panel = Field(form, "panelAll");
            // The panel's width and height are rounded down to even numbers so that the spare
            // space halves exactly. For example, 400 spare pixels across give Left 200 and 200
            // spare pixels down give Top 100.
            form.Size = new System.Drawing.Size(panel.Width / 2 * 2 + 400, panel.Height / 2 * 2 + 200);
            Assert.Equal(200, panel.Left);
            Assert.Equal(100, panel.Top);
            // At 300 by 300 the form is smaller than the panel, so the panel is pinned at 0,0
            // rather than given a negative offset.
            form.Size = new System.Drawing.Size(300, 300);
            Assert.Equal(0, panel.Left);
            Assert.Equal(0, panel.Top);
        }
    }
}
