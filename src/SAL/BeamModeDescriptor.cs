namespace Rendario.Applications.SAL
{
    /// <summary>
    /// One beam mode, known to the user by its UserString.
    /// </summary>
    public class BeamModeDescriptor
    {
        public BeamModeDescriptor(string userString)
        {
            this.UserString = userString;
        }

        public string UserString { get; private set; }
    }

    public class AllowedModesChangedEventArgs : EventArgs
    {
    }

    public class CurrentModeChangedEventArgs : EventArgs
    {
        public BeamModeDescriptor CurrentMode { get; set; }
    }
}
