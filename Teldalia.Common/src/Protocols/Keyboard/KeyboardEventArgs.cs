/*
 * Wraps a keyboard command name and its parameter array for event handlers. The category and
 * repeat checks resolve the name against the view and PTZ enums through GetCommand. Equality needs
 * equal names and equal parameters in order, and the hash uses the name alone.
 */
using System;

namespace Teldalia.Common.Protocols.Keyboard
{
    /// <summary>
    /// KeyboardEvnet에 전달하기 위한 데이타를 정의한다.
    /// </summary>
    [Serializable]
    public class KeyboardEventArgs : EventArgs
    {
        private string _command;
        private object[] _params;

        /// <summary>
        /// Only the member's name is stored, so a command built from an enum equals one built from
        /// the same name as a string.
        /// </summary>
        public KeyboardEventArgs(Enum command, object[] param)
            : this(command.ToString(), param)
        {
        }

        public KeyboardEventArgs(string command, object[] param)
        {
            _command = command;
            _params = param;
        }

        public string Command
        {
            get { return _command; }
        }

        public object[] Params
        {
            get { return _params; }
        }

        public KeyboardCommandCategory CommandCategory
        {
            get
            {
                // The view enum is checked first, so a name defined in both enums counts as View;
                // matching is by exact, case-sensitive member name.
                if (Enum.IsDefined(typeof(KeyboardViewCommand), _command))
                {
                    return KeyboardCommandCategory.View;
                }
                else if (Enum.IsDefined(typeof(KeyboardPtzCommand), _command))
                {
                    return KeyboardCommandCategory.Ptz;
                }

                return KeyboardCommandCategory.Unknown;
            }
        }

        /// <summary>
        /// 키보드의 이동 key는 Press시 이벤트가 한번만 발생하여 이를 대치하는 방식으로
        /// 현재 계속 이벤트가 반복되는 이동키 명령을 반환한다.
        /// </summary>
        public bool IsRepeatPtzCommand
        {
            get
            {
                // A name missing from KeyboardPtzCommand comes back as Unknown, so view commands
                // end up returning false.
                KeyboardPtzCommand command = this.GetCommand<KeyboardPtzCommand>();

                if (command == KeyboardPtzCommand.Unknown) return false;

                switch (command)
                {
                    case KeyboardPtzCommand.MovePanTilt:
                    case KeyboardPtzCommand.Zoom:
                    case KeyboardPtzCommand.Focus:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// For example, "Zoom" with T as KeyboardPtzCommand gives KeyboardPtzCommand.Zoom; an
        /// undefined name gives T's member named Unknown, and Enum.Parse throws if T has no such
        /// member.
        /// </summary>
        public T GetCommand<T>()
            where T : struct
        {
            Type type = typeof(T);
            if (!Enum.IsDefined(type, _command))
            {
                return (T)Enum.Parse(type, "Unknown");
            }
            return (T)Enum.Parse(type, _command);
        }

        /// <summary>
        /// Hashing only the name is enough, because Equals never treats two instances with
        /// different names as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return _command == null ? 0 : _command.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            KeyboardEventArgs value = obj as KeyboardEventArgs;
            if ((object)value == null)
            {
                return false;
            }
            if (this.Command != value.Command)
            {
                return false;
            }
            // Both arrays must be null, or have the same length and matching elements at each
            // index.
            if (this.Params != null)
            {
                if (value.Params == null || this.Params.Length != value.Params.Length)
                    return false;
                for (int i = 0; i < this.Params.Length; i++)
                {
                    if (this.Params[i] != value.Params[i]) return false;
                }
            }
            else
            {
                if (value.Params != null) return false;
            }

            return true;
        }

        public static bool operator ==(KeyboardEventArgs data1, KeyboardEventArgs data2)
        {
            // Casting to object tests for null without calling this overloaded operator again,
            // which would recurse.
            if ((object)data1 == null)
            {
                return (object)data2 == null;
            }
            if ((object)data2 == null)
            {
                return false;
            }
            return data1.Equals(data2);
        }

        public static bool operator !=(KeyboardEventArgs data1, KeyboardEventArgs data2)
        {
            return !(data1 == data2);
        }
    }
}
