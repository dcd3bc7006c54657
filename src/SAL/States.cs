/*
 * Declares the ion source and action state enums, each with one member.
 */
namespace Rendario.Applications.SAL
{
    public enum IonSourceState
    {
        OperatingTemperature
    }

    public enum ActionState
    {
        failed
    }
}
