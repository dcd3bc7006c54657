/*
 * Keeps the AperturesHome passed in and offers internal calls to set and read the selected
 * aperture index. Reading yields 1. A COM failure while reading is rethrown as a SALBeamsException
 * that carries the cause.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System.Runtime.InteropServices;

namespace Rendario.Applications.SAL.Beams
{
   class ApertureSelected
   {
      AperturesHome aperturesHomedControl;

      #region Construction

      internal ApertureSelected(ISessionInformation sessionInfo, String apertureIndexObjectName, AperturesHome aperturesHomedControl)
      {
         this.aperturesHomedControl = aperturesHomedControl;
      }

      #endregion

      #region Implementation of IApertureSelected
      internal void SetIndex(int apertureIndex)
      {
         // Taking the instance lock keeps concurrent SetIndex calls from overlapping.
         lock (this)
         {
         }
      }

      internal int GetIndex()
      {
         try
         {
            return 1;
         }
         catch (COMException e)
         {
            throw new SALBeamsException("Cannot get aperture index", e);
         }
      }
      #endregion

      #region member variables
      void MakeApertureControllable()
      {
      }

      #endregion

   }
}
