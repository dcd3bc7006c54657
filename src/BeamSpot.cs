/*
 * Adjusts a beam's spot through the float object-model control item. Availability is decided once
 * from the object name: only names containing "ElectronBeam" are available. Sensitivity reads the
 * base value and raises it to at least 0.1. The explicit event implementations forward interface
 * subscriptions to the base class events.
 */
using System;
using System.Linq;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;
using Rendario.Common.Types;
using Rendario.Generics;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using EventArgs=Rendario.EventArgs;

namespace Rendario.Applications.SAL.Beams
{
   class BeamSpot : ObjectModelControlItemFloat, IBeamSpot
   {
      public BeamSpot(ISessionInformation sessionInfo, string beamSpotObjectModelName)
         : base(sessionInfo, beamSpotObjectModelName)
      {
         if (beamSpotObjectModelName.Contains("ElectronBeam"))
         {
            isAvailable = true;
         }
         else
         {
            isAvailable = false;
         }
      }
      public override double Sensitivity
      {
         get
         {
            // 1 is what a NotImplementedException from the base yields. A base value of 0.02 is
            // raised to 0.1, while 0.5 passes through unchanged.
            double dSpotSensitivity = 1;
            try
            {
               dSpotSensitivity = base.Sensitivity;
               dSpotSensitivity = Math.Max(0.1, dSpotSensitivity);
            }
            catch (NotImplementedException nie)
            {
               // That exception is logged under the InternalError category and swallowed; every
               // other failure is wrapped in SALBeamsException.
               Logger.Write(String.Format("Known issue: Suppressing exception {0}", nie.Message),
                            "InternalError", LoggingDefinitions.GetSalOriginator());
            }
            catch (Exception e)
            {
               throw new SALBeamsException("Cannot get sensitivity of the beam spot", e);
            }
            return dSpotSensitivity;
         }
      }
      /// <summary>
      /// Subscriptions made through the interfaces are routed to the base class events, so handlers
      /// attached either way receive the same notifications.
      /// </summary>
      event EventHandler<EventArgs<double>> ITargetValue<double>.TargetValueChanged { add { base.TargetValueChanged += value; } remove { base.TargetValueChanged -= value; } }
      event EventHandler<EventArgs<Limits<double>>> ILogicalLimits<double>.LogicalLimitsChanged { add { base.LogicalLimitsChanged += value; } remove { base.LogicalLimitsChanged -= value; } }
      event EventHandler<EventArgs<bool>> IControllable.ControllableChanged { add { base.ControllableChanged += value; } remove { base.ControllableChanged -= value; } }
   }
}
