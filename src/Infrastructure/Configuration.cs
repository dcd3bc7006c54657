using System;
using System.Collections.Generic;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// The session a caller works in; offline none is needed.
    /// </summary>
    public interface ISessionInformation
    {
    }

    public interface ISALConfiguration
    {
        /// <summary>
        /// Settings by beam, with an entry for every beam a function group builds; a null entry
        /// means the beam is not configured.
        /// </summary>
        IDictionary<BeamType, IBeamSettings> BeamSettingsCollection { get; }
    }

    public interface IBeamSettings
    {
        BeamType BeamType { get; }

        BeamSettlingTimes BeamSettlingTimes { get; }
    }

    public class BeamSettings : IBeamSettings
    {
        public BeamType BeamType { get; set; }

        public BeamSettlingTimes BeamSettlingTimes { get; set; }
    }

    /// <summary>
    /// How long a beam takes to settle after its current or its high voltage changed.
    /// </summary>
    public class BeamSettlingTimes
    {
        public ValueChangeSettlingTimes BeamCurrentSettlingTimes { get; set; }

        public ValueChangeSettlingTimes HighVoltageSettlingTimes { get; set; }
    }

    public class ValueChangeSettlingTimes : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Base of the function groups that callers create from the configuration.
    /// </summary>
    public abstract class FunctionGroup
    {
        /// <summary>
        /// The microscope handed to Initialize.
        /// </summary>
        protected IMicroscope microscopeParent;

        protected FunctionGroup(ISALConfiguration configuration, ISessionInformation sessionInfo)
        {
        }
    }

    public static class LoggingDefinitions
    {
        /// <summary>
        /// The logging properties that name the SAL as the originator of an entry.
        /// </summary>
        public static IDictionary<string, object> GetSalOriginator()
        {
            return new Dictionary<string, object> { { "Originator", "SAL" } };
        }
    }

    public class Hint : IHint
    {
    }
}
