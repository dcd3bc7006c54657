using Rendario.Common.Types;
using Rendario.Common.Metadata.Interfaces;

using Rendario.Applications.SAL.Infrastructure;

using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// The off-line control for the Electron Beam lens mode control interface.
    /// </summary>
    internal class ElectronBeamLensModeControl : ElectronBeamLensModeControlBase
    {
        #region Constructor
        /// <summary>
        /// Constructor that uses the ElectronLensModeControl base class constructor
        /// </summary>
        /// <param name="sessionInfo">is not used in this constructor</param>
        /// <param name="objectModelObjectName">is not used in this constructor</param>
        public ElectronBeamLensModeControl(ISessionInformation sessionInfo, string objectModelObjectName)
            : base(sessionInfo, objectModelObjectName)
        {
        }
        #endregion
    }
}
