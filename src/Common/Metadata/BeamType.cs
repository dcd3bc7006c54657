namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The kinds of beam. Every spelling of one beam has the same value, so a switch on any of
    /// them treats the beam alike.
    /// </summary>
    public enum BeamType
    {
        None,
        Electron,
        Ion,
        Infrared,
        StagingMacro,
        GRID_REFERENCE,
        PATTERN_SCANNING,
        TILT_PLANE_TILT_POINT,
        ElectronBeam = Electron,
        ELECTRON_BEAM = Electron,
        IonBeam = Ion,
        ION_BEAM = Ion,
        InfraredBeam = Infrared
    }
}

namespace Rendario.Common.Metadata.Interfaces
{
}
