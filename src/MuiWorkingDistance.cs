/*
 * Length control item built on the NoDegauss float base and exposed as IMuiWorkingDistance; it
 * adds only a pass-through constructor.
 */
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class MuiWorkingDistance : ObjectModelControlItemFloatNoDegauss<Length>, IMuiWorkingDistance
    {

        #region constructors
        public MuiWorkingDistance(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {

        }
        #endregion
    }
}
