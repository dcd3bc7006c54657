/*
 * Represents a beam's scan mode, with availability fixed at construction from the object name.
 * When the mode is unavailable, reading or writing Mode raises NotSupportedException. On reads
 * that exception is first wrapped in a SALBeamsException and passed through the exception policy.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Rendario.Applications.SAL.Beams
{
   class BeamScanModeBase : IScanMode
   {
      private readonly bool isAvailable = false;

      #region Construction

      public BeamScanModeBase(ISessionInformation sessionInfo, String beamScanModeObjectName)
      {
         // String.Contains is ordinal and case-sensitive, so "ElectronBeam.Scanning.ScanMode" is
         // available and any name containing "Infrared" is not.
         if (!beamScanModeObjectName.Contains("Infrared"))
         {
            isAvailable = true;
         }
      }
      #endregion

      #region Implementation of IBeamScanMode

      ScanMode currentMode;
      [Tag("SalInterfaceMethod")]
      public ScanMode Mode
      {
         get
         {
            try
            {
               if (!isAvailable)
               {
                  throw new NotSupportedException();
               }
               // Returns the last value set, or the enum's zero value if Mode was never assigned.
               return (ScanMode)currentMode;
            }
            catch (Exception e)
            {
               var ex = new SALBeamsException("Cannot get scan mode", e);
               // The policy runs for its side effects, and the wrapped exception is rethrown
               // whatever the policy returns.
               ExceptionPolicy.HandleException(ex, "SalInterfaceExceptionPolicy");
               throw ex;
            }
         }
         set
         {
            if (!isAvailable)
            {
               throw new NotSupportedException();
            }
            currentMode = value;
         }
      }

      public bool IsAvailable
      {
         get { return isAvailable; }
      }
      #endregion
   }

   class BeamScanMode : BeamScanModeBase
   {
      #region Construction

      public BeamScanMode(ISessionInformation sessionInfo, String beamScanModeObjectName)
         : base(sessionInfo, beamScanModeObjectName)
      {
      }
      #endregion
   }
}
