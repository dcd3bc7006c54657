/*
 * Scan strategy that holds a line-integration object and a scan-interlacing object, each created
 * once per instance with a null session and fixed names and returned unchanged by its two
 * read-only properties.
 */
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
   class OfflineScanStrategy : IBeamScanStrategy
   {
      private ILineIntegration lineIntegration = new OfflineLineIntegration(null, "LineIntegration");
      private IScanInterlacing scanInterlacing = new OffLineScanInterlacing(null, "ScanInterlacing", "ScanInterlacingActualValue");

      public OfflineScanStrategy()
      {
      }

      public ILineIntegration LineIntegration
      {
         get { return lineIntegration; }
      }

      public IScanInterlacing ScanInterlacing
      {
         get { return scanInterlacing; }
      }
   }
}
