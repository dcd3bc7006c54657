using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The microscope that the caller hands to BeamsFunctionGroup.Initialize.
    /// </summary>
    public interface IMicroscope
    {
        IImaging Imaging { get; }
    }

    public interface IImaging
    {
        IDetectorManager DetectorManager { get; }
    }

    public interface IDetectorManager
    {
        /// <summary>
        /// The detector attached to the given beam, or null when none is.
        /// </summary>
        Detector GetAttachedDetector(BeamType beamType);
    }

    public class Detector
    {
        public Detector(DetectorType detectorType)
        {
            this.DetType = detectorType;
        }

        public DetectorType DetType { get; private set; }
    }

    public enum DetectorType
    {
        HighResolutionOptical,
        HighResolutionOpticalLowMag,
        NarrowOptical,
        InfraredCamera
    }
}
