/*
 * Holds one insurance card record as seventy-one public string fields, covering balances, yearly
 * totals, counts and dates. Because every amount is kept as text, any code that computes with one
 * must parse it first. As a struct, the record is copied on assignment or when passed by value,
 * and a default instance has null in every field. No member validates or converts input, so format
 * and range rules rest with the code that fills the record.
 */
namespace Insure
{
    public struct LhHisRecInsureCard
    {
        public string getsure_unit_no                       ;//计费时点医疗保险统筹区域编码
        public string   insure_card_no                      ;//卡号码
        public string   insure_no                           ;//社会保障号码
        public string   id_card_no                          ;//身份证号
        public string   insure_type                         ;//险种类型
        /// <summary>
        /// Dates are text, and no format is enforced here. Any parsing, and the layout it expects,
        /// belong to the code that reads and writes the record.
        /// </summary>
        public string   r_date                              ;//参保日期
        public string   insure_mask                         ;//个人状态
        /// <summary>
        /// Stored as text like every other balance here. A caller must parse it before arithmetic,
        /// and parsing fails if the field was never set and is still null.
        /// </summary>
        public string   p_acct_cost                         ;//个人帐户余额
        public string   p_pay_cost                          ;//个人实际缴费
        public string   insure_payed                        ;//特殊情况下个人异地垫付和重病费用
        public string   last_date                           ;//上次转出日期
        public string   private_code                        ;//医院代码
        public string   last_hospital                       ;//上次医院编码
        public string   getsure_unit_name                   ;//统筹区域名称
        public string   card_code                           ;//医保卡代码
        public string   acct_today                          ;//当日个人帐户划入总额
        /// <summary>
        /// Counts such as this one are text too, so comparing them as strings orders them by
        /// characters, not by value: "10" sorts before "9".
        /// </summary>
        public string   cur_year                            ;//今年结算次数
        public string   last_hospital_level                 ;//上次医院等级
        public string   cur_first_pay                       ;//年度起付标准累计
        public string   mk_sum                              ;//年度累计起付总额
        public string   per_sum                             ;//个人帐户月缴费总额
        public string   pub_pay_sum                         ;//门诊统筹年度累计
        /// <summary>
        /// Carries the same descriptive comment as cur_first_pay but is a separate field, so each
        /// one must be filled and read on its own.
        /// </summary>
        public string   first_pay_sum                       ;//年度起付标准累计
        public string   priv_pay_sum                        ;//年度大额累计
        public string   pub_defray_sum                      ;//统筹报销
        public string   last_rcpt_no                        ;//上次门诊号
        public string   last_sum                            ;//上次个人帐户金额
        public string   alter_date                          ;//本年度转移情况
        public string   times                               ;//医院住院登记次数
        public string   timec                               ;//医院门诊登记次数
        public string   timeh                               ;//医院急诊登记次数
        public string   salary                              ;//退休职工
        public string   last_go                             ;//上次门诊公务员转出金额
        public string   last_get_div                        ;//上次门诊公务员结转次数
        public string   per_in                              ;//本年度个人帐户滚入总额
        public string   per_in_get                          ;//年度个人帐户滚入总额
        public string   pay_in                              ;//个人本年度累计缴费
        public string   per_div                             ;//个人帐户月均缴费总额
        public string   pay_div                             ;//本省内个人缴费累计
        public string   insure_name                         ;//姓名
        public string   insure_sex                          ;//性别
        public string   insure_outtype                      ;//退休、在职
        public string   insure_birth                        ;//出生年月
        public string   insure_add_date                     ;//参保时间
        public string   unit_no                             ;//单位编码
        public string   cur_other_pay                       ;//其它统筹年度累计
        public string   other_pay_sum                       ;//其它统筹累计
        public string   insure_vol                          ;//参保次数
        public string   hospital                            ;//医院计费次数
        public string   unit_go                             ;//单位缴费月转出额
        public string   unit_go_yes                         ;//单位缴费滚动额
        public string   per_go                              ;//单位缴费个人账户余额转出额
        public string   per_go_yes                          ;//单位缴费个人账户余额可滚动额
        public string   other_go                            ;//大额账户余额转出额
        /// <summary>
        /// Described the same as other_go, yet kept as a distinct field, so setting one does not
        /// change the other.
        /// </summary>
        public string   other_go_yes                        ;//大额账户余额转出额
        public string   err_go                              ;//错判结转额
        /// <summary>
        /// Same description as err_go, and likewise a separate field with its own value.
        /// </summary>
        public string   err_go_yes                          ;//错判结转额
        public string   discount_sum                        ;//优惠累计
        public string   unit_append                         ;//所属统筹
        public string   add_sum1                            ;//附加费1
        public string   add_sum2                            ;//附加费2
        public string   last_go_no_get                      ;//上年一次性不足起付线结转金额
        public string   hosp_Start                          ;//定点开始时间
        public string   max_pay                             ;//个人年累计缴费金额
        /// <summary>
        /// A rate kept as text, which must be converted to a number before it can scale an amount.
        /// </summary>
        public string   independence_rate                   ;//个人号结转比例
        public string   addin_years                         ;//结转次数
        public string   pay_sum                             ;//年度个人现金支付累计
        public string   unit_name                           ; //单位名称
        public string   tbdj                                ; //统筹等级代码
        public string   tbmc                                ; //统筹等级名称
        /// <summary>
        /// A flag held as a string rather than a bool, so callers compare its text. An unset flag
        /// is null and matches no value.
        /// </summary>
        public string   qedz_flag;//起付线是否打造
    }
}
