/*
 * Shows a set of program icons and reports which one the user picked. Each icon's Click handler
 * writes a class and sub-class pair into the static HisLoginInfo.ProgramClass and SubProgramClass
 * fields, then calls Ok, which raises ChooseProgram. The event args carry no selection, so
 * subscribers read the two static fields, and every handler writes them before calling Ok. Icon
 * visibility is settled in two steps: the constructor applies bIsEmrUse, and Init applies
 * ShowPermission and the login name. Resize keeps the outer panel centred.
 */
using System;
using System.Windows.Forms;

namespace DataControl
{
    /// <summary>
    /// 程序列表
    /// 因为有EMR系统和HIS系统的区分，要求EMR组件不应仅仅显示EMR模块，所以显示由程序中分配
    /// </summary>
    public partial class ProgramListForm : System.Windows.Forms.UserControl
    {
        #region 变量
        /// <summary>
        /// Gates the EMR entries. The constructor copies it onto pEmr, lEmr, pPermissionEmr and
        /// label2, and Init shows the EMR panel only when it is true and the user is ADMIN. It is
        /// assigned only here.
        /// </summary>
        private bool bIsEmrUse = true;
        /// <summary>
        /// Backing field for ShowPermission. The designer leaves panelPermission visible, but
        /// because this starts false, Init hides that panel unless the host has set ShowPermission
        /// to true first.
        /// </summary>
        private bool showPermission = false;
        #endregion

        public bool ShowPermission
        {
            // The chained assignment stores the value and applies it to the panel at once, so a
            // value set after Init also takes effect; Init reapplies the stored value.
            set { this.panelPermission.Visible = this.showPermission = value; }
            get { return this.showPermission; }
        }
        

        /// <summary>
        /// Outer container for every icon panel. It is hidden in the designer, shown by the
        /// constructor, and moved on each Resize.
        /// </summary>
        private System.Windows.Forms.Panel panelAll;

        #region 方法事件
        /// <summary>
        /// 选择程序时
        /// </summary>
        public delegate void ChooseProgramEventHandler(object sender, ClassLibCommon.MessageEventArgs e);
        /// <summary>
        /// Raised only by Ok, after a click has stored the chosen program in HisLoginInfo.
        /// </summary>
        public event ChooseProgramEventHandler ChooseProgram;

        /// <summary>
        /// 取消选择程序时
        /// </summary>
        public delegate void CancelChooseProgramEventHandler(object sender, ClassLibCommon.MessageEventArgs e);
        /// <summary>
        /// Raised only by Cancel, after both HisLoginInfo program fields have been cleared.
        /// </summary>
        public event CancelChooseProgramEventHandler CancelChooseProgram;
        #endregion

        #region 界面UI
        private System.Windows.Forms.PictureBox pEmr;
        private System.Windows.Forms.Label lEmr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pPermission;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pPermissionEmr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pRegister;
        private System.Windows.Forms.Label labelFinance;
        private System.Windows.Forms.PictureBox pFinance;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelEmr;
        private System.Windows.Forms.Panel panelPermission;
        private System.Windows.Forms.Panel panelRegister;
        private System.Windows.Forms.Panel panelFinance;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxDrugHouse;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBoxStoreRoom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private PictureBox permissionDrugRoom;
        private PictureBox permissionStoreRoom;
        private Label label13;
        private Label label12;
        private PictureBox pIN_DOC_STATION;
        private Label label14;
        private PictureBox permissionIN_DOC_STATION;
        private Label label15;
        private PictureBox pNURSE_STATION;
        private Label labelNURSE_STATION;
        private PictureBox premissionNURSE_STATION;
        private Label lpermissionNURSE_STATION;
        private PictureBox pOutPatDoc;
        private Label label16;
        private PictureBox pSYS_CONFIG;
        private Label lSYS_CONFIG;
        private PictureBox pBASE_DATA;
        private Label lBASE_DATA;
        private PictureBox permissionOUT_DOC_STATION;
        private Label label18;
        private PictureBox pPERMISSION_REGISTER;
        private Label lPERMISSION_REGISTER;
        private PictureBox pIN_PAT_DEPT;
        private Label lIN_PAT_DEPT;
        private PictureBox permissionIN_PAT_DEPT;
        private Label lpermissionIN_PAT_DEPT;
        private PictureBox pPERMISSION_CHARGE;
        private Label lPERMISSION_CHARGE;
        private PictureBox pSYS_CONFIG2;
        private Label lSYS_CONFIG2;
        private PictureBox pBASE_DATA2;
        private Label lBASE_DATA2;
        private PictureBox premissionFINANCE;
        private Label label19;
        private PictureBox premissionSEARCH;
        private Label label20;
        private PictureBox pINSURE;
        private Label lINSURE;
        private PictureBox permissionPERFORM_DEPT;
        private Label label17;
        private PictureBox pPermissionErp;
        private Label label21;
        private PictureBox pMATERIAL;
        private Label label24;
        private PictureBox pEQUIPMENT;
        private Label label23;
        private PictureBox pASSETS;
        private Label label22;
        private PictureBox premissionOPERATION;
        private Label lpremissionOPERATION;
        private PictureBox pPASS;
        private Label lPASS;
        #endregion


