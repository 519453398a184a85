/*
 * Command-line example that drives parts of the HIS libraries and prints what they return. Main
 * reads the web server address from configuration, then picks one of four routines by the first
 * argument: the program list window, an insurance operation, a patient lookup, or resource and
 * ward data. Each routine returns the process exit code. Usage errors return 2 after printing
 * Usage.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DataControl;
using Resource;

namespace Example
{
    /// <summary>
    /// 示例：以 HIS 调用各部分的方式调用它们，并打印结果
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Printed with exit code 2 by Main for an unknown verb or a bad argument count, and by
        /// Insure for an unknown operation.
        /// </summary>
        private const string Usage = "usage: programlist [LOGIN_NAME] | insure UNIT_ID VISIT_NO readcard|register|cancel|upload|deletefee|discharge [EFFECT] | patient CASE_NO [USER_ID MODULE_ID] | resource IMAGE_NAME WARD_CODE";

        [STAThread]
        private static int Main(string[] args)
        {
            // ConfigurationManager gives null when the WebServerIp key is absent from appSettings.
            HisDataManage.DataManage.strWebServerIp = ConfigurationManager.AppSettings["WebServerIp"];
            // With no arguments the switch sees "", which falls to the usage branch.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "programlist":
                    return ProgramList(args.Length > 1 ? args[1] : "");
                case "insure":
                    // insure needs 4 or 5 arguments. For example, "insure U1 V9 deletefee" has 4,
                    // so effect becomes "".
                    if (args.Length < 4 || args.Length > 5) goto default;
                    return Insure(args[1], args[2], args[3], args.Length > 4 ? args[4] : "");
                case "patient":
                    // User and module come as a pair, so 3 arguments are rejected. With 2
                    // arguments both are null and Patient skips the permission line.
                    if (args.Length != 2 && args.Length != 4) goto default;
                    return Patient(args[1], args.Length == 4 ? args[2] : null, args.Length == 4 ? args[3] : null);
                case "resource":
                    if (args.Length != 3) goto default;
                    return ResourceInfo(args[1], args[2]);
                default:
                    Console.WriteLine(Usage);
                    return 2;
            }
        }

        /// <summary>
        /// 登录后的程序列表：选中一个程序时打印 ProgramClass 和 SubProgramClass，然后关闭
        /// </summary>
        private static int ProgramList(string loginName)
        {
            // Stored in the shared static login holder; the handler below reads ProgramClass and
            // SubProgramClass back from that same holder.
            HisLoginInfo.HisLoginInfo.LOGIN_NAME = loginName;
            Form window = new Form { Text = "程序列表", ClientSize = new System.Drawing.Size(900, 620) };
            ProgramListForm list = new ProgramListForm { Dock = DockStyle.Fill };
            // Closing the window ends Application.Run, so the first program chosen is the only one
            // printed before ProgramList returns 0.
            list.ChooseProgram += (sender, e) =>
            {
                Console.WriteLine(HisLoginInfo.HisLoginInfo.ProgramClass + " " + HisLoginInfo.HisLoginInfo.SubProgramClass);
                window.Close();
            };
            window.Controls.Add(list);
            // 权限管理只给 ADMIN 显示，由宿主决定
            list.ShowPermission = loginName.ToUpper() == "ADMIN";
            list.Init();
            // Blocks on the UI loop until the window closes.
            Application.Run(window);
            return 0;
        }
    
        /// <summary>
        /// 医院打印名称、从 Web 服务器取的图片大小、病区的在院病人
        /// </summary>
        private static int ResourceInfo(string imageName, string wardCode)
        {
            Console.WriteLine("医院: " + HisDataBuffer.HOSPITAL_PRINT_NAME);
            Image image = ComResource.GetImage(imageName);
            // A null image prints 没有 instead of a size.
            Console.WriteLine("图片 " + imageName + ": " + (image == null ? "没有" : image.Width + "x" + image.Height));
            // Fills HisDataBuffer.patList, which the loop below reads, so this call must come
            // first.
            HisDataBuffer.GetInPatListByWardCode(wardCode);
            foreach (HisDataStructs.V_IN_PAT_LIST pat in HisDataBuffer.patList)
            {
                Console.WriteLine("在院 " + pat.VISIT_ID + " " + pat.PAT_NAME);
            }
            return 0;
        }
    
        /// <summary>
        /// HIS 医保模块：从 Web 服务器取医保插件，按险种初始化、登录，对住院号执行一个操作并打印返回
        /// </summary>
        private static int Insure(string unitId, string visitNo, string operation, string effect)
        {
            // Both variables are set before the plugin assembly is loaded and instantiated. A
            // missing setting gives null, which removes the variable from the process.
            Environment.SetEnvironmentVariable("LHHIS_CARD_FILE", ConfigurationManager.AppSettings["InsureCardFile"]);
            Environment.SetEnvironmentVariable("LHHIS_LEDGER_FILE", ConfigurationManager.AppSettings["InsureLedgerFile"]);
            // Assembly.CreateInstance returns null when the type is not found. The cast then
            // yields null, and InitObject on the next line fails.
            InsureLib.InsureBase insure = (InsureLib.InsureBase)ComResource.GetAssembly("Insure.dll").CreateInstance("Insure.ZentaTia");
            Console.WriteLine("InitObject: " + insure.InitObject(unitId));
            // The first InsureInit call takes the login settings and its return is ignored. The
            // second call, with "", is the one printed.
            insure.InsureInit(new InsureLib.InsureLogin
            {
                HOSPITAL_INSURE_NO = ConfigurationManager.AppSettings["HospitalInsureNo"],
                AGENCIES_NO = ConfigurationManager.AppSettings["AgenciesNo"],
                STAFF_INSURE_NO = ConfigurationManager.AppSettings["StaffInsureNo"],
                STAFF_INSURE_PWD = ConfigurationManager.AppSettings["StaffInsurePwd"]
            });
            Console.WriteLine("InsureInit: " + insure.InsureInit(""));
            // The finally block runs InsureShutDown after every operation, including the usage
            // fallback and exceptions. It does not run when InitObject or InsureInit throws, since
            // those calls sit before the try.
            try
            {
                switch (operation)
                {
                    case "readcard":
                        InsureLib.PATIENT_INSURE_INFO card = insure.InsureReadCard(unitId);
                        Console.WriteLine(card.INSURANCE_NO + " " + card.INSURANCE_UNIT_CODE + " " + card.INSURANCE_INTERFACE_ID);
                        return 0;
                    case "register":
                        Console.WriteLine(insure.InsureAdmissionRegister(visitNo));
                        return 0;
                    case "cancel":
                        Console.WriteLine(insure.InsureAdmissionRegisterCancel(visitNo));
                        return 0;
                    case "upload":
                        Console.WriteLine(insure.InsureUploadAllFee(visitNo));
                        return 0;
                    case "deletefee":
                        // effect is "" when the fifth argument was not given.
                        Console.WriteLine(insure.InsureDeleteFee(visitNo, effect));
                        return 0;
                    case "discharge":
                        Console.WriteLine(insure.InsureDischargeRegister(visitNo, effect));
                        return 0;
                    default:
                        Console.WriteLine(Usage);
                        return 2;
                }
            }
            finally
            {
                Console.WriteLine("InsureShutDown: " + insure.InsureShutDown(""));
            }
        }
    
        /// <summary>
        /// 病案室的病历操作类
        /// </summary>
        private class Archive : Usual.Public_AM
        {
        }

        /// <summary>
        /// 病人的姓名、科室、床位、病案状态和病历文件；给出用户和模块时，该用户能否看该模块
        /// </summary>
        private static int Patient(string caseNo, string userId, string moduleId)
        {
            Console.WriteLine("姓名: " + Usual.Public_BR.GetPatientName(caseNo));
            Console.WriteLine("科室: " + Usual.Public_BR.GetDeName(Usual.Public_BR.GetDe_Id(caseNo)));
            Console.WriteLine("床位: " + Usual.Public_BR.Sickbed_cod(caseNo));
            Console.WriteLine("病案状态: " + Usual.Public_AM.GetCaseHistoryState(caseNo));
            // The key is the case number, an underscore, and the in-hospital value. For example,
            // "A100" and "2" give "A100_2". The first two columns of each returned row are
            // printed.
            foreach (System.Data.DataRow file in new Archive().GetFileInfo(caseNo + "_" + Usual.Public_BR.GetBeInHospital(caseNo)).Rows)
            {
                Console.WriteLine("病历文件: " + file[0] + " " + file[1]);
            }
            // userId is null only when Main got two arguments.
            if (userId != null)
            {
                Console.WriteLine("可看模块 " + moduleId + ": " + new Usual.SystemPopedomManage().ValidateUserSeeMo(moduleId, userId));
            }
            return 0;
        }
    }
}
