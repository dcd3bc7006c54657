using System;

using Rendario.Applications.SAL.Infrastructure;

using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// The off-line control for the UCModeControl interface
    /// </summary>
    internal class UCModeControlOffline : IUCModeControl
    {
        #region Private Fields

        /// <summary>
        /// Created once in the constructor, so every read of ElectronBeamAutoBeamMode returns the
        /// same instance.
        /// </summary>
        private readonly ElectronBeamAutoBeamMode electronBeamAutoBeamMode;

        #endregion Private Fields

        #region Public Events

        /// <summary>
        /// Target value event for the IWritableTargetValue interface implementation
        /// </summary>
        public event EventHandler<Rendario.EventArgs<bool>> TargetValueChanged;

        /// <summary>
        /// Raise the TargetValueChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnTargetValueChanged(Rendario.EventArgs<bool> e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null test and the call cannot cause a null reference.
            EventHandler<Rendario.EventArgs<bool>> handler = TargetValueChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Controllable event
        /// </summary>
        public event EventHandler<Rendario.EventArgs<bool>> ControllableChanged;

        /// <summary>
        /// Raise the ControllableChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnControllableChanged(Rendario.EventArgs<bool> e)
        {
            EventHandler<Rendario.EventArgs<bool>> handler = ControllableChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Public Events

        #region Public Methods

        /// <summary>
        /// Instantiate the IUCModeControl interface
        /// </summary>
        public UCModeControlOffline()
        {
            // Built with a null session, so this instance is not tied to any session.
            electronBeamAutoBeamMode = new ElectronBeamAutoBeamMode(null, "AutoBeamMode");
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// These values are derived from the ElectronBeamAutoBeamMode class
        /// </summary>
        public bool IsAvailable { get { return false; } }

        /// <summary>
        /// These values are derived from the ElectronBeamAutoBeamMode class
        /// </summary>
        bool ITargetValue<bool>.TargetValue { get { return false; } }

        /// <summary>
        /// These values are derived from the ElectronBeamAutoBeamMode class
        /// </summary>
        bool IWritableTargetValue<bool>.TargetValue { get; set; }

        /// <summary>
        /// These values are derived from the ElectronBeamAutoBeamMode class
        /// </summary>
        public bool IsControllable { get { return true; } }

        #endregion Properties

        #region IUCModeControl Members

        /// <summary>
        /// Gets the IElectronBeamAUtoMode for the IUCModecontrol interface.
        /// </summary>
        public IElectronBeamAutoBeamMode ElectronBeamAutoBeamMode
        {
            // IsAvailable reports false here, yet this getter still hands back the object built in
            // the constructor rather than null.
            get 
            {
                return electronBeamAutoBeamMode;
            }
        }

        #endregion IUCModeControl Members
    }
}
