namespace dalmetia
{
    /// <summary>  
    /// 组合框下拉列表项类  
    /// </summary>  
    public class MyComboItem
    {
        /// <summary>  
        /// 下拉列表显示文本  
        /// </summary>  
        public string Text { get; set; }
        /// <summary>  
          
        /// 项值  
        /// </summary>  
        public object Value { get; set; }

        /// <summary>  
        /// 无参构造函数  
        /// </summary>  
        public MyComboItem()
        {
        }

        /// <summary>  
        /// 有参构造函数  
        /// </summary>  
        /// <param name="config">下拉列表显示文本</param>  
        /// <param name="ord">项值</param> 

        public MyComboItem(string config, object ord)
        {
            // Text and Value are bound by name in MyControlHelper, so renaming them breaks that
            // binding without a compile error.
            Text = config;
            Value = ord;
        }
        /// <summary>
        /// Lists that hold items directly, such as ComboBoxEdit items, show this text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
