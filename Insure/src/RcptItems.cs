namespace Insure
{
    /// <summary>
    /// Per-item charge entry; price and amount are strings, so they must be parsed before they can
    /// be used in arithmetic.
    /// </summary>
    public struct RcptItems
    {
        public string inter_id;       //医保项目
        public string amount;         //数量
        public string days;	          //天数
        public string dept_id;	      //科室代码
        public string doctor_id;	  //医师编码
        public string operator_no;	  //操作员编码
        public string r_date;	      //费用日期
        public string insure_no;	  //社会保障号码          

        public string price;          //计价标准    
        /// <summary>
        /// appr_flag is only meaningful for drug charges.
        /// </summary>
        public string appr_flag;	  //药品类型（仅适用于药品费用）	 
    }
}
