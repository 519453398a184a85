namespace Insure
{
    /// <summary>
    /// The fields carry no access modifier, so they are private and cannot be set or read from
    /// outside the struct.
    /// </summary>
    public struct LhHisStdItem
    {
        /// <summary>
        /// Needs a constructor or other member inside the struct before any value can be set.
        /// </summary>
        string inter_id;        //医保(等级)项目	
        string item_class;      //所属类  
        string item_name;       //项目名称    
        string item_spec;       //项目规格    
        string units;           //计价单位    
        string price;           //计价标准    
        string s_price;         //省内计价标准
        string std_price;       //国标计价标准
        string change_mask;     //更改标识     
        string input_code;      //输入码   	
    }
}
