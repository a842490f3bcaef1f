/*
 * Carries one queued device password change: the target device, the requested parameters, the time
 * it was added, and the outcome with the time it was set. The device field is excluded from
 * serialization, so after a serialization round trip Device is null and DeviceUser and
 * DevicePassword would throw NullReferenceException; the parameters, result and both times are
 * kept.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.EventSystem;
using System.ServiceProcess;

namespace Teldalia.InteropServer.HealthCheck
{
    [Serializable]
    public class ChangePasswordTask
    {
        ChangePasswordParam _taskData;
        ChangeResult _changeResult = ChangeResult.None;
        [NonSerialized]
        private Device _targetDevice = null;
        DateTime _changedDateTime = DateTime.MinValue;
        DateTime _addedTime = DateTime.MinValue;

        public ChangePasswordTask()
        {
        }
        
        public ChangePasswordTask(Device device, ChangePasswordParam param)
        {
            _targetDevice = device;
            _taskData = param;
            _addedTime = DateTime.UtcNow;
        }
        public ChangePasswordParam Data
        {
            get { return _taskData; }
            set { _taskData = value; }
        }

        public ChangeResult Result
        {
            get { return _changeResult; }
            set { _changeResult = value; }
        }

        public DateTime ChangedTime 
        {
            get {
                return _changedDateTime; 
            }
            set { _changedDateTime = value; }
        }

        public DateTime AddedTime
        {
            get {
                return _addedTime;
            }
            set { _addedTime = value; }
        }

        public Device Device
        {
            get { return _targetDevice; }
        }

        public string DeviceUser
        {
            get { return _targetDevice.LoginName; }
        }

        public string DevicePassword
        {
            get { return _targetDevice.Password; }
        }

        public string DeviceNewPassword
        {
            get { return _taskData.NewPassword; }
        }

        public bool IsCompleted
        {
            // Completed means a result other than None that is below 100. Success and every Fail
            // value (1 to 5) count as completed, while Error and ErrorConnect (both 100) do not.
            get { return _changeResult != ChangeResult.None && _changeResult < ChangeResult.ErrorConnect; }
        }

        public void SetResult(ChangeResult result)
        {
            // Setting the same result again returns early, so ChangedTime keeps the time of the
            // first change to that value. The Result setter, by contrast, changes the value
            // without updating the time.
            if (_changeResult == result)
                return;
            
            _changeResult = result;
            _changedDateTime = DateTime.UtcNow;
        }

        public enum ChangeResult
        {
            None = 0,
            Success = 1,
            FailLogin = 2,
            FailUserChanged = 3,
            FailNotFoundDevice = 4,
            FailNewPassword = 5,

            /// <summary>
            /// Error and ErrorConnect share the value 100, so the two names compare equal.
            /// </summary>
            Error = 100,
            ErrorConnect = 100,
        }
    }
}