        #region 公开方法
        /// <summary>
        /// 启动界面
        /// </summary>
        public ProgramListForm()
        {
            // This must run first, because every statement below dereferences controls created by
            // the designer.
            InitializeComponent();

            //显示EMR系统
            this.panelAll.Visible = this.panelEmr.Visible = true;
            this.pEmr.Visible = this.lEmr.Visible = this.pEmr.Enabled = false;

            // The line above hid the EMR icon; this chain then sets pEmr's Visible and Enabled and
            // the visibility of lEmr, pPermissionEmr and label2 from bIsEmrUse. When the field is
            // true all five properties are on, and when it is false all five are off.
            this.pEmr.Visible = this.pEmr.Enabled = this.lEmr.Visible = this.pPermissionEmr.Visible = this.label2.Visible = this.bIsEmrUse;
        }

        /// <summary>
        /// 启动界面
        /// </summary>
        public void Init()
        {
            // The permission panel follows ShowPermission, as the host set it; only the items
            // below depend on the login name.
            this.panelPermission.Visible = this.showPermission;
            //显示EMR系统
            if (HisLoginInfo.HisLoginInfo.LOGIN_NAME.ToUpper() == "ADMIN" && this.bIsEmrUse)
            {
                // Reached only for ADMIN with bIsEmrUse true. LOGIN_NAME is upper-cased before the
                // comparison, so "admin" also matches, and LOGIN_NAME must already be set when
                // Init runs.
                this.pEmr.Visible = this.panelEmr.Visible = true;
            }

            if (HisLoginInfo.HisLoginInfo.LOGIN_NAME.ToUpper() == "ADMIN")
            {
                // These system-settings and base-data launchers are hidden in the designer and
                // appear only for ADMIN. Init never hides them again, so a later Init for another
                // user leaves them shown.
                this.lSYS_CONFIG.Visible = this.pSYS_CONFIG.Visible = true;
                this.lBASE_DATA.Visible = this.pBASE_DATA.Visible = true;
            }
        }
        #endregion


        #region EMR界面事件
        private void pEmr_Click(object sender, EventArgs e)
        {
            // The same value goes in both fields; the EMR station icons further down keep the EMR
            // class and vary only the sub-class.
            HisLoginInfo.HisLoginInfo.ProgramClass = "EMR";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "EMR";
            this.Ok();
        }
        #endregion

        #region 权限界面事件
        private void pPermission_Click(object sender, EventArgs e)
        {
            // pPermission is hidden in the designer and this class never shows it.
            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "PERMISSION";
            this.Ok();
        }

        /// <summary>
        /// Like pPermission_Click, this writes the PERMISSION pair directly and does not consult
        /// permissionLogin.
        /// </summary>
        private void permissionEmr_Click(object sender, EventArgs e)
        {
            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "EMR";
            this.Ok();
        }
        #endregion

        private void Ok()
        {
            // With no subscriber, a click only leaves the two HisLoginInfo fields set.
            if(this.ChooseProgram!=null)
            {
                this.ChooseProgram(this, new ClassLibCommon.MessageEventArgs(""));
            }
        }

        private void Cancel()
        {
            // Clearing both fields first means CancelChooseProgram handlers see no program left
            // over from an earlier click.
            HisLoginInfo.HisLoginInfo.ProgramClass = "";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "";

            if (this.CancelChooseProgram != null)
            {
                this.CancelChooseProgram(this, new ClassLibCommon.MessageEventArgs(""));
            }
        }

