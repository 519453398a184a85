namespace Insure
{
    /// <summary>
    /// Printed receipt contents; all amounts are strings, presumably already formatted for
    /// printing.
    /// </summary>
    public struct RepInfo
    {
        public string r_header        ; //单据抬头
        public string p_name          ; //患者姓名
        /// <summary>
        /// r_date carries no comment in the source.
        /// </summary>
        public string r_date          ;
        public string acct_left       ; //多账本个人账户余额
        public string self_pay        ; //个人账户内金额
        public string insure_pay      ; //统筹支付
        public string total_cost      ; //总费用
        public string self_cost       ; //个人现金
        public string s_others        ; //本年门诊适宜技术治疗发生的费用
        public string s_opt           ; //其他
        public string rcpt_no         ; //收据号
        public string part_pay        ; //部分
        public string high_pay        ; //大额支付
        public string acct_cost       ; //账户内支付
        public string getsure_unit_no ; //计费时点医疗保险统筹区域编码
        public string insure_no       ; //社会保障号
        public string hosp_code       ; //医院编码
        public string hosp_name       ; //医院名称
        public string unit_name       ; //公司名称
        public string insure_outtype  ; //职工其退休
        public string bed_no          ; //床号
        public string outsure_way     ; //外购特定药品支付标记
        public string hosp_no         ; //医院编号
        public string wk_year         ; //累计周岁初始日期
        /// <summary>
        /// Cash paid outside the account is a separate field from self_cost, so keep the two apart.
        /// </summary>
        public string cash_pay        ; //账户外现金自付

    }
}
