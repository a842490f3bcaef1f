using System;

namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// Main이 될 수 있는 폼들이 구현하는 인터페이스
    /// </summary>
    public interface IMainForm:IDisposable
    {
        /// <summary>
        /// 이 Main Form이 가진 Model에 액세스한다.
        /// </summary>
        object MainFormModel { get; }
        /// <summary>
        /// MainFormModel is typed as object, so callers cast it to the model type they expect.
        /// </summary>
        void ActivateWindow();
    }
}
