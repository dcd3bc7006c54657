/*
 * Handles aperture homing. Apertures are reported as already homed, and HomeApertures blocks the
 * calling thread for one second before returning.
 */
using System;
using System.Threading;
using Rendario.Applications.SAL.Infrastructure;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

namespace Rendario.Applications.SAL.Beams
{
   class AperturesHome
   {
      internal AperturesHome(ISessionInformation sessionInfo, String aperturesHomeObjectName)
      {
      }

      #region Implementation of IApertureHomed

      internal bool AreAperturesHomed()
      {
         return true;
      }

      internal void HomeApertures()
      {
         Thread.Sleep(1000);
      }
      #endregion
   }
}