        private void pRegister_Click(object sender, EventArgs e)
        {
            // The permission-side counterpart is pPERMISSION_REGISTER_Click, which sends
            // PERMISSION with the same REGISTER sub-class.
            HisLoginInfo.HisLoginInfo.ProgramClass = "HIS";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "REGISTER";
            this.Ok();
        }

        /// <summary>
        /// Empty: the label is wired to Click, but only pEmr selects a program.
        /// </summary>
        private void lEmr_Click(object sender, EventArgs e)
        {

        }

        private void pFinance_Click(object sender, EventArgs e)
        {
            // The permission grid's finance icon sends PERMISSION/FINANCE through
            // setProgramPERMISSION instead.
            HisLoginInfo.HisLoginInfo.ProgramClass = "HIS";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "FINANCE";
            this.Ok();
        }

        private void ProgramListForm_Resize(object sender, EventArgs e)
        {
            // Centres panelAll vertically when it fits. Height - Height/2 is the larger half, so
            // with Height 701 and the 608-pixel panel, Top = 701 - 350 - 304 = 47.
            if (this.panelAll.Height <= this.Height)
            {
                //在中间
                this.panelAll.Top = this.Height - this.Height / 2 - this.panelAll.Height/2;
            }
            else
            {
                // When the control is shorter than the panel, pinning Top to 0 keeps the panel's
                // top edge on screen instead of giving it a negative Top.
                this.panelAll.Top = 0;
            }

            // The same rule applies horizontally: at the designer width of 899 and a panel width
            // of 646, Left = 899 - 449 - 323 = 127.
            if (this.panelAll.Width <= this.Width)
            {
                //在中间
                this.panelAll.Left = this.Width - this.Width / 2 - this.panelAll.Width / 2;
            }
            else
            {
                this.panelAll.Left = 0;
            }
        }

        private void pictureBoxStoreRoom_Click(object sender, EventArgs e)
        {
            // The store-room and pharmacy icons in panel1 send HIS with STOREROOM or PHARMACY; the
            // permission grid sends PERMISSION with the same sub-classes.
            HisLoginInfo.HisLoginInfo.ProgramClass = "HIS";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "STOREROOM";
            this.Ok();
        }

        private void pictureBoxDrugHouse_Click(object sender, EventArgs e)
        {
            HisLoginInfo.HisLoginInfo.ProgramClass = "HIS";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "PHARMACY";
            this.Ok();
        }

        private void permissionStoreRoom_Click(object sender, EventArgs e)
        {
            // The gate is checked before HisLoginInfo is touched, so a false result leaves both
            // fields unchanged and raises no event.
            if (!this.permissionLogin()) return;

            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "STOREROOM";
            this.Ok();
        }

        private void permissionDrugRoom_Click(object sender, EventArgs e)
        {
            if (!this.permissionLogin()) return;

            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "PHARMACY";
            this.Ok();
        }

        /// <summary>
        /// 是否允许权限登录
        /// </summary>
        /// <returns></returns>
        private bool permissionLogin()
        {
            // This gate is used by permissionStoreRoom_Click, permissionDrugRoom_Click and
            // setProgramPERMISSION; since it returns true, those clicks always go ahead.
            return true;
        }

        private void pIN_DOC_STATION_Click(object sender, EventArgs e)
        {
            HisLoginInfo.HisLoginInfo.ProgramClass = "EMR";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "IN_DOC_STATION";
            this.Ok();
        }

        private void permissionIN_DOC_STATION_Click(object sender, EventArgs e)
        {
            // Goes through setProgramPERMISSION, which applies the permissionLogin gate and fixes
            // the class to PERMISSION.
            this.setProgramPERMISSION("IN_DOC_STATION");
        }

        private void ProgramListForm_Click(object sender, EventArgs e)
        {
        }

        private void ProgramListForm_DoubleClick(object sender, EventArgs e)
        {
        }

        private void pNURSE_STATION_Click(object sender, EventArgs e)
        {
            // setProgram is the ungated helper; it writes whatever pair it is given and raises
            // ChooseProgram.
            this.setProgram("EMR", "NURSE_STATION");
        }

        private void premissionNURSE_STATION_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("NURSE_STATION");
        }

        private void panelPermission_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelEmr_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pOutPatDoc_Click(object sender, EventArgs e)
        {
            // HIS/OUT_DOC_STATION; its permission counterpart is permissionOUT_DOC_STATION_Click.
            HisLoginInfo.HisLoginInfo.ProgramClass = "HIS";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "OUT_DOC_STATION";
            this.Ok();
        }

