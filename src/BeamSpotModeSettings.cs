using System.Windows;
using Rendario.Applications.SAL.Infrastructure;
namespace Rendario.Applications.SAL.Beams
{
    #region Usings
    #endregion

    /// <summary>
    /// Class representing the beam spot mode settings interface of the SAL.
    /// </summary>
    /// <remarks>
    /// Note that this object is not singleton and thus not persistent.
    /// </remarks>
    public class BeamSpotModeSettings : IBeamSpotModeSettings
    {

        #region Constructors & destructor
        public BeamSpotModeSettings(ISessionInformation sessionInfo, string beamSpotModeSettingObjectName)
        {
        }
        #endregion Constructors & destructor

        public Point Position
        {
            get; set;
        }

        public Point CorrectedPosition
        {
            get; set;
        }
    }
}
