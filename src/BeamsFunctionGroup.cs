/*
 * Builds the beam objects for a session from per-beam configuration settings and exposes them by
 * beam type. The constructor tries the electron, ion and infrared beams in that order. Each goes
 * through a protected virtual factory that logs any exception and returns null. Only non-null
 * beams enter the beams dictionary, so the typed properties return null for a failed beam and the
 * indexer throws. The infrared factory also keeps the unwrapped instance in a field, and
 * Initialize later uses that field to pass on the microscope parent. AvailableBeams is read from
 * the offline configuration singleton, not from the dictionary.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SAL.Infrastructure;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Rendario.Common.Metadata;
namespace Rendario.Applications.SAL.Beams
{

    #region Usings
    #endregion

    public class BeamsFunctionGroup : FunctionGroup, IBeams
    {
        /// <summary>
        /// Prefix for every beam object-model path. Combined with the electron name it yields
        /// "Instrument.Beams.ElectronBeam".
        /// </summary>
        private const string BeamsObjectModelName = "Instrument.Beams";
        private const string ElectronBeamObjectModelName = "ElectronBeam";
        private const string IonBeamObjectModelName = "IonBeam";
        private const string InfraredBeamObjectModelName = "InfraredBeam";
        /// <summary>
        /// Unwrapped infrared beam, assigned inside CreateInfraredBeam. Initialize calls it
        /// directly rather than going through the policy-injection wrapper stored in the
        /// dictionary.
        /// </summary>
        private InfraredBeam infraredBeam;

        #region Constructors & destructor
        public BeamsFunctionGroup(ISALConfiguration configuration, ISessionInformation sessionInfo)
          : base(configuration, sessionInfo)
        {
            var electronBeamObjectModelName = String.Format("{0}.{1}", BeamsObjectModelName, ElectronBeamObjectModelName);
            // This settings lookup runs outside the factory's try block, so an exception thrown
            // here escapes the constructor instead of being logged.
            var electronBeamSettings = configuration.BeamSettingsCollection[BeamType.ElectronBeam];
            var electronBeam = CreateElectronBeam(electronBeamSettings, sessionInfo, electronBeamObjectModelName);
            // A null result means the factory caught an exception. The type is then left out of
            // the dictionary, so ElectronBeam returns null and this[BeamType.ElectronBeam] throws
            // KeyNotFoundException.
            if (electronBeam != null)
            {
                this.beams.Add(BeamType.ElectronBeam, electronBeam);
            }

            String ionBeamObjectModelName = String.Format("{0}.{1}", BeamsObjectModelName, IonBeamObjectModelName);
            var ionBeamSettings = configuration.BeamSettingsCollection[BeamType.IonBeam];
            var ionBeam = CreateIonBeam(ionBeamSettings, sessionInfo, ionBeamObjectModelName);
            if (ionBeam != null)
            {
                this.beams.Add(BeamType.IonBeam, ionBeam);
            }

            String infraredBeamObjectModelName = String.Format("{0}.{1}", BeamsObjectModelName, InfraredBeamObjectModelName);
            var infraredBeamSettings = configuration.BeamSettingsCollection[BeamType.InfraredBeam];
            // This local hides the field of the same name. The field was already set inside
            // CreateInfraredBeam, and this value is the wrapped interface.
            var infraredBeam = CreateInfraredBeam(infraredBeamSettings, sessionInfo, infraredBeamObjectModelName);
            if (infraredBeam != null)
            {
                this.beams.Add(BeamType.InfraredBeam, infraredBeam);
            }
        }


        #endregion Constructors & destructor

        #region Initialization

        /// <summary>
        /// Call after construction. It stores the parent microscope and forwards it only to the
        /// infrared beam, and only if the infrared field was set.
        /// </summary>
        public void Initialize(IMicroscope microscope)
        {
            base.microscopeParent = microscope;
            if (this.infraredBeam != null)
            {
                this.infraredBeam.Initialize(this.microscopeParent);
            }
        }

        #endregion

        #region ObjectModelObject factories
        protected virtual IElectronBeam CreateElectronBeam(IBeamSettings settings, ISessionInformation sessionInfo, string fullElectronBeamObjectModelName)
        {
            IElectronBeam beam;
            try
            {
                // Policy injection creates the ElectronBeam from these three constructor arguments
                // and returns it typed as IElectronBeam. Any exception, including one from the
                // beam's own constructor, is logged and turned into null.
                beam = PolicyInjection.Create<ElectronBeam, IElectronBeam>(sessionInfo, settings, fullElectronBeamObjectModelName);
            }
            catch (Exception e)
            {
                Logger.Write("ElectronBeam not available: " + e.Message, LoggingDefinitions.GetSalOriginator());
                return null;
            }
            return beam;
        }

        protected virtual IIonBeam CreateIonBeam(IBeamSettings settings, ISessionInformation sessionInfo, string fullIonBeamObjectModelName)
        {
            IIonBeam beam;
            try
            {
                beam = PolicyInjection.Create<IonBeam, IIonBeam>(sessionInfo, settings, fullIonBeamObjectModelName);
            }
            catch (Exception e)
            {
                Logger.Write("IonBeam not available: " + e.Message, LoggingDefinitions.GetSalOriginator());
                return null;
            }
            return beam;
        }

        protected virtual IInfraredBeam CreateInfraredBeam(IBeamSettings settings, ISessionInformation sessionInfo, string fullInfraredBeamObjectModelName)
        {
            IInfraredBeam beam;
            try
            {
                // Unlike the other two factories, this one builds the object with new and wraps it
                // afterwards. That order lets the concrete instance be stored in the field first.
                var infraredBeam = new InfraredBeam(sessionInfo, settings, fullInfraredBeamObjectModelName);
                this.infraredBeam = infraredBeam;
                beam = PolicyInjection.Wrap<IInfraredBeam>(infraredBeam);
            }
            catch (Exception e)
            {
                Logger.Write("InfraredBeam not available: " + e.Message, LoggingDefinitions.GetSalOriginator());
                return null;
            }
            return beam;
        }
        #endregion

        private readonly Dictionary<BeamType, IBeam> beams = new Dictionary<BeamType, IBeam>();

        #region IBeams Members

        /// <summary>
        /// Singleton ElectronBeam instance
        /// </summary>
        public IElectronBeam ElectronBeam
        {
            get
            {
                // ContainsKey guards the lookup, so a beam that was never created yields null
                // instead of an exception.
                if (this.beams.ContainsKey(BeamType.ElectronBeam))
                {
                    return this.beams[BeamType.ElectronBeam] as IElectronBeam;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Singleton IonBeam instance
        /// </summary>
        public IIonBeam IonBeam
        {
            get
            {
                if (this.beams.ContainsKey(BeamType.IonBeam))
                {
                    return this.beams[BeamType.IonBeam] as IIonBeam;
                }
                else
                {
                    return null;
                }
            }
        }

        public IInfraredBeam InfraredBeam
        {
            get
            {
                if (this.beams.ContainsKey(BeamType.InfraredBeam))
                {
                    return this.beams[BeamType.InfraredBeam] as IInfraredBeam;
                }
                else
                {
                    return null;
                }
            }
        }

        public ICollection<BeamType> AvailableBeams
        {
            get
            {
                // Read from the configuration on every call. The list can therefore name a beam
                // whose creation failed and which is absent from the dictionary.
                var cfg = OffLineSalConfigurationSingleton.GetConfiguration();
                return cfg.AvailableBeams.AsReadOnly();
            }
        }


        public IBeam this[BeamType beamType]
        {
            get
            {
                // Unlike the typed properties, this indexer does no ContainsKey check. A beam type
                // that was not created throws KeyNotFoundException.
                return this.beams[beamType];
            }
        }
        #endregion
    }
}