        private void pSYS_CONFIG_Click(object sender, EventArgs e)
        {
            // Uses CENTER as the class, unlike the base-data launcher beside it, which sends HIS.
            HisLoginInfo.HisLoginInfo.ProgramClass = "CENTER";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "SYS_CONFIG";
            this.Ok();
        }

        private void pBASE_DATA_Click(object sender, EventArgs e)
        {
            HisLoginInfo.HisLoginInfo.ProgramClass = "HIS";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "BASE_DATA";
            this.Ok();
        }

        private void permissionOUT_DOC_STATION_Click(object sender, EventArgs e)
        {
            // Sets PERMISSION directly rather than through setProgramPERMISSION, so
            // permissionLogin is not consulted here or in pPERMISSION_REGISTER_Click.
            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "OUT_DOC_STATION";
            this.Ok();
        }

        private void pPERMISSION_REGISTER_Click(object sender, EventArgs e)
        {
            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "REGISTER";
            this.Ok();
        }

        private void pIN_PAT_DEPT_Click(object sender, EventArgs e)
        {
            // This inpatient launcher sends EMR, not HIS, as its class. It is hidden in the
            // designer and nothing in this class shows it.
            HisLoginInfo.HisLoginInfo.ProgramClass = "EMR";
            HisLoginInfo.HisLoginInfo.SubProgramClass = "IN_PAT_DEPT";
            this.Ok();
        }

        /// <summary>
        /// Empty, so clicking the caption under permissionIN_PAT_DEPT does nothing.
        /// </summary>
        private void lpermissionIN_PAT_DEPT_Click(object sender, EventArgs e)
        {

        }

        private void permissionIN_PAT_DEPT_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("IN_PAT_DEPT");
        }

        /// <summary>
        /// Writes the class before the sub-class and only then raises ChooseProgram, so subscribers
        /// always read a complete pair. Neither argument is checked.
        /// </summary>
        private void setProgram(string _ProgramClass, string _SubProgramClass)
        {
            HisLoginInfo.HisLoginInfo.ProgramClass = _ProgramClass;
            HisLoginInfo.HisLoginInfo.SubProgramClass = _SubProgramClass;
            this.Ok();
        }

        /// <summary>
        /// Shared path for the permission grid. It returns with no change when permissionLogin is
        /// false; otherwise it fixes the class to PERMISSION and forwards the sub-class, so
        /// pINSURE_Click yields PERMISSION/INSURE.
        /// </summary>
        private void setProgramPERMISSION(string _SubProgramClass)
        {
            if (!this.permissionLogin()) return;

            HisLoginInfo.HisLoginInfo.ProgramClass = "PERMISSION";
            HisLoginInfo.HisLoginInfo.SubProgramClass = _SubProgramClass;
            this.Ok();
        }

        private void pPERMISSION_CHARGE_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("CHARGE");
        }

        private void pBASE_DATA2_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("BASE_DATA");
        }

        private void pSYS_CONFIG2_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("SYS_CONFIG");
        }

        private void premissionFINANCE_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("FINANCE");
        }

        private void premissionSEARCH_Click(object sender, EventArgs e)
        {
            // premissionSEARCH is hidden in the designer and never shown in this class, and the
            // same holds for pPermissionErp below.
            this.setProgramPERMISSION("SEARCH");
        }

        private void pINSURE_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("INSURE");
        }

        private void permissionPERFORM_DEPT_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("PERFORM_DEPT");
        }

        private void pPermissionErp_Click(object sender, EventArgs e)
        {
            // The sub-class sent is STUDENT, which does not match the control's name, so keep it
            // as written when mapping sub-classes.
            this.setProgramPERMISSION("STUDENT");
        }

        private void pASSETS_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("ASSETS");
        }

        private void pEQUIPMENT_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("EQUIPMENT");
        }

        private void pMATERIAL_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("MATERIAL");
        }

        private void premissionOPERATION_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("OPERATION");
        }

        private void pPASS_Click(object sender, EventArgs e)
        {
            this.setProgramPERMISSION("PASS");
        }

        /// <summary>
        /// Empty, so only the picture box, not its label, selects PASS.
        /// </summary>
        private void lPASS_Click(object sender, EventArgs e)
        {

        }
    }
}
