/*
 * Plain settable model of one view row; each property name stands for a column name.
 */
namespace HisDataStructs
{
    /// <summary>
    /// 在院病人（视图 V_IN_PAT_LIST 的一行）
    /// </summary>
    public class V_IN_PAT_LIST
    {
        public long VISIT_ID { get; set; }
        public string PAT_NAME { get; set; }
        public string WARD_CODE { get; set; }
    }
}
