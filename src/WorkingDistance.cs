/*
 * Length control item on the NoDegauss float base, exposed as IWorkingDistance, that also
 * implements INoDegaussTargetValue<Length>.
 */
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class WorkingDistance : ObjectModelControlItemFloatNoDegauss<Length>, IWorkingDistance
    {

        #region constructors
        public WorkingDistance(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {

        }
        #endregion

        #region INoDegaussTargetValue<Length> members
        /// <summary>
        /// This write-only interface property forwards to the TargetValueNoDegauss member of this
        /// class or its base, so callers holding only the interface can reach that member.
        /// </summary>
        Length INoDegaussTargetValue<Length>.TargetValueNoDegauss
        {
            set { TargetValueNoDegauss = value; }
        }
        #endregion
    }
}
