namespace Insure
{
    /// <summary>
    /// One billed item; price, amount and days are strings, so any arithmetic must parse them
    /// first.
    /// </summary>
    public struct LhHisRcptItem
    {
        public string getsure_unit_no;  //计费时点医疗保险统筹区域编码
        public string r_date;			//费用日期
        public string rcpt_no;			//收据号
        public string insure_no;		//社会保障号码
        public string rcpt_sno;			//流水号
        public string doctor_id;		//医师编码
        public string dept_id;			//科室代码
        public string opt_no;			//操作员编码
        public string hosp_no;			//医院编号
        public string item_class;		//所属类
        public string inter_id;			//医保项目
        public string price;			//单价
        public string amount;			//数量
        /// <summary>
        /// The days field is only meaningful for drug charges.
        /// </summary>
        public string days;			    //存药天数（仅适用于药品费用）
        public string units;	        //单位
    }
}
