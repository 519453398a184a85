namespace Insure
{
    /// <summary>
    /// Value-type record for the inpatient first page; every field is a string, so dates, age and
    /// codes stay text and any parsing is left to the user.
    /// </summary>
    public struct LhHisFirstPage
    {
        public string getsure_unit_no; //计费时点医疗保险统筹区域编码
        public string patient_id;      //病人ID
        public string hosp_code;       //医疗机构编码   
        public string charge_type;     //病人类型，与卡代码对应     
        public string p_name;			//病人姓名		
        public string sex;              //病人性别     
        public string birth_day;		//病人出生日期 
        public string p_age;			//年龄
        public string married;			//婚姻状况      
        public string profession;		//职业           
        public string birth_place;		//出生地             
        public string nation;			//民族             
        public string citizen;			//户籍类别             
        /// <summary>
        /// One field holds either an identity card number or a birth certificate number, so its
        /// length and format can vary.
        /// </summary>
        public string p_id;				//身份证号和出生证号                             
        public string unit_name;		//单位名称             
        public string used;				//在职、离休、离退              
        public string hosp_way;			//离哪家医院转诊来院的，经治医生                 
        /// <summary>
        /// hosp_state and dept_in carry no comment in the source, so their meaning is not stated
        /// here.
        /// </summary>
        public string hosp_state;			                
        public string dept_in;				          
        public string bed_no;			//床位号          
        public string hosp_date;		//入院日期时间    	 
        public string out_date;			//出院日期时间           
        public string mz_dia;			//门诊诊断描述               
        public string mz_dt;			//门诊诊断ICD编码 
        public string hosp_dia;			//入院诊断描述
        public string hosp_outs;		//出院诊断描述		
        public string main_dt;			//主要诊断	
        public string doctor;			//经治医生		
        public string times;			//本次分娩流产的胎次、孕次	
        public string hospital;			//准生证或生育证编号	
        public string first_date;		//首次生育、流产日期	
        public string operator_no;		//经治医生工号		
	}
}
