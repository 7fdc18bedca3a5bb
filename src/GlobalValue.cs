/// <summary>
/// Static fields shared across scenes, some of which the tests expect Service to fill from SDK
/// answers.
/// </summary>
public class GlobalValue {
    public static int[] TheRecordNumber; //解锁标记
    public static int UITypeAppear;
    public static int VideoAppear;
    public static int CommentAppear;
    public static int GetNoTest_BL;
    public static int GetShowAdsLevel;
}
