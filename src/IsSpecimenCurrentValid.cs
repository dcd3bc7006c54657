/*
 * Boolean object-model parameter for specimen-current validity, whose actual value is set to true
 * right after the base constructor runs.
 */
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    public class IsSpecimenCurrentValid : ObjectModelParameterBoolean, SpecimenCurrent.IIsSpecimenCurrentValid
    {
        public IsSpecimenCurrentValid(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
            ActualValue = true;
        }
    }
}
