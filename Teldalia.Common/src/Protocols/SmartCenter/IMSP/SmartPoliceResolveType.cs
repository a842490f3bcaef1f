namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary>
    /// How a smart police alarm was resolved.
    /// </summary>
    public enum SmartPoliceResolveType
    {
        None,
        Wait,
        False,
        Ignore,
        SolveAssign,
        SolveUnAssign,
        ResolveAssign
    }
}
