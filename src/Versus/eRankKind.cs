/*
 * Kinds of versus ranking; weekly reward rows are keyed by kind.
 */
namespace Versus
{
    public enum eRankKind
    {
        UserRank,
        UserClass,
        MaxSuccessive,
        HomeRun,
        StrikeOut,
        Count,
    }
}
