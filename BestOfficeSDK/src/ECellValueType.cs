namespace BestOfficeSDK
{
    public enum ECellValueType
    {
       /// <summary>
       /// Values start at 1, so default(ECellValueType) is 0 and matches no member.
       /// </summary>
       eCellValueType_IsBoolean =  1,  // 布尔值：导致 ValueObject.IsBoolean == true
       eCellValueType_IsDateTime = 2,// 日期时间数据：使 ValueObject.IsDateTime 等于 true
       eCellValueType_IsEmpty = 3, // 一个空数值：使 ValueObject.IsEmpty 等于 true
       eCellValueType_IsNumeric = 4,// 一个数值：使 ValueObject.IsNumeric 等于 true
       eCellValueType_IsText = 5,//  一个文本值：使 ValueObject.IsText 等于 true

    }
}
