/*
 * Returns the first class row of a mode whose inclusive point range holds rankPoint, or null; 3500
 * matches a row spanning 3000 to 3999.
 */
using System.Collections.Generic;

public class VersusUserGroupPointTBL
{
    private static readonly List<VersusUserGroupPointData> datas = TableUtil.Load<VersusUserGroupPointData>("VersusUserGroupPointTBL");

    public static VersusUserGroupPointData GetData(Versus.eModeType modeType, int rankPoint)
    {
        return datas.Find(data => data.modeType == modeType && data.minPoint <= rankPoint && rankPoint <= data.maxPoint);
    }
}
