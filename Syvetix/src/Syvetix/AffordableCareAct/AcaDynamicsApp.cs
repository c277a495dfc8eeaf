/*
 * Two app values, DPI and TFC, fixed explicitly at 0 and 1.
 */
namespace Syvetix.AffordableCareAct
{
    public enum AcaDynamicsApp
    {
        DPI = 0,
        TFC = 1,
    }
}
