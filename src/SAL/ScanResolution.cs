namespace Rendario.Applications.SAL
{
    /// <summary>
    /// A scan resolution in pixels; two resolutions of the same size are equal.
    /// </summary>
    public struct ScanResolution
    {
        public ScanResolution(int width, int height)
            : this()
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }

    /// <summary>
    /// Carries the new resolution in Value.
    /// </summary>
    public class ScanResolutionChangedEventArgs : EventArgs<ScanResolution>
    {
        public ScanResolutionChangedEventArgs(ScanResolution resolution)
            : base(resolution)
        {
        }
    }

    /// <summary>
    /// The ways a beam scans: the whole frame, a reduced area, or one spot.
    /// </summary>
    public enum ScanMode
    {
        FullFrame,
        ReducedArea,
        Spot
    }
}
