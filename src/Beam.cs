/*
 * Abstract base for a beam that assembles its sub-controls and exposes them through IBeam. The
 * constructor requires settings and builds each child control under a dotted object-model name
 * made from the beam name plus a suffix. It creates most children through PolicyInjection so that
 * calls pass through interception, and it applies the settings last. Beam-current settling times
 * are guarded by a private lock and handed out as clones, while high-voltage settling times live
 * on the HighVoltage object. Subclasses supply the expected-current physics that Apertures uses
 * for beam-current matching. BeamCurrentByCurrentInterface is an internal helper that returns
 * fixed current values.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;
using Rendario.Common.Types;
using Rendario.Generics;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System.Configuration;

namespace Rendario.Applications.SAL.Beams
{
   internal abstract class Beam : IBeam
   {
      #region static member variables

      /// <summary>
      /// These suffixes are appended to the beam's object-model name with a dot; for example, the
      /// beam name "ElectronBeam" gives "ElectronBeam.HorizontalFieldWidth".
      /// </summary>
      protected const string horizontalFieldWidthObjectModelName = "HorizontalFieldWidth";
      protected const string highVoltageObjectModelName = "HV";
      protected const string workingDistanceObjectModelName = "WorkingDistance";
      protected const string eucentricWorkingDistanceObjectModelName = "EucentricWorkingDistance";
      protected const string muiWorkingDistanceObjectModelName = "MUIWorkingDistance";
      protected const string beamShiftObjectModelName = "BeamShift";
      protected const string stigmatorObjectModelName = "Stigmator";
      protected const string aperturesObjectModelName = "Apertures";
      protected const string beamScanningObjectModelName = "Scanning";
      protected const string beamIsBlankedName = "IsBlanked";
      protected const string scanRotationName = "ScanRotation";
      protected const string pixelRatioName = "PixelRatioWidthOverHeight";
	  /// <summary>
	  /// This one is already a dotted path, so joining it to a beam name gives a two-level name
	  /// such as "&lt;beam&gt;.Scanning.DwellTime".
	  /// </summary>
	  protected const string scanningDwellTimeName = "Scanning.DwellTime";
     protected const string beamDiameterName = "Diameter";

      #endregion

      #region member variables

      private readonly string beamObjectModelName;

      /// <summary>
      /// Tilt starts at zero and only subclasses can change it, because the field is protected and
      /// the property is read-only.
      /// </summary>
      protected Angle beamTiltAngle = new Angle(0);
      //Scanning physics section
      private readonly Apertures apertures;
      private readonly IHorizontalFieldWidth horizontalFieldWidth;
      /// <summary>
      /// Created with a null session and a fixed name, not prefixed by the beam's object-model name
      /// like the constructor-built controls.
      /// </summary>
      private IBeamBlanking beamBlanker = new BeamBlanking(null, "BeamBlanker");
      private readonly IBeamCurrent beamCurrent = new BeamCurrent(null, "BeamCurrent");

      private readonly HighVoltage highVoltage;
      /// <summary>
      /// Refers to the same object as highVoltage. It is handed out as IHighVoltage, while the
      /// class keeps the concrete reference for TargetValue and SettlingTimes.
      /// </summary>
      private readonly IHighVoltage highVoltageProxy;

      private readonly IWorkingDistance workingDistance = null;
      private readonly IEucentricWorkingDistance eucentricWorkingDistance;
      private readonly IMuiWorkingDistance muiWorkingDistance;
      private readonly IBeamShift beamShift = null;
      private readonly IHalfOpeningAngle halfOpeningAngle = null;
      private readonly IBeamDiameter beamDiameter=null;
      protected IStigmator stigmator=null;

      //BeamScanning is now public member
      public IBeamScanning Scanning
      {
         get { return beamScanning; }
      }

      protected IBeamScanning beamScanning;
      private readonly IBeamIsOn beamIsOn = new BeamIsOn(null, "BeamIsOn");
      private readonly IPixelRatioWidthOverHeight pixelRatioWidthOverHeight = new PixelRatioWidthOverHeight(null, "PixelRatioWidthOverHeight");
      private readonly IScanRotation scanRotation = new ScanRotation(null, "ScanRotation");

      /// <summary>
      /// Guards beamCurrentSettlingTimes so that reads, clones and writes from different threads do
      /// not interleave.
      /// </summary>
      private readonly object beamCurrentSettlingTimesLock = new object();
      private ValueChangeSettlingTimes beamCurrentSettlingTimes;
      /// <summary>
      /// Created in the constructor after apertures; it is protected so subclasses can reach it
      /// directly.
      /// </summary>
      protected BeamSpot beamSpot = null;

      #endregion member variables

      #region  Construction

      protected Beam(ISessionInformation sessionInfo, IBeamSettings beamSettings, String beamObjectModelName)
      {
         // Checked first, so a missing configuration fails before any child control is created.
         if (beamSettings == null)
         {
            string errMsg = String.Format("No beam settings defined for beam '{0}'", beamObjectModelName);
            throw new ConfigurationErrorsException(errMsg);
         }
         this.beamObjectModelName = beamObjectModelName;
         {
            // Each block declares a local that shadows the class constant of the same name, which
            // is why the Beam. prefix is needed to read the constant.
            var horizontalFieldWidthObjectModelName = String.Format("{0}.{1}", beamObjectModelName, Beam.horizontalFieldWidthObjectModelName);
            horizontalFieldWidth = PolicyInjection.Create<HorizontalFieldWidth, IHorizontalFieldWidth>(new object[] {sessionInfo, horizontalFieldWidthObjectModelName});
         }
         {
            var highVoltageObjectModelName = String.Format("{0}.{1}", beamObjectModelName, Beam.highVoltageObjectModelName);
            // HighVoltage is built directly rather than through PolicyInjection, and it takes the
            // beam type from the settings.
            highVoltage = new HighVoltage(sessionInfo, highVoltageObjectModelName, beamSettings.BeamType);
            highVoltageProxy = highVoltage;
         }
         {
            var workingDistanceObjectModelName = String.Format("{0}.{1}", beamObjectModelName, Beam.workingDistanceObjectModelName);
            workingDistance = PolicyInjection.Create<WorkingDistance, IWorkingDistance>(new object[] {sessionInfo, workingDistanceObjectModelName});
            var eucWorkingDistanceObjectModelName = String.Format("{0}.{1}", beamObjectModelName, Beam.eucentricWorkingDistanceObjectModelName);
            eucentricWorkingDistance = PolicyInjection.Create<EucentricWorkingDistance, IEucentricWorkingDistance>(new object[] { sessionInfo, eucWorkingDistanceObjectModelName });
            var muiWorkingDistanceObjectModelName = String.Format("{0}.{1}", beamObjectModelName, Beam.muiWorkingDistanceObjectModelName);
            muiWorkingDistance = PolicyInjection.Create<MuiWorkingDistance, IMuiWorkingDistance>(new object[] { sessionInfo, muiWorkingDistanceObjectModelName });
         }      
        {
            var beamShiftObjectModelName = String.Format("{0}.{1}", this.beamObjectModelName, Beam.beamShiftObjectModelName);
            beamShift = PolicyInjection.Create<BeamShift,IBeamShift> (new object[] {sessionInfo, beamShiftObjectModelName});
         }
         {
             var halfOpeningObjectModelName = String.Format("{0}.{1}", this.beamObjectModelName, "HalfOpeningAngle");
             halfOpeningAngle = PolicyInjection.Create<HalfOpeningAngle, IHalfOpeningAngle>(new object[] { sessionInfo, halfOpeningObjectModelName });
         }
         {
            var stigmatorObjectModelName = String.Format("{0}.{1}", this.beamObjectModelName, Beam.stigmatorObjectModelName);
            // The extra "X" and "Y" arguments are passed to the Stigmator constructor after the
            // session and the name.
            stigmator = PolicyInjection.Create<Stigmator, IStigmator>(new object[] { sessionInfo, stigmatorObjectModelName, "X", "Y" });
         }

         {
            var aperturesObjectModelName = String.Format("{0}.{1}", this.beamObjectModelName, Beam.aperturesObjectModelName);
            // Apertures receives this half-built beam but only stores the reference. Its later
            // calls to GetExpectedBeamCurrentByIndex dispatch to the subclass.
            apertures = new Apertures(this, sessionInfo, aperturesObjectModelName);
         }
         // BeamSpot receives the bare beam name, not a dotted child name, and uses it to decide
         // whether it is available.
         beamSpot = new BeamSpot(sessionInfo, beamObjectModelName);

          // get the beam diameter
          {
              var beamDiameterName = String.Format("{0}.{1}", this.beamObjectModelName, Beam.beamDiameterName);
              beamDiameter = PolicyInjection.Create<BeamDiameter, IBeamDiameter> (new object[] { sessionInfo, beamDiameterName });
          }


         // Applied last, because the setter pushes high-voltage settling times into highVoltage,
         // which must already exist, and stores the beam-current times under the lock.
         BeamSettings = beamSettings;
      }
      #endregion
      #region member properties
      public IApertures Apertures
      {
         get { return apertures; }
      }
      public IHighVoltage HighVoltage
      {
         get { return highVoltageProxy; }
      }

      public IHorizontalFieldWidth HorizontalFieldWidth
      {
         get { return horizontalFieldWidth; }
      }
      public IBeamShift BeamShift
      {
         get { return beamShift; }
      }
      public IStigmator Stigmator
      {
          get {return stigmator;}
      }
      public IWorkingDistance WorkingDistance
      {
         get { return workingDistance; }
      }
      public IMuiWorkingDistance MuiWorkingDistance
      {
          get { return muiWorkingDistance; }
      }
      public IEucentricWorkingDistance EucentricWorkingDistance
      {
          get { return eucentricWorkingDistance; }
      }

      public IBeamSpot BeamSpot
      {
         get { return beamSpot; }
      }
      #endregion member properties
     
      /// <summary>
      /// Tag marks this method for Policy Injection tag matching rules named "SalInterfaceMethod".
      /// </summary>
      [Tag("SalInterfaceMethod")]
      public void SetBeamCurrentAndHighVoltage(Current current, Voltage voltage)
      {
         // The voltage is set first. The current is then written through a cast to
         // IWritableTargetValue<Current>, which would throw InvalidCastException after the voltage
         // has already changed if beamCurrent did not implement it.
         highVoltage.TargetValue = voltage;
         ((IWritableTargetValue<Current>)beamCurrent).TargetValue = current;
      }



      #region Beam Abstractions section
      #region Implementation of IBeam

      public Angle BeamTiltAngle
      {
         get { return beamTiltAngle; }
      }


      public IBeamSettings BeamSettings
      {
         get
         {
            // Each call builds new BeamSettlingTimes and BeamSettings objects. The beam-current
            // times are a clone taken under the lock, and the high-voltage times are whatever
            // highVoltage.SettlingTimes returns.
            var beamSettlingTimes = new BeamSettlingTimes();
            lock (beamCurrentSettlingTimesLock)
            {
               // Null beam-current times are left unset rather than cloned.
               if (beamCurrentSettlingTimes != null) beamSettlingTimes.BeamCurrentSettlingTimes = (ValueChangeSettlingTimes)beamCurrentSettlingTimes.Clone();
            }
            beamSettlingTimes.HighVoltageSettlingTimes = highVoltage.SettlingTimes;

            return new BeamSettings {BeamSettlingTimes = beamSettlingTimes};
         }
         set
         {
            // A null value is rejected before either settling-time target is touched.
            if (value == null)
            {
               throw new SALBeamsException("Beam settings are not specified");
            }

            BeamCurrentSettlingTimes = value.BeamSettlingTimes.BeamCurrentSettlingTimes;
            highVoltage.SettlingTimes = value.BeamSettlingTimes.HighVoltageSettlingTimes;                
          }
      }

      public ValueChangeSettlingTimes BeamCurrentSettlingTimes
      {
         get
         {
            ValueChangeSettlingTimes settlingTimes;
            lock (beamCurrentSettlingTimesLock)
            {
               // Returns null when no times are set; otherwise it returns a clone rather than the
               // stored reference.
               settlingTimes = beamCurrentSettlingTimes;
               if (beamCurrentSettlingTimes != null) settlingTimes = (ValueChangeSettlingTimes)beamCurrentSettlingTimes.Clone();
            }
            return settlingTimes;
         }
         set
         {
            lock (beamCurrentSettlingTimesLock)
            {
               // Stores the given reference without cloning it; null is accepted and clears the
               // times.
               beamCurrentSettlingTimes = value;
            }
         }
      }
      private void SetBeamCurrent(Current beamCurrent, bool useSettlingTimes)
      {
        
      }

      public IBeamBlanking BeamBlanker
      {
         get { return beamBlanker; }
      }

      public IBeamCurrent BeamCurrent
      {
         get { return beamCurrent; }
      }

      public IBeamIsOn BeamIsOn
      {
         get { return beamIsOn; }
      }

        public IBeamDiameter BeamDiameter
        {
            get {return beamDiameter; }
        }
      public IPixelRatioWidthOverHeight PixelRatioWidthOverHeight
      {
          get { return pixelRatioWidthOverHeight; }
      }

      public IScanRotation ScanRotation
      {
          get { return scanRotation; }
      }

      public IHalfOpeningAngle HalfOpeningAngle
      {
          get { return halfOpeningAngle; }
      }
      /// <summary>
      /// Physics hooks implemented by concrete beams. Apertures calls GetExpectedBeamCurrentByIndex
      /// for indices 0 through 9 when matching a requested current.
      /// </summary>
      public abstract Current GetExpectedBeamCurrent(Voltage voltage, double spot, Length apertureDiameter);
      public abstract Length GetExpectedBeamDiameter(Voltage voltage, double spot, Length apertureDiameter);
      public abstract Current GetExpectedBeamCurrent(Length apertureDiameter);
      public abstract Current GetExpectedBeamCurrentByIndex(int apertureIndex);
      public abstract IList<Current> GetBeamCurrents();
      public abstract IList<Current> GetBeamCurrents(Voltage highVoltage);
      public abstract IList<Voltage> PredefinedVoltages { get; }

      #endregion Implementation of IBeam
      public abstract IMuiStigmator MuiStigmator { get;}

      public abstract IBeamSource Source { get; }
      #endregion Beam Abstractions section
   }
}

namespace Rendario.Applications.SAL.Beams
{
	class BeamCurrentByCurrentInterface
   {
      private const String beamCurrentObjectModelName = "BeamCurrent";
      private const String beamCurrentsListObjectModelName = "BeamCurrentsList";

      internal BeamCurrentByCurrentInterface(ISessionInformation sessionInfo, String beamObjectModelName)
      {

      }

      /// <summary>
      /// Reports 100 regardless of any SetBeamCurrent call, while the other getters report 0.
      /// </summary>
      internal double GetBeamCurrent()
      {
         return 100;
      }

      internal void SetBeamCurrent(double beamCurrent)
      {
      }

      private double GetBestMatchingBeamCurrent(double beamCurrent)
      {
         return 0;
      }

      internal double GetBeamCurrentMeasuredValue()
      {
         return 0;
      }

   }
}
