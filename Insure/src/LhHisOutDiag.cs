namespace Insure
{
    /// <summary>
    /// One discharge diagnosis; an inpatient stay may produce several of these.
    /// </summary>
    public struct LhHisOutDiag
    {
        public string icd;			    //诊断代码
        /// <summary>
        /// Only the values 1, 2 and 3 are listed, yet the field is a string, so nothing here
        /// enforces that range.
        /// </summary>
        public string cure_effect;      //诊断类型 1、西医；2、中医；3、民族医
	}
}
