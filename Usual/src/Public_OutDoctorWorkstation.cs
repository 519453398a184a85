/*
 * Provides one query helper that loads symptom rows through the OUT_SYMPTOM data-access class,
 * filtered by state and optionally by name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using DBUtility;
using DBEmr.BLL;
using DBEmr.DAL;


namespace Usual
{
    public class Public_OutDoctorWorkstation
    {
        public Public_OutDoctorWorkstation()
        { 

        }
       
       public  DataSet GetSymptomInfi(string sy_state, string sy_deName)
        {
            DBEmr.DAL.OUT_SYMPTOM sy_bll = new DBEmr.DAL.OUT_SYMPTOM();
            DataSet ds=new DataSet();
            // Code "00" returns every row whose OUT_SYMPTOM_STATE is '0'. Any other code also
            // requires OUT_SYMPTOM_DE to equal sy_deName, with quotes doubled and null treated as
            // empty.
            if (sy_state == "00") ds = sy_bll.GetList("OUT_SYMPTOM_STATE='0'"); 
            else ds = sy_bll.GetList("OUT_SYMPTOM_STATE='0' and OUT_SYMPTOM_DE='"+(sy_deName ?? "").Replace("'", "''")+"'");           
          
            return ds;
        }
       
       

    }
}
