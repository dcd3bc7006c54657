/*
 * Boolean object-model parameter for tilt-correction manual mode. TiltCorrection creates it and
 * shares it with TiltCorrectionIsOn.
 */
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class TiltCorrectionManualMode : ObjectModelParameterBoolean, ITiltCorrectionManualMode
    {
        public TiltCorrectionManualMode(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
        }
    }
}
