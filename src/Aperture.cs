/*
 * Describes one aperture of a beam, reporting a fixed initial diameter of 10 micrometres and
 * always being available, so Apertures treats every slot as eligible.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using Rendario.Common.Types;

namespace Rendario.Applications.SAL.Beams
{
   class Aperture : IAperture
   {
      internal Aperture()
      {
      }
      public Length InitialDiameter
      {
         get
         {
            try
            {
               return new Length(10, SIPrefix.Micro);
            }
            catch (Exception e)
            {
               throw new SALBeamsException("Cannot get aperture diameter", e);
            }
         }
      }
      public bool IsAvailable
      {
         get { return true; }
      }
   }
}
