namespace Rendario.Common.Types
{
    /// <summary>
    /// Decimal prefix of a unit; the value is the power of ten it stands for.
    /// </summary>
    public enum SIPrefix
    {
        Micro = -6,
        micro = Micro
    }
}
