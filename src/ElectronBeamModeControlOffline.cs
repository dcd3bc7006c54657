/*
 * Offline beam-mode control whose modes are taken from the configuration singleton at
 * construction. The allowed list is the same list as the available one, so any configured mode can
 * be set. Setting a mode outside that list throws NotSupportedException, and an actual change
 * raises CurrentModeChanged. IsAvailable becomes true and the first mode becomes current only when
 * at least one mode is configured.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    class ElectronBeamModeControlOffline : IBeamModeControl, IIsAvailable, IControllable
    {

        #region IIsAvailable Members
        /// <summary>
        /// Set only in the constructor. It stays false when no modes are configured.
        /// </summary>
        public bool IsAvailable
        {
            get;
            private set;
        }

        #endregion

        #region IControllable Members

        public bool IsControllable
        {
            get { return true; }
        }

        /// <summary>
        /// Nothing in this class calls OnControllableChanged, and IsControllable is constantly
        /// true.
        /// </summary>
        public event EventHandler<EventArgs<bool>> ControllableChanged;

        protected void OnControllableChanged(EventArgs<bool> e)
        {
            EventHandler<EventArgs<bool>> controllableChanged = this.ControllableChanged;
            if (controllableChanged != null)
            {
                controllableChanged(this, e);
            }
        }
        #endregion

        #region IBeamModeControl Members

        public string DescriptionString
        {
            get { return "Offline Beam Mode"; }
        }

        public IList<BeamModeDescriptor> AvailableModes
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the same list instance as AvailableModes, so the two lists are always identical.
        /// </summary>
        public IList<BeamModeDescriptor> AllowedModes
        {
            get { return this.AvailableModes; }
        }

        private BeamModeDescriptor currentMode;

        public BeamModeDescriptor CurrentMode
        {
            get
            {
                return this.currentMode;
            }
            set
            {
                // Assigning the current value again does nothing and raises no event. The
                // comparison uses whatever != means for BeamModeDescriptor.
                if (this.currentMode != value)
                {
                    if (!this.AllowedModes.Contains(value))
                    {
                        throw new NotSupportedException(string.Format("Mode {0} is not in the AllowedModes list.", value.UserString));
                    }
                    this.currentMode = value;
                    // Raises the event inline rather than through OnCurrentModeChanged. The
                    // delegate is copied to a local first, so a handler removed elsewhere cannot
                    // turn it null between the check and the call.
                    var currentModeChanged = this.CurrentModeChanged;
                    if (currentModeChanged != null)
                    {
                        currentModeChanged(this, new CurrentModeChangedEventArgs() { CurrentMode = this.currentMode });
                    }
                }
            }
        }

        public event EventHandler<AllowedModesChangedEventArgs> AllowedModesChanged;

        protected void OnAllowedModesChanged(AllowedModesChangedEventArgs e)
        {
            EventHandler<AllowedModesChangedEventArgs> allowedModesChanged = this.AllowedModesChanged;
            if (allowedModesChanged != null)
            {
                allowedModesChanged(this, e);
            }
        }

        public event EventHandler<CurrentModeChangedEventArgs> CurrentModeChanged;

        protected void OnCurrentModeChanged(CurrentModeChangedEventArgs e)
        {
            EventHandler<CurrentModeChangedEventArgs> currentModeChanged = this.CurrentModeChanged;
            if (currentModeChanged != null)
            {
                currentModeChanged(this, e);
            }
        }
        #endregion

        public ElectronBeamModeControlOffline()
        {
            if (OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamModes != null)
            {
                // The configuration's list is kept by reference, not copied.
                this.AvailableModes = OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamModes;
            }
            else
            {
                this.AvailableModes = new List<BeamModeDescriptor>();
            }
            if (this.AvailableModes != null && this.AvailableModes.Count > 0)
            {
                this.IsAvailable = true;
                // Assigning through the setter runs the allowed-list check and the change event.
                // No handler can be attached yet, because the object is still under construction.
                this.CurrentMode = this.AvailableModes[0];
            }

        }

    }
}
