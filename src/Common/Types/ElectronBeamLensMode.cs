/*
 * Names the two lens modes of the electron beam.
 */
namespace Rendario.Common.Types
{
    public enum ElectronBeamLensMode
    {
        Focus,
        LowMag
    }
}
