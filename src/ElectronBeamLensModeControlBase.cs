using System.Collections.Generic;

using Rendario.Common.Types;

using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// This class is the base for the electron beam lens control interface.
    /// </summary>
    internal class ElectronBeamLensModeControlBase : IElectronBeamLensModeControl
    {
        #region Constructors
        /// <summary>
        /// This constructor is derived from the ElectronBeamLensModeControlBase interface
        /// </summary>
        /// <param name="sessionInfo">sessionInfo is not used in this class</param>
        /// <param name="objectModelObjectName">objectModelObjectname is not used in this class</param>
        public ElectronBeamLensModeControlBase(ISessionInformation sessionInfo, string objectModelObjectName)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get the available beam lens modes
        /// </summary>
        public IList<ElectronBeamLensMode> AvailableModes
        {
            // A new list is built on each read, so a caller that changes the returned list does
            // not alter what later callers see.
            get
            {
                List<ElectronBeamLensMode> result = new List<ElectronBeamLensMode>();
                result.Add(ElectronBeamLensMode.Focus);
                result.Add(ElectronBeamLensMode.LowMag);
                return result;
            }
        }

        private ElectronBeamLensMode lensMode = ElectronBeamLensMode.Focus;

        /// <summary>
        /// Get or set a beam lens mode
        /// </summary>
        public ElectronBeamLensMode LensMode
        {
            // Focus until another mode is set.
            get
            {
                return lensMode;
            }
            set
            {
                lensMode = value;
            }
        }

        /// <summary>
        /// Check if this system is available.
        /// </summary>
        public bool IsAvailable { get { return true; } }

        #endregion
    }
}
