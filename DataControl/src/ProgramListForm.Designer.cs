namespace DataControl
{
    partial class ProgramListForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramListForm));
            this.pEmr = new System.Windows.Forms.PictureBox();
            this.lEmr = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pPermission = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pPermissionEmr = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pRegister = new System.Windows.Forms.PictureBox();
            this.labelFinance = new System.Windows.Forms.Label();
            this.pFinance = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panelEmr = new System.Windows.Forms.Panel();
            this.pNURSE_STATION = new System.Windows.Forms.PictureBox();
            this.labelNURSE_STATION = new System.Windows.Forms.Label();
            this.pIN_DOC_STATION = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panelPermission = new System.Windows.Forms.Panel();
            this.pPASS = new System.Windows.Forms.PictureBox();
            this.lPASS = new System.Windows.Forms.Label();
            this.premissionOPERATION = new System.Windows.Forms.PictureBox();
            this.lpremissionOPERATION = new System.Windows.Forms.Label();
            this.pMATERIAL = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.pEQUIPMENT = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.pASSETS = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pPermissionErp = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.permissionPERFORM_DEPT = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pINSURE = new System.Windows.Forms.PictureBox();
            this.lINSURE = new System.Windows.Forms.Label();
            this.premissionFINANCE = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.premissionSEARCH = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pSYS_CONFIG2 = new System.Windows.Forms.PictureBox();
            this.lSYS_CONFIG2 = new System.Windows.Forms.Label();
            this.pBASE_DATA2 = new System.Windows.Forms.PictureBox();
            this.lBASE_DATA2 = new System.Windows.Forms.Label();
            this.pPERMISSION_CHARGE = new System.Windows.Forms.PictureBox();
            this.lPERMISSION_CHARGE = new System.Windows.Forms.Label();
            this.permissionIN_PAT_DEPT = new System.Windows.Forms.PictureBox();
            this.lpermissionIN_PAT_DEPT = new System.Windows.Forms.Label();
            this.pPERMISSION_REGISTER = new System.Windows.Forms.PictureBox();
            this.lPERMISSION_REGISTER = new System.Windows.Forms.Label();
            this.permissionOUT_DOC_STATION = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.premissionNURSE_STATION = new System.Windows.Forms.PictureBox();
            this.lpermissionNURSE_STATION = new System.Windows.Forms.Label();
            this.permissionIN_DOC_STATION = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.permissionDrugRoom = new System.Windows.Forms.PictureBox();
            this.permissionStoreRoom = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelRegister = new System.Windows.Forms.Panel();
            this.pOutPatDoc = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panelFinance = new System.Windows.Forms.Panel();
            this.panelAll = new System.Windows.Forms.Panel();
            this.pIN_PAT_DEPT = new System.Windows.Forms.PictureBox();
            this.lIN_PAT_DEPT = new System.Windows.Forms.Label();
            this.pBASE_DATA = new System.Windows.Forms.PictureBox();
            this.lBASE_DATA = new System.Windows.Forms.Label();
            this.pSYS_CONFIG = new System.Windows.Forms.PictureBox();
            this.lSYS_CONFIG = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxDrugHouse = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBoxStoreRoom = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pEmr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPermissionEmr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pFinance)).BeginInit();
            this.panelEmr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pNURSE_STATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pIN_DOC_STATION)).BeginInit();
            this.panelPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionOPERATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMATERIAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEQUIPMENT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pASSETS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPermissionErp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionPERFORM_DEPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pINSURE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionFINANCE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionSEARCH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSYS_CONFIG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBASE_DATA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPERMISSION_CHARGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionIN_PAT_DEPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPERMISSION_REGISTER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionOUT_DOC_STATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionNURSE_STATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionIN_DOC_STATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionDrugRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionStoreRoom)).BeginInit();
            this.panelRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOutPatDoc)).BeginInit();
            this.panelFinance.SuspendLayout();
            this.panelAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pIN_PAT_DEPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBASE_DATA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSYS_CONFIG)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrugHouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStoreRoom)).BeginInit();
            this.SuspendLayout();
            // 
            // pEmr
            // 
            this.pEmr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pEmr.Image = ((System.Drawing.Image)(resources.GetObject("pEmr.Image")));
            this.pEmr.Location = new System.Drawing.Point(530, 269);
            this.pEmr.Name = "pEmr";
            this.pEmr.Size = new System.Drawing.Size(46, 50);
            this.pEmr.TabIndex = 0;
            this.pEmr.TabStop = false;
            this.pEmr.Click += new System.EventHandler(this.pEmr_Click);
            // 
            // lEmr
            // 
            this.lEmr.AutoSize = true;
            this.lEmr.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lEmr.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lEmr.Location = new System.Drawing.Point(527, 328);
            this.lEmr.Name = "lEmr";
            this.lEmr.Size = new System.Drawing.Size(72, 16);
            this.lEmr.TabIndex = 1;
            this.lEmr.Text = "电子病历";
            this.lEmr.Click += new System.EventHandler(this.lEmr_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(343, 338);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = "权限程序";
            this.label1.Visible = false;
            // 
            // pPermission
            // 
            this.pPermission.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pPermission.Image = ((System.Drawing.Image)(resources.GetObject("pPermission.Image")));
            this.pPermission.Location = new System.Drawing.Point(346, 274);
            this.pPermission.Name = "pPermission";
            this.pPermission.Size = new System.Drawing.Size(47, 50);
            this.pPermission.TabIndex = 2;
            this.pPermission.TabStop = false;
            this.pPermission.Visible = false;
            this.pPermission.Click += new System.EventHandler(this.pPermission_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(9, 338);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "电子病历";
            // 
            // pPermissionEmr
            // 
            this.pPermissionEmr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pPermissionEmr.Image = ((System.Drawing.Image)(resources.GetObject("pPermissionEmr.Image")));
            this.pPermissionEmr.Location = new System.Drawing.Point(20, 274);
            this.pPermissionEmr.Name = "pPermissionEmr";
            this.pPermissionEmr.Size = new System.Drawing.Size(47, 50);
            this.pPermissionEmr.TabIndex = 4;
            this.pPermissionEmr.TabStop = false;
            this.pPermissionEmr.Click += new System.EventHandler(this.permissionEmr_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(117, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "电子病历系统";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(222, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(181, 29);
            this.label4.TabIndex = 7;
            this.label4.Text = "权 限 分 配";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(0, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "权限管理系统";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(21, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "门诊挂号系统";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(143, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "门诊挂号";
            // 
            // pRegister
            // 
            this.pRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pRegister.Image = ((System.Drawing.Image)(resources.GetObject("pRegister.Image")));
            this.pRegister.Location = new System.Drawing.Point(146, 13);
            this.pRegister.Name = "pRegister";
            this.pRegister.Size = new System.Drawing.Size(47, 50);
            this.pRegister.TabIndex = 10;
            this.pRegister.TabStop = false;
            this.pRegister.Click += new System.EventHandler(this.pRegister_Click);
            // 
            // labelFinance
            // 
            this.labelFinance.AutoSize = true;
            this.labelFinance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelFinance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelFinance.Location = new System.Drawing.Point(125, 66);
            this.labelFinance.Name = "labelFinance";
            this.labelFinance.Size = new System.Drawing.Size(72, 16);
            this.labelFinance.TabIndex = 14;
            this.labelFinance.Text = "财务系统";
            // 
            // pFinance
            // 
            this.pFinance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pFinance.Image = ((System.Drawing.Image)(resources.GetObject("pFinance.Image")));
            this.pFinance.Location = new System.Drawing.Point(128, 13);
            this.pFinance.Name = "pFinance";
            this.pFinance.Size = new System.Drawing.Size(47, 50);
            this.pFinance.TabIndex = 13;
            this.pFinance.TabStop = false;
            this.pFinance.Click += new System.EventHandler(this.pFinance_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(3, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "财务系统";
            this.label9.Visible = false;
            // 
            // panelEmr
            // 
            this.panelEmr.Controls.Add(this.pNURSE_STATION);
            this.panelEmr.Controls.Add(this.labelNURSE_STATION);
            this.panelEmr.Controls.Add(this.pIN_DOC_STATION);
            this.panelEmr.Controls.Add(this.label14);
            this.panelEmr.Controls.Add(this.label3);
            this.panelEmr.Controls.Add(this.label5);
            this.panelEmr.Location = new System.Drawing.Point(526, 253);
            this.panelEmr.Name = "panelEmr";
            this.panelEmr.Size = new System.Drawing.Size(73, 101);
            this.panelEmr.TabIndex = 15;
            this.panelEmr.Visible = false;
            this.panelEmr.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEmr_Paint);
            // 
            // pNURSE_STATION
            // 
            this.pNURSE_STATION.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pNURSE_STATION.Image = ((System.Drawing.Image)(resources.GetObject("pNURSE_STATION.Image")));
            this.pNURSE_STATION.Location = new System.Drawing.Point(245, 24);
            this.pNURSE_STATION.Name = "pNURSE_STATION";
            this.pNURSE_STATION.Size = new System.Drawing.Size(47, 50);
            this.pNURSE_STATION.TabIndex = 9;
            this.pNURSE_STATION.TabStop = false;
            this.pNURSE_STATION.Click += new System.EventHandler(this.pNURSE_STATION_Click);
            // 
            // labelNURSE_STATION
            // 
            this.labelNURSE_STATION.AutoSize = true;
            this.labelNURSE_STATION.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNURSE_STATION.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelNURSE_STATION.Location = new System.Drawing.Point(225, 89);
            this.labelNURSE_STATION.Name = "labelNURSE_STATION";
            this.labelNURSE_STATION.Size = new System.Drawing.Size(120, 16);
            this.labelNURSE_STATION.TabIndex = 10;
            this.labelNURSE_STATION.Text = "病区护理工作站";
            // 
            // pIN_DOC_STATION
            // 
            this.pIN_DOC_STATION.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pIN_DOC_STATION.Image = ((System.Drawing.Image)(resources.GetObject("pIN_DOC_STATION.Image")));
            this.pIN_DOC_STATION.Location = new System.Drawing.Point(362, 24);
            this.pIN_DOC_STATION.Name = "pIN_DOC_STATION";
            this.pIN_DOC_STATION.Size = new System.Drawing.Size(47, 50);
            this.pIN_DOC_STATION.TabIndex = 7;
            this.pIN_DOC_STATION.TabStop = false;
            this.pIN_DOC_STATION.Click += new System.EventHandler(this.pIN_DOC_STATION_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label14.Location = new System.Drawing.Point(351, 89);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 16);
            this.label14.TabIndex = 8;
            this.label14.Text = "住院医生工作站";
            // 
            // panelPermission
            // 
            this.panelPermission.Controls.Add(this.pPASS);
            this.panelPermission.Controls.Add(this.lPASS);
            this.panelPermission.Controls.Add(this.premissionOPERATION);
            this.panelPermission.Controls.Add(this.lpremissionOPERATION);
            this.panelPermission.Controls.Add(this.pMATERIAL);
            this.panelPermission.Controls.Add(this.label24);
            this.panelPermission.Controls.Add(this.pEQUIPMENT);
            this.panelPermission.Controls.Add(this.label23);
            this.panelPermission.Controls.Add(this.pASSETS);
            this.panelPermission.Controls.Add(this.label22);
            this.panelPermission.Controls.Add(this.pPermissionErp);
            this.panelPermission.Controls.Add(this.label21);
            this.panelPermission.Controls.Add(this.permissionPERFORM_DEPT);
            this.panelPermission.Controls.Add(this.label17);
            this.panelPermission.Controls.Add(this.pINSURE);
            this.panelPermission.Controls.Add(this.lINSURE);
            this.panelPermission.Controls.Add(this.premissionFINANCE);
            this.panelPermission.Controls.Add(this.label19);
            this.panelPermission.Controls.Add(this.premissionSEARCH);
            this.panelPermission.Controls.Add(this.label20);
            this.panelPermission.Controls.Add(this.pSYS_CONFIG2);
            this.panelPermission.Controls.Add(this.lSYS_CONFIG2);
            this.panelPermission.Controls.Add(this.pBASE_DATA2);
            this.panelPermission.Controls.Add(this.lBASE_DATA2);
            this.panelPermission.Controls.Add(this.pPERMISSION_CHARGE);
            this.panelPermission.Controls.Add(this.lPERMISSION_CHARGE);
            this.panelPermission.Controls.Add(this.permissionIN_PAT_DEPT);
            this.panelPermission.Controls.Add(this.lpermissionIN_PAT_DEPT);
            this.panelPermission.Controls.Add(this.pPERMISSION_REGISTER);
            this.panelPermission.Controls.Add(this.lPERMISSION_REGISTER);
            this.panelPermission.Controls.Add(this.permissionOUT_DOC_STATION);
            this.panelPermission.Controls.Add(this.label18);
            this.panelPermission.Controls.Add(this.premissionNURSE_STATION);
            this.panelPermission.Controls.Add(this.lpermissionNURSE_STATION);
            this.panelPermission.Controls.Add(this.permissionIN_DOC_STATION);
            this.panelPermission.Controls.Add(this.label15);
            this.panelPermission.Controls.Add(this.permissionDrugRoom);
            this.panelPermission.Controls.Add(this.permissionStoreRoom);
            this.panelPermission.Controls.Add(this.label13);
            this.panelPermission.Controls.Add(this.pPermission);
            this.panelPermission.Controls.Add(this.label12);
            this.panelPermission.Controls.Add(this.label1);
            this.panelPermission.Controls.Add(this.pPermissionEmr);
            this.panelPermission.Controls.Add(this.label2);
            this.panelPermission.Location = new System.Drawing.Point(69, 14);
            this.panelPermission.Name = "panelPermission";
            this.panelPermission.Size = new System.Drawing.Size(427, 598);
            this.panelPermission.TabIndex = 16;
            this.panelPermission.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPermission_Paint);
            // 
            // pPASS
            // 
            this.pPASS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pPASS.Image = ((System.Drawing.Image)(resources.GetObject("pPASS.Image")));
            this.pPASS.Location = new System.Drawing.Point(269, 274);
            this.pPASS.Name = "pPASS";
            this.pPASS.Size = new System.Drawing.Size(47, 50);
            this.pPASS.TabIndex = 53;
            this.pPASS.TabStop = false;
            this.pPASS.Click += new System.EventHandler(this.pPASS_Click);
            // 
            // lPASS
            // 
            this.lPASS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPASS.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lPASS.Location = new System.Drawing.Point(266, 338);
            this.lPASS.Name = "lPASS";
            this.lPASS.Size = new System.Drawing.Size(81, 20);
            this.lPASS.TabIndex = 54;
            this.lPASS.Text = "合理用药";
            this.lPASS.Click += new System.EventHandler(this.lPASS_Click);
            // 
            // premissionOPERATION
            // 
            this.premissionOPERATION.Cursor = System.Windows.Forms.Cursors.Hand;
            this.premissionOPERATION.Image = ((System.Drawing.Image)(resources.GetObject("premissionOPERATION.Image")));
            this.premissionOPERATION.Location = new System.Drawing.Point(269, 185);
            this.premissionOPERATION.Name = "premissionOPERATION";
            this.premissionOPERATION.Size = new System.Drawing.Size(47, 50);
            this.premissionOPERATION.TabIndex = 51;
            this.premissionOPERATION.TabStop = false;
            this.premissionOPERATION.Click += new System.EventHandler(this.premissionOPERATION_Click);
            // 
            // lpremissionOPERATION
            // 
            this.lpremissionOPERATION.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lpremissionOPERATION.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lpremissionOPERATION.Location = new System.Drawing.Point(266, 248);
            this.lpremissionOPERATION.Name = "lpremissionOPERATION";
            this.lpremissionOPERATION.Size = new System.Drawing.Size(81, 23);
            this.lpremissionOPERATION.TabIndex = 52;
            this.lpremissionOPERATION.Text = "手术管理";
            // 
            // pMATERIAL
            // 
            this.pMATERIAL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pMATERIAL.Image = ((System.Drawing.Image)(resources.GetObject("pMATERIAL.Image")));
            this.pMATERIAL.Location = new System.Drawing.Point(190, 364);
            this.pMATERIAL.Name = "pMATERIAL";
            this.pMATERIAL.Size = new System.Drawing.Size(47, 50);
            this.pMATERIAL.TabIndex = 49;
            this.pMATERIAL.TabStop = false;
            this.pMATERIAL.Click += new System.EventHandler(this.pMATERIAL_Click);
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label24.Location = new System.Drawing.Point(187, 430);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(81, 20);
            this.label24.TabIndex = 50;
            this.label24.Text = "耗材管理";
            // 
            // pEQUIPMENT
            // 
            this.pEQUIPMENT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pEQUIPMENT.Image = ((System.Drawing.Image)(resources.GetObject("pEQUIPMENT.Image")));
            this.pEQUIPMENT.Location = new System.Drawing.Point(102, 364);
            this.pEQUIPMENT.Name = "pEQUIPMENT";
            this.pEQUIPMENT.Size = new System.Drawing.Size(47, 50);
            this.pEQUIPMENT.TabIndex = 47;
            this.pEQUIPMENT.TabStop = false;
            this.pEQUIPMENT.Click += new System.EventHandler(this.pEQUIPMENT_Click);
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label23.Location = new System.Drawing.Point(91, 430);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(81, 28);
            this.label23.TabIndex = 48;
            this.label23.Text = "设备管理";
            // 
            // pASSETS
            // 
            this.pASSETS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pASSETS.Image = ((System.Drawing.Image)(resources.GetObject("pASSETS.Image")));
            this.pASSETS.Location = new System.Drawing.Point(20, 364);
            this.pASSETS.Name = "pASSETS";
            this.pASSETS.Size = new System.Drawing.Size(47, 50);
            this.pASSETS.TabIndex = 45;
            this.pASSETS.TabStop = false;
            this.pASSETS.Click += new System.EventHandler(this.pASSETS_Click);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label22.Location = new System.Drawing.Point(9, 430);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 20);
            this.label22.TabIndex = 46;
            this.label22.Text = "资产管理";
            // 
            // pPermissionErp
            // 
            this.pPermissionErp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pPermissionErp.Image = ((System.Drawing.Image)(resources.GetObject("pPermissionErp.Image")));
            this.pPermissionErp.Location = new System.Drawing.Point(354, 364);
            this.pPermissionErp.Name = "pPermissionErp";
            this.pPermissionErp.Size = new System.Drawing.Size(47, 50);
            this.pPermissionErp.TabIndex = 43;
            this.pPermissionErp.TabStop = false;
            this.pPermissionErp.Visible = false;
            this.pPermissionErp.Click += new System.EventHandler(this.pPermissionErp_Click);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label21.Location = new System.Drawing.Point(343, 430);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(81, 20);
            this.label21.TabIndex = 44;
            this.label21.Text = "医学管理权限";
            this.label21.Visible = false;
            // 
            // permissionPERFORM_DEPT
            // 
            this.permissionPERFORM_DEPT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.permissionPERFORM_DEPT.Image = ((System.Drawing.Image)(resources.GetObject("permissionPERFORM_DEPT.Image")));
            this.permissionPERFORM_DEPT.Location = new System.Drawing.Point(269, 92);
            this.permissionPERFORM_DEPT.Name = "permissionPERFORM_DEPT";
            this.permissionPERFORM_DEPT.Size = new System.Drawing.Size(47, 50);
            this.permissionPERFORM_DEPT.TabIndex = 41;
            this.permissionPERFORM_DEPT.TabStop = false;
            this.permissionPERFORM_DEPT.Click += new System.EventHandler(this.permissionPERFORM_DEPT_Click);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label17.Location = new System.Drawing.Point(266, 157);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(81, 24);
            this.label17.TabIndex = 42;
            this.label17.Text = "医技科室";
            // 
            // pINSURE
            // 
            this.pINSURE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pINSURE.Image = ((System.Drawing.Image)(resources.GetObject("pINSURE.Image")));
            this.pINSURE.Location = new System.Drawing.Point(190, 3);
            this.pINSURE.Name = "pINSURE";
            this.pINSURE.Size = new System.Drawing.Size(47, 50);
            this.pINSURE.TabIndex = 39;
            this.pINSURE.TabStop = false;
            this.pINSURE.Click += new System.EventHandler(this.pINSURE_Click);
            // 
            // lINSURE
            // 
            this.lINSURE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lINSURE.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lINSURE.Location = new System.Drawing.Point(187, 61);
            this.lINSURE.Name = "lINSURE";
            this.lINSURE.Size = new System.Drawing.Size(81, 18);
            this.lINSURE.TabIndex = 40;
            this.lINSURE.Text = "医保农合";
            // 
            // premissionFINANCE
            // 
            this.premissionFINANCE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.premissionFINANCE.Image = ((System.Drawing.Image)(resources.GetObject("premissionFINANCE.Image")));
            this.premissionFINANCE.Location = new System.Drawing.Point(354, 3);
            this.premissionFINANCE.Name = "premissionFINANCE";
            this.premissionFINANCE.Size = new System.Drawing.Size(47, 50);
            this.premissionFINANCE.TabIndex = 37;
            this.premissionFINANCE.TabStop = false;
            this.premissionFINANCE.Click += new System.EventHandler(this.premissionFINANCE_Click);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label19.Location = new System.Drawing.Point(343, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(81, 18);
            this.label19.TabIndex = 38;
            this.label19.Text = "财务管理";
            // 
            // premissionSEARCH
            // 
            this.premissionSEARCH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.premissionSEARCH.Image = ((System.Drawing.Image)(resources.GetObject("premissionSEARCH.Image")));
            this.premissionSEARCH.Location = new System.Drawing.Point(269, 3);
            this.premissionSEARCH.Name = "premissionSEARCH";
            this.premissionSEARCH.Size = new System.Drawing.Size(47, 50);
            this.premissionSEARCH.TabIndex = 35;
            this.premissionSEARCH.TabStop = false;
            this.premissionSEARCH.Visible = false;
            this.premissionSEARCH.Click += new System.EventHandler(this.premissionSEARCH_Click);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label20.Location = new System.Drawing.Point(266, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(79, 30);
            this.label20.TabIndex = 36;
            this.label20.Text = "院长查询";
            this.label20.Visible = false;
            // 
            // pSYS_CONFIG2
            // 
            this.pSYS_CONFIG2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pSYS_CONFIG2.Image = ((System.Drawing.Image)(resources.GetObject("pSYS_CONFIG2.Image")));
            this.pSYS_CONFIG2.Location = new System.Drawing.Point(20, 3);
            this.pSYS_CONFIG2.Name = "pSYS_CONFIG2";
            this.pSYS_CONFIG2.Size = new System.Drawing.Size(47, 50);
            this.pSYS_CONFIG2.TabIndex = 33;
            this.pSYS_CONFIG2.TabStop = false;
            this.pSYS_CONFIG2.Click += new System.EventHandler(this.pSYS_CONFIG2_Click);
            // 
            // lSYS_CONFIG2
            // 
            this.lSYS_CONFIG2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lSYS_CONFIG2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lSYS_CONFIG2.Location = new System.Drawing.Point(9, 61);
            this.lSYS_CONFIG2.Name = "lSYS_CONFIG2";
            this.lSYS_CONFIG2.Size = new System.Drawing.Size(81, 18);
            this.lSYS_CONFIG2.TabIndex = 34;
            this.lSYS_CONFIG2.Text = "系统设置";
            // 
            // pBASE_DATA2
            // 
            this.pBASE_DATA2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBASE_DATA2.Image = ((System.Drawing.Image)(resources.GetObject("pBASE_DATA2.Image")));
            this.pBASE_DATA2.Location = new System.Drawing.Point(102, 3);
            this.pBASE_DATA2.Name = "pBASE_DATA2";
            this.pBASE_DATA2.Size = new System.Drawing.Size(47, 50);
            this.pBASE_DATA2.TabIndex = 31;
            this.pBASE_DATA2.TabStop = false;
            this.pBASE_DATA2.Click += new System.EventHandler(this.pBASE_DATA2_Click);
            // 
            // lBASE_DATA2
            // 
            this.lBASE_DATA2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lBASE_DATA2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lBASE_DATA2.Location = new System.Drawing.Point(91, 61);
            this.lBASE_DATA2.Name = "lBASE_DATA2";
            this.lBASE_DATA2.Size = new System.Drawing.Size(78, 18);
            this.lBASE_DATA2.TabIndex = 32;
            this.lBASE_DATA2.Text = "基础数据";
            // 
            // pPERMISSION_CHARGE
            // 
            this.pPERMISSION_CHARGE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pPERMISSION_CHARGE.Image = ((System.Drawing.Image)(resources.GetObject("pPERMISSION_CHARGE.Image")));
            this.pPERMISSION_CHARGE.Location = new System.Drawing.Point(190, 92);
            this.pPERMISSION_CHARGE.Name = "pPERMISSION_CHARGE";
            this.pPERMISSION_CHARGE.Size = new System.Drawing.Size(47, 50);
            this.pPERMISSION_CHARGE.TabIndex = 29;
            this.pPERMISSION_CHARGE.TabStop = false;
            this.pPERMISSION_CHARGE.Click += new System.EventHandler(this.pPERMISSION_CHARGE_Click);
            // 
            // lPERMISSION_CHARGE
            // 
            this.lPERMISSION_CHARGE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPERMISSION_CHARGE.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lPERMISSION_CHARGE.Location = new System.Drawing.Point(187, 157);
            this.lPERMISSION_CHARGE.Name = "lPERMISSION_CHARGE";
            this.lPERMISSION_CHARGE.Size = new System.Drawing.Size(81, 22);
            this.lPERMISSION_CHARGE.TabIndex = 30;
            this.lPERMISSION_CHARGE.Text = "门诊收费";
            // 
            // permissionIN_PAT_DEPT
            // 
            this.permissionIN_PAT_DEPT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.permissionIN_PAT_DEPT.Image = ((System.Drawing.Image)(resources.GetObject("permissionIN_PAT_DEPT.Image")));
            this.permissionIN_PAT_DEPT.Location = new System.Drawing.Point(20, 185);
            this.permissionIN_PAT_DEPT.Name = "permissionIN_PAT_DEPT";
            this.permissionIN_PAT_DEPT.Size = new System.Drawing.Size(47, 50);
            this.permissionIN_PAT_DEPT.TabIndex = 27;
            this.permissionIN_PAT_DEPT.TabStop = false;
            this.permissionIN_PAT_DEPT.Click += new System.EventHandler(this.permissionIN_PAT_DEPT_Click);
            // 
            // lpermissionIN_PAT_DEPT
            // 
            this.lpermissionIN_PAT_DEPT.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lpermissionIN_PAT_DEPT.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lpermissionIN_PAT_DEPT.Location = new System.Drawing.Point(9, 248);
            this.lpermissionIN_PAT_DEPT.Name = "lpermissionIN_PAT_DEPT";
            this.lpermissionIN_PAT_DEPT.Size = new System.Drawing.Size(81, 25);
            this.lpermissionIN_PAT_DEPT.TabIndex = 28;
            this.lpermissionIN_PAT_DEPT.Text = "住院管理";
            this.lpermissionIN_PAT_DEPT.Click += new System.EventHandler(this.lpermissionIN_PAT_DEPT_Click);
            // 
            // pPERMISSION_REGISTER
            // 
            this.pPERMISSION_REGISTER.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pPERMISSION_REGISTER.Image = ((System.Drawing.Image)(resources.GetObject("pPERMISSION_REGISTER.Image")));
            this.pPERMISSION_REGISTER.Location = new System.Drawing.Point(20, 92);
            this.pPERMISSION_REGISTER.Name = "pPERMISSION_REGISTER";
            this.pPERMISSION_REGISTER.Size = new System.Drawing.Size(47, 50);
            this.pPERMISSION_REGISTER.TabIndex = 25;
            this.pPERMISSION_REGISTER.TabStop = false;
            this.pPERMISSION_REGISTER.Click += new System.EventHandler(this.pPERMISSION_REGISTER_Click);
            // 
            // lPERMISSION_REGISTER
            // 
            this.lPERMISSION_REGISTER.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPERMISSION_REGISTER.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lPERMISSION_REGISTER.Location = new System.Drawing.Point(9, 157);
            this.lPERMISSION_REGISTER.Name = "lPERMISSION_REGISTER";
            this.lPERMISSION_REGISTER.Size = new System.Drawing.Size(80, 25);
            this.lPERMISSION_REGISTER.TabIndex = 26;
            this.lPERMISSION_REGISTER.Text = "门诊挂号";
            // 
            // permissionOUT_DOC_STATION
            // 
            this.permissionOUT_DOC_STATION.Cursor = System.Windows.Forms.Cursors.Hand;
            this.permissionOUT_DOC_STATION.Image = ((System.Drawing.Image)(resources.GetObject("permissionOUT_DOC_STATION.Image")));
            this.permissionOUT_DOC_STATION.Location = new System.Drawing.Point(102, 92);
            this.permissionOUT_DOC_STATION.Name = "permissionOUT_DOC_STATION";
            this.permissionOUT_DOC_STATION.Size = new System.Drawing.Size(47, 50);
            this.permissionOUT_DOC_STATION.TabIndex = 23;
            this.permissionOUT_DOC_STATION.TabStop = false;
            this.permissionOUT_DOC_STATION.Click += new System.EventHandler(this.permissionOUT_DOC_STATION_Click);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label18.Location = new System.Drawing.Point(91, 157);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(81, 24);
            this.label18.TabIndex = 24;
            this.label18.Text = "门诊医生";
            // 
            // premissionNURSE_STATION
            // 
            this.premissionNURSE_STATION.Cursor = System.Windows.Forms.Cursors.Hand;
            this.premissionNURSE_STATION.Image = ((System.Drawing.Image)(resources.GetObject("premissionNURSE_STATION.Image")));
            this.premissionNURSE_STATION.Location = new System.Drawing.Point(190, 185);
            this.premissionNURSE_STATION.Name = "premissionNURSE_STATION";
            this.premissionNURSE_STATION.Size = new System.Drawing.Size(47, 50);
            this.premissionNURSE_STATION.TabIndex = 11;
            this.premissionNURSE_STATION.TabStop = false;
            this.premissionNURSE_STATION.Click += new System.EventHandler(this.premissionNURSE_STATION_Click);
            // 
            // lpermissionNURSE_STATION
            // 
            this.lpermissionNURSE_STATION.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lpermissionNURSE_STATION.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lpermissionNURSE_STATION.Location = new System.Drawing.Point(187, 248);
            this.lpermissionNURSE_STATION.Name = "lpermissionNURSE_STATION";
            this.lpermissionNURSE_STATION.Size = new System.Drawing.Size(81, 23);
            this.lpermissionNURSE_STATION.TabIndex = 12;
            this.lpermissionNURSE_STATION.Text = "病区护理";
            // 
            // permissionIN_DOC_STATION
            // 
            this.permissionIN_DOC_STATION.Cursor = System.Windows.Forms.Cursors.Hand;
            this.permissionIN_DOC_STATION.Image = ((System.Drawing.Image)(resources.GetObject("permissionIN_DOC_STATION.Image")));
            this.permissionIN_DOC_STATION.Location = new System.Drawing.Point(102, 185);
            this.permissionIN_DOC_STATION.Name = "permissionIN_DOC_STATION";
            this.permissionIN_DOC_STATION.Size = new System.Drawing.Size(47, 50);
            this.permissionIN_DOC_STATION.TabIndex = 9;
            this.permissionIN_DOC_STATION.TabStop = false;
            this.permissionIN_DOC_STATION.Click += new System.EventHandler(this.permissionIN_DOC_STATION_Click);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label15.Location = new System.Drawing.Point(91, 248);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 23);
            this.label15.TabIndex = 10;
            this.label15.Text = "住院医生";
            // 
            // permissionDrugRoom
            // 
            this.permissionDrugRoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.permissionDrugRoom.Image = ((System.Drawing.Image)(resources.GetObject("permissionDrugRoom.Image")));
            this.permissionDrugRoom.Location = new System.Drawing.Point(190, 274);
            this.permissionDrugRoom.Name = "permissionDrugRoom";
            this.permissionDrugRoom.Size = new System.Drawing.Size(47, 50);
            this.permissionDrugRoom.TabIndex = 4;
            this.permissionDrugRoom.TabStop = false;
            this.permissionDrugRoom.Click += new System.EventHandler(this.permissionDrugRoom_Click);
            // 
            // permissionStoreRoom
            // 
            this.permissionStoreRoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.permissionStoreRoom.Image = ((System.Drawing.Image)(resources.GetObject("permissionStoreRoom.Image")));
            this.permissionStoreRoom.Location = new System.Drawing.Point(102, 274);
            this.permissionStoreRoom.Name = "permissionStoreRoom";
            this.permissionStoreRoom.Size = new System.Drawing.Size(47, 50);
            this.permissionStoreRoom.TabIndex = 4;
            this.permissionStoreRoom.TabStop = false;
            this.permissionStoreRoom.Click += new System.EventHandler(this.permissionStoreRoom_Click);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label13.Location = new System.Drawing.Point(187, 338);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 20);
            this.label13.TabIndex = 5;
            this.label13.Text = "药房权限";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label12.Location = new System.Drawing.Point(91, 338);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 20);
            this.label12.TabIndex = 5;
            this.label12.Text = "药库权限";
            // 
            // panelRegister
            // 
            this.panelRegister.Controls.Add(this.pOutPatDoc);
            this.panelRegister.Controls.Add(this.label16);
            this.panelRegister.Controls.Add(this.pRegister);
            this.panelRegister.Controls.Add(this.label6);
            this.panelRegister.Controls.Add(this.label7);
            this.panelRegister.Location = new System.Drawing.Point(12, 71);
            this.panelRegister.Name = "panelRegister";
            this.panelRegister.Size = new System.Drawing.Size(22, 100);
            this.panelRegister.TabIndex = 17;
            this.panelRegister.Visible = false;
            // 
            // pOutPatDoc
            // 
            this.pOutPatDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pOutPatDoc.Image = ((System.Drawing.Image)(resources.GetObject("pOutPatDoc.Image")));
            this.pOutPatDoc.Location = new System.Drawing.Point(266, 13);
            this.pOutPatDoc.Name = "pOutPatDoc";
            this.pOutPatDoc.Size = new System.Drawing.Size(47, 50);
            this.pOutPatDoc.TabIndex = 12;
            this.pOutPatDoc.TabStop = false;
            this.pOutPatDoc.Click += new System.EventHandler(this.pOutPatDoc_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label16.Location = new System.Drawing.Point(263, 66);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 16);
            this.label16.TabIndex = 13;
            this.label16.Text = "门诊医生站";
            // 
            // panelFinance
            // 
            this.panelFinance.Controls.Add(this.pFinance);
            this.panelFinance.Controls.Add(this.label9);
            this.panelFinance.Controls.Add(this.labelFinance);
            this.panelFinance.Location = new System.Drawing.Point(572, 164);
            this.panelFinance.Name = "panelFinance";
            this.panelFinance.Size = new System.Drawing.Size(51, 82);
            this.panelFinance.TabIndex = 17;
            this.panelFinance.Visible = false;
            // 
            // panelAll
            // 
            this.panelAll.Controls.Add(this.pIN_PAT_DEPT);
            this.panelAll.Controls.Add(this.lIN_PAT_DEPT);
            this.panelAll.Controls.Add(this.pBASE_DATA);
            this.panelAll.Controls.Add(this.lBASE_DATA);
            this.panelAll.Controls.Add(this.pSYS_CONFIG);
            this.panelAll.Controls.Add(this.pEmr);
            this.panelAll.Controls.Add(this.lEmr);
            this.panelAll.Controls.Add(this.panelPermission);
            this.panelAll.Controls.Add(this.lSYS_CONFIG);
            this.panelAll.Controls.Add(this.panel1);
            this.panelAll.Controls.Add(this.panelFinance);
            this.panelAll.Controls.Add(this.label4);
            this.panelAll.Controls.Add(this.panelRegister);
            this.panelAll.Controls.Add(this.panelEmr);
            this.panelAll.Location = new System.Drawing.Point(3, 3);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(646, 608);
            this.panelAll.TabIndex = 18;
            this.panelAll.Visible = false;
            // 
            // pIN_PAT_DEPT
            // 
            this.pIN_PAT_DEPT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pIN_PAT_DEPT.Image = ((System.Drawing.Image)(resources.GetObject("pIN_PAT_DEPT.Image")));
            this.pIN_PAT_DEPT.Location = new System.Drawing.Point(603, 262);
            this.pIN_PAT_DEPT.Name = "pIN_PAT_DEPT";
            this.pIN_PAT_DEPT.Size = new System.Drawing.Size(20, 50);
            this.pIN_PAT_DEPT.TabIndex = 23;
            this.pIN_PAT_DEPT.TabStop = false;
            this.pIN_PAT_DEPT.Visible = false;
            this.pIN_PAT_DEPT.Click += new System.EventHandler(this.pIN_PAT_DEPT_Click);
            // 
            // lIN_PAT_DEPT
            // 
            this.lIN_PAT_DEPT.AutoSize = true;
            this.lIN_PAT_DEPT.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lIN_PAT_DEPT.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lIN_PAT_DEPT.Location = new System.Drawing.Point(600, 318);
            this.lIN_PAT_DEPT.Name = "lIN_PAT_DEPT";
            this.lIN_PAT_DEPT.Size = new System.Drawing.Size(72, 16);
            this.lIN_PAT_DEPT.TabIndex = 24;
            this.lIN_PAT_DEPT.Text = "住院管理";
            this.lIN_PAT_DEPT.Visible = false;
            // 
            // pBASE_DATA
            // 
            this.pBASE_DATA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBASE_DATA.Image = ((System.Drawing.Image)(resources.GetObject("pBASE_DATA.Image")));
            this.pBASE_DATA.Location = new System.Drawing.Point(530, 168);
            this.pBASE_DATA.Name = "pBASE_DATA";
            this.pBASE_DATA.Size = new System.Drawing.Size(47, 50);
            this.pBASE_DATA.TabIndex = 21;
            this.pBASE_DATA.TabStop = false;
            this.pBASE_DATA.Visible = false;
            this.pBASE_DATA.Click += new System.EventHandler(this.pBASE_DATA_Click);
            // 
            // lBASE_DATA
            // 
            this.lBASE_DATA.AutoSize = true;
            this.lBASE_DATA.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lBASE_DATA.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lBASE_DATA.Location = new System.Drawing.Point(527, 221);
            this.lBASE_DATA.Name = "lBASE_DATA";
            this.lBASE_DATA.Size = new System.Drawing.Size(72, 16);
            this.lBASE_DATA.TabIndex = 22;
            this.lBASE_DATA.Text = "基础设置";
            this.lBASE_DATA.Visible = false;
            // 
            // pSYS_CONFIG
            // 
            this.pSYS_CONFIG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pSYS_CONFIG.Image = ((System.Drawing.Image)(resources.GetObject("pSYS_CONFIG.Image")));
            this.pSYS_CONFIG.Location = new System.Drawing.Point(526, 73);
            this.pSYS_CONFIG.Name = "pSYS_CONFIG";
            this.pSYS_CONFIG.Size = new System.Drawing.Size(47, 50);
            this.pSYS_CONFIG.TabIndex = 19;
            this.pSYS_CONFIG.TabStop = false;
            this.pSYS_CONFIG.Visible = false;
            this.pSYS_CONFIG.Click += new System.EventHandler(this.pSYS_CONFIG_Click);
            // 
            // lSYS_CONFIG
            // 
            this.lSYS_CONFIG.AutoSize = true;
            this.lSYS_CONFIG.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lSYS_CONFIG.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lSYS_CONFIG.Location = new System.Drawing.Point(523, 126);
            this.lSYS_CONFIG.Name = "lSYS_CONFIG";
            this.lSYS_CONFIG.Size = new System.Drawing.Size(72, 16);
            this.lSYS_CONFIG.TabIndex = 20;
            this.lSYS_CONFIG.Text = "系统设置";
            this.lSYS_CONFIG.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxDrugHouse);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.pictureBoxStoreRoom);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(12, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(22, 100);
            this.panel1.TabIndex = 18;
            this.panel1.Visible = false;
            // 
            // pictureBoxDrugHouse
            // 
            this.pictureBoxDrugHouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDrugHouse.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDrugHouse.Image")));
            this.pictureBoxDrugHouse.Location = new System.Drawing.Point(220, 15);
            this.pictureBoxDrugHouse.Name = "pictureBoxDrugHouse";
            this.pictureBoxDrugHouse.Size = new System.Drawing.Size(47, 50);
            this.pictureBoxDrugHouse.TabIndex = 15;
            this.pictureBoxDrugHouse.TabStop = false;
            this.pictureBoxDrugHouse.Click += new System.EventHandler(this.pictureBoxDrugHouse_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label11.Location = new System.Drawing.Point(217, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 16;
            this.label11.Text = "药房系统";
            // 
            // pictureBoxStoreRoom
            // 
            this.pictureBoxStoreRoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxStoreRoom.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxStoreRoom.Image")));
            this.pictureBoxStoreRoom.Location = new System.Drawing.Point(128, 13);
            this.pictureBoxStoreRoom.Name = "pictureBoxStoreRoom";
            this.pictureBoxStoreRoom.Size = new System.Drawing.Size(47, 50);
            this.pictureBoxStoreRoom.TabIndex = 13;
            this.pictureBoxStoreRoom.TabStop = false;
            this.pictureBoxStoreRoom.Click += new System.EventHandler(this.pictureBoxStoreRoom_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(3, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 16);
            this.label8.TabIndex = 12;
            this.label8.Text = "药品管理系统";
            this.label8.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(125, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 14;
            this.label10.Text = "药库系统";
            // 
            // ProgramListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.panelAll);
            this.Name = "ProgramListForm";
            this.Size = new System.Drawing.Size(899, 614);
            this.DoubleClick += new System.EventHandler(this.ProgramListForm_DoubleClick);
            this.Click += new System.EventHandler(this.ProgramListForm_Click);
            this.Resize += new System.EventHandler(this.ProgramListForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pEmr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPermissionEmr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pFinance)).EndInit();
            this.panelEmr.ResumeLayout(false);
            this.panelEmr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pNURSE_STATION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pIN_DOC_STATION)).EndInit();
            this.panelPermission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionOPERATION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMATERIAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEQUIPMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pASSETS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPermissionErp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionPERFORM_DEPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pINSURE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionFINANCE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionSEARCH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSYS_CONFIG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBASE_DATA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPERMISSION_CHARGE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionIN_PAT_DEPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPERMISSION_REGISTER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionOUT_DOC_STATION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premissionNURSE_STATION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionIN_DOC_STATION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionDrugRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionStoreRoom)).EndInit();
            this.panelRegister.ResumeLayout(false);
            this.panelRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOutPatDoc)).EndInit();
            this.panelFinance.ResumeLayout(false);
            this.panelFinance.PerformLayout();
            this.panelAll.ResumeLayout(false);
            this.panelAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pIN_PAT_DEPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBASE_DATA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSYS_CONFIG)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrugHouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStoreRoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
