/*
 * Manages a fixed set of ten apertures for one beam and tracks which one is selected. An aperture
 * is selected either directly by index, checked against the list size, or by beam current. In the
 * second case, GetApertureIndexByBeamCurrent asks the owning Beam for the expected current at each
 * index and picks the closest available aperture. SelectApertureByBeamCurrent applies that result
 * only when a match exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using Rendario.Generics;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Rendario.Common.Metadata;



namespace Rendario.Applications.SAL.Beams
{
	class Apertures : IApertures
	{
      public bool IsIndexedAperture { get { return true; } }

      public bool GetApertureAvailabilityByIndex(int apertureIndex)
      {
         // There is no range check here, so an index outside 0..9 throws the List indexer's
         // ArgumentOutOfRangeException.
         return apertures[apertureIndex].IsAvailable;
      }

      #region member variables
      /// <summary>
      /// Number of Aperture objects the constructor builds; it is also the bound of the
      /// beam-current search loop.
      /// </summary>
      private const int apertureCount = 10;
      private readonly List<Aperture> apertures;
      private readonly Beam beam;
      /// <summary>
      /// Starts at 0 and changes only through the SelectedIndex setter, so it stays within
      /// 0..Count-1.
      /// </summary>
      private int selectedApertureIndex;
      #endregion member variables

      #region IApertures members


      public int Count
      {
         get { return apertures.Count; }
      }

      public IAperture GetApertureByIndex(int index)
      {
         return apertures[index];
      }
      public int SelectedIndex
      {
         get
         {
            return selectedApertureIndex;
         }
         set
         {
            if (value >= 0 && value < apertures.Count)
            {
               selectedApertureIndex = value;
            }
            else
            {
               // Example: with ten apertures, a value of 10 fails and the message reads "valid
               // range of 0 to 9".
               String errMsg = String.Format("The requested index value of {0} is not within the valid range of 0 to {1}", value, Count - 1);
               throw new ArgumentOutOfRangeException(errMsg);
            }
         }
      }

      public Apertures(Beam beam, ISessionInformation sessionInfo, String aperturesObjectModelName)
      {
         this.beam = beam;
         selectedApertureIndex = 0;
         apertures = new List<Aperture>(apertureCount);
         for (int i = 0; i < apertureCount; ++i)
         {
            apertures.Add(new Aperture());
         }
      }

      /// <summary>
      /// Returns the selected index, as SelectedIndex does.
      /// </summary>
      public int CurrentSelectedApertureIndex { get { return selectedApertureIndex; } }
      public int GetApertureIndexByBeamCurrent(Current beamCurrent)
      {
         // Zero and negative currents are rejected before any search.
         if (beamCurrent <= 0)
         {
            String errMsg = String.Format("Invalid beam current of '{0}'", beamCurrent.ToString());
            throw new ArgumentOutOfRangeException(errMsg);
         }

         // -1 is returned when no aperture is available.
         int bestFitApertureIndex = -1;
         double bestFitDifference = Double.MaxValue;
         for (int apertureIndex = 0; apertureIndex < apertureCount; ++apertureIndex)
         {
            Current expectedBeamCurrent = beam.GetExpectedBeamCurrentByIndex(apertureIndex);
            double difference = Math.Abs(beamCurrent - expectedBeamCurrent);
            //Only go with the closest aperture that is also supported
            if (difference < bestFitDifference && apertures[apertureIndex].IsAvailable)
            {
               bestFitApertureIndex = apertureIndex;
               bestFitDifference = difference;
            }
         }
         return bestFitApertureIndex;
      }

      public void SetApertureByIndex(int index)
      {
         SelectedIndex = index;
      }
      public void SelectApertureByBeamCurrent(Current beamCurrent)
      {
         int bestFitApertureIndex = GetApertureIndexByBeamCurrent(beamCurrent);
         // A -1 result leaves the current selection unchanged.
         if (bestFitApertureIndex >= 0)
         {
            SetApertureByIndex(bestFitApertureIndex);
         }
      }
      #endregion
      public Aperture GetApertureByIndexInternal(int index)
      {
         return apertures[index];
      }
      public Current GetExpectedBeamCurrent(int apertureIndex)
      {
         // Only the upper bound is checked here; a negative index is passed on to the beam.
         if (apertureIndex >= this.Count)
         {
            throw new ArgumentOutOfRangeException();
         }
         return beam.GetExpectedBeamCurrentByIndex(apertureIndex);
      }
      public Length GetInitialDiameter(int apertureIndex)
      {
         return apertures[apertureIndex].InitialDiameter;
      }
   }
}
