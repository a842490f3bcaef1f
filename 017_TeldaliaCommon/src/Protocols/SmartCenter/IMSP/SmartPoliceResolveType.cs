namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary>
    /// How a smart police alarm was resolved. Written by name in the IMSP messages.
    /// </summary>
    public enum SmartPoliceResolveType
    {
        None,
        SolveAssign,
        SolveUnAssign,
        ResolveAssign,
        False,
        Ignore,
        Wait
    }
}
