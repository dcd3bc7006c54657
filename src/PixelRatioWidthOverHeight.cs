/*
 * Plain float parameter with no quantity type, exposed as IPixelRatioWidthOverHeight; it adds only
 * a constructor that passes session and name on.
 */
using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class PixelRatioWidthOverHeight : ObjectModelParameterFloat, IPixelRatioWidthOverHeight
	{
		#region constructors
		public PixelRatioWidthOverHeight(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {

        }
        #endregion
    }
}
