/*
 * Exposes a boolean object-model parameter as IATubeOvercurrentProtectionIsActivated; all
 * behaviour comes from ObjectModelParameterBoolean, and the constructor only passes session and
 * name on.
 */
using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class ATubeOvercurrentProtectionIsActivated : ObjectModelParameterBoolean, IATubeOvercurrentProtectionIsActivated
    {
        #region constructors
        public ATubeOvercurrentProtectionIsActivated(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {

        }
        #endregion
    }
}
