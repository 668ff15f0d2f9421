/// <summary>
/// Loads VersusDefineTBL once and keeps only its first row.
/// </summary>
public class VersusDefineTBL
{
    private static readonly VersusDefineData data = TableUtil.Load<VersusDefineData>("VersusDefineTBL")[0];

    public static VersusDefineData GetData()
    {
        return data;
    }
}
