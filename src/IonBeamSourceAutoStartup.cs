using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

using Rendario.Applications.SAL.Infrastructure;


namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// Not supported in this revision.
    /// </summary>
    /// <remarks>
    /// Note that this object is not singleton and thus not persistent.
    /// </remarks>
    public class IonBeamSourceAutoStartup : IIonBeamSourceAutoStartup
    {
        #region IIonBeamSourceAutoStartup Members

        /// <summary>
        /// Always reports failed, so callers never see a successful auto startup offline.
        /// </summary>
        public ActionState State { get { return ActionState.failed; } }

        #endregion

    }
}
