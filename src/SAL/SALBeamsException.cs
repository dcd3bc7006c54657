using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Raised when a beams call cannot be carried out.
    /// </summary>
    public class SALBeamsException : Exception
    {
        public SALBeamsException(string message)
            : base(message)
        {
        }

        public SALBeamsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
