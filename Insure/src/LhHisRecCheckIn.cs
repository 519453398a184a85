/*
 * Carries nine text fields of a check-in record as one value type. A default instance holds null
 * in every field, so readers must set or test each field before use.
 */
namespace Insure
{
    public struct LhHisRecCheckIn
    {
        public string hosp_no;			            //医院编号
        public string private_code;		            //收据编号
        public string insure_no;		            //社会保障号码
        public string getsure_unit_no;		        //统筹区域编号
        public string insure_name;		            //病人姓名
        public string insure_sex;		            //性别
        public string insure_birth;		            //出生年月
        public string id_card_no;		            //身份证号
        public string unit_no;			            //医疗保险费单位编码
    }
}
