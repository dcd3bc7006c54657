/*
 * Unit-less integer parameter exposed as ILineIntegration, with no behaviour beyond passing
 * session and name to the base.
 */
using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class LineIntegration : ObjectModelParameterInteger, ILineIntegration
	{
		#region constructors
		public LineIntegration(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {

        }
		#endregion
	}
}
