/// <summary>
/// 两个整数组成的区间
/// </summary>
public class TBetweenInt32
{
    public int nInt1 { get; set; }
    public int nInt2 { get; set; }

    public TBetweenInt32(int first, int second)
    {
        nInt1 = first;
        nInt2 = second;
    }
}
