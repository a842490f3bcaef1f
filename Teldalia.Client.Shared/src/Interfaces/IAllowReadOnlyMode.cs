namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// Main Form의 Read Only모드 Enable 유무를 정한다.
    /// 또한 Main Form을 참조하는 모든 Form들은 MulitModuleAppPresentationModel을 통해서
    /// Enable 유무를 판단한다.
    /// </summary>
    public interface IAllowReadOnlyMode
    {
        /// <summary>
        /// ReadOnly모드를 허락 / 불허한다.
        /// </summary>
        bool AllowReadOnlyMode { get; }
    }
}
