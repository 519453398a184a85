namespace HisDataStructsEmr
{
    /// <summary>
    /// 看诊病人信息
    /// </summary>
    public class PAT_VISIT_INFO
    {
    }
}
