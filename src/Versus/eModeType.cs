/*
 * Versus game modes; the versus tables filter rows by this value.
 */
namespace Versus
{
    public enum eModeType
    {
        Action,
        Simulation,
    }
}
