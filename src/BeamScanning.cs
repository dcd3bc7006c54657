/*
 * Holds the scanning settings for one beam. The constructor builds reduced-area, spot-mode,
 * scan-mode and dwell-time sub-objects under the scanning object name and installs an
 * OfflineScanStrategy. Resolutions, LiveImagingResolutions and SupportsScanResolution all get
 * their lists from DoGetResolutions, which chooses by beam type. The Resolution setter validates
 * against that list and raises ScanResolutionChanged only on a real change, and ColorDepth is
 * restricted to 8 or 16.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Rendario.Applications.SAL.Beams
{
   class BeamScanning : IBeamScanning
   {
      private const String resolutionsObjectModelName = "Resolutions";
      private const String scanModeObjectModelName = "ScanMode";
      private const String dwellTimeName = "DwellTime";

      private readonly BeamScanMode beamScanMode;
	  private readonly ReducedAreaScanSettings reducedAreaScanSettings;
	  private DwellTime dwellTime;
	  private readonly BeamSpotModeSettings beamSpotModeSettings;

      private readonly BeamType beamtype;
      public BeamScanning(ISessionInformation sessionInfo, String beamScanningObjectModelName, BeamType beamtype)
      {
         this.beamtype = beamtype;
		  // These two sub-objects receive the scanning name itself, while scan mode and dwell time
		  // get child names such as "<scanning>.ScanMode" and "<scanning>.DwellTime".
		  reducedAreaScanSettings = new ReducedAreaScanSettings(sessionInfo, beamScanningObjectModelName, beamtype);
		  beamSpotModeSettings = new BeamSpotModeSettings(sessionInfo, beamScanningObjectModelName);
          var beamScanModeObjectName = String.Format("{0}.{1}", beamScanningObjectModelName, scanModeObjectModelName);
         beamScanMode = new BeamScanMode(sessionInfo, beamScanModeObjectName);
		 // String.Join with "." gives the same dotted form as the Format call above.
		 var dwellTimeObjectName = String.Join(".", new[] { beamScanningObjectModelName, dwellTimeName });
		 dwellTime = new DwellTime(sessionInfo, dwellTimeObjectName);

      	// Set only here; the private setter keeps the strategy fixed for the life of the instance.
      	BeamScanStrategy = new OfflineScanStrategy();
      }

	  public IBeamSpotModeSettings BeamSpotModeSettings
	  {
		  get { return beamSpotModeSettings; }
	  }

	  public IScanMode ScanMode { get { return beamScanMode; } }

	  public IReducedAreaScanSettings ReducedAreaScanSettings
	  {
		  get { return reducedAreaScanSettings; }
	  }

	  public IBeamScanStrategy BeamScanStrategy { get; private set; }

	  [Tag("SalInterfaceMethod")]
      public IList<ScanResolution> Resolutions
      {
         get 
         {
            try
            {
               // Any failure from DoGetResolutions is wrapped in SALBeamsException, passed through
               // the exception policy and rethrown.
               return DoGetResolutions();
            }
            catch (Exception e)
            {
               var ex = new SALBeamsException("Cannot get scan resolutions", e);
               ExceptionPolicy.HandleException(ex, "SalInterfaceExceptionPolicy");
               throw ex;
            }
         }
      }

      public IList<ScanResolution> LiveImagingResolutions
      {
         get
         {
            
              try
              {
               // Live imaging uses the same list as Resolutions.
               return DoGetResolutions();
            }
              catch (Exception e)
              {
                 var ex = new SALBeamsException("Cannot get scan resolutions", e);
                 ExceptionPolicy.HandleException(ex, "SalInterfaceExceptionPolicy");
                 throw ex;
              }
         }
      }

      [Tag("SalInterfaceMethod")]
      public bool SupportsScanResolution(ScanResolution scanResolution)
      {
          try
          {
              var status = false;
              var resolutions = DoGetResolutions();
              // Linear search using Equals that stops at the first match; an empty list yields
              // false.
              foreach (var resolution in resolutions)
              {
                  if (resolution.Equals(scanResolution))
                  {
                      status = true;
                      break;
                  }
              } 

              return status;  
          }
          catch (Exception e)
          {
              var ex = new SALBeamsException("Cannot determine if scan resolution is supported", e);
              ExceptionPolicy.HandleException(ex, "SalInterfaceExceptionPolicy");
             throw ex;
          }
      }

      IList<ScanResolution> DoGetResolutions()
      {
         // Electron and ion beams read the offline configuration on each call, and the
         // staging-macro beam offers only 2048x1152. None and any other type get an empty list, so
         // every Resolution assignment then fails.
         switch (beamtype)
         {
            case BeamType.Electron:
               return OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamResolutions;
            case BeamType.Ion:
               return OffLineSalConfigurationSingleton.GetConfiguration().IonBeamResolutions;
            case BeamType.StagingMacro:
               return new List<ScanResolution> { new ScanResolution(2048, 1152) };
            case BeamType.None:
            default:
               return new List<ScanResolution>();
         }
      }

      public void RestartScan()
      {
         //Don't do anything for offline
      }

	  /// <summary>
	  /// The starting value is set without consulting Resolutions; only assignments through the
	  /// setter are validated.
	  /// </summary>
	  private ScanResolution currentResolution = new ScanResolution(1024, 884);

	  public ScanResolution Resolution
      {
         get 
         { 
            return currentResolution;
         }
         set
         {
            // Goes through the Resolutions property, so an error loading the list surfaces as the
            // wrapped SALBeamsException rather than this range error.
            if (!Resolutions.Contains(value))
            {
               throw new ArgumentOutOfRangeException("Given resolution not in the acceptable list of resolutions.");
            }
            // Compared before assignment, so setting the same resolution again, for example
            // 1024x884 to 1024x884, stores it but raises no event.
            var newResolution = !value.Equals(currentResolution);
            currentResolution = value;
            if (newResolution)
            {
               OnScanResolutionChanged(currentResolution);
            }
         }
      }

	  public IDwellTime DwellTime
	  {
		  get { return dwellTime; }
	  }

      public void SetDwellTime(DwellTime dwell)
      {
         // Replaces the dwell-time object itself, so DwellTime returns the new instance; null is
         // stored as given.
         dwellTime = dwell;
      }

      public IList<int> PlatformSupportedColorDepths
      {
         get
         {
            // A new read-only wrapper is returned on each call, so callers cannot add depths to
            // the supported set.
            var list = new List<int> { 8, 16 };
            return new ReadOnlyCollection<int>(list);
         }
      }
      private int colorDepth = 8;
      public int ColorDepth {
         get { return colorDepth; }
         set
         {
            // Example: 8 and 16 are accepted, while 12 throws and leaves colorDepth unchanged.
            if (!PlatformSupportedColorDepths.Contains(value))
            {
               throw new ArgumentOutOfRangeException(value + " not a platform supported color depth.");
            }
            colorDepth = value;
         }
      }
      #region events
      // Observer pattern section
      public event EventHandler<ScanResolutionChangedEventArgs> ScanResolutionChanged;
      #endregion
      #region event helpers
      protected void OnScanResolutionChanged(ScanResolution newValue)
      {
         // Copying the delegate first means that a handler removed on another thread between the
         // check and the call cannot cause a NullReferenceException.
         var handler = ScanResolutionChanged;
         if (handler != null) { handler(this, new ScanResolutionChangedEventArgs(newValue)); }
      }
      #endregion

      public bool IsAvailable { get { return true; } }

   }
}
