/*
 * Event argument types passed between client modules and their hosts. CommandEventArgsEx carries a
 * command name taken from an enum, a parameter, and a Result that handlers can set.
 * ClientModuleEventArgs carries a module, its presentation model and its type. CmdKeyEventArgs
 * carries a window message and key data, plus a flag that handlers set.
 */
using System;
using System.Windows.Forms;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Interfaces
{
    public class CommandEventArgsEx : EventArgs
    {
        private string command;
        private object value;
        private object result;

        /// <summary>
        /// Only the enum's name is kept; the enum type is lost, so GetCommandAs matches the stored
        /// text against whatever enum type it is given.
        /// </summary>
        public CommandEventArgsEx(System.Enum cmd, object param)
        {
            this.command = cmd.ToString();
            this.value = param;
        }

        public string Command { get { return command; } }
        public object Value { get { return value; } }
        public object Result { get { return result; } set { result = value; } }

        /// <summary>
        /// Returns null when the stored name is not a defined member name of T (case-sensitive),
        /// e.g. an undefined value stored as "5" or a flags combination stored as "A, B"; otherwise
        /// it parses that name into T.
        /// </summary>
        public Nullable<T> GetCommandAs<T>() where T : struct, IConvertible {
            if (!Enum.IsDefined(typeof(T), command)) return null;
            return (T)Enum.Parse(typeof(T), command);
        }
    }

    public class ClientModuleEventArgs : EventArgs
    {
        private ClientModuleType _clientType;
        private IClientModuleModelEx _presentation;
        private IClientModuleEx _clientModule;

        /// <summary>
        /// The type is read from presentation.ClientModule, so both presentation and its
        /// ClientModule must be non-null.
        /// </summary>
        public ClientModuleEventArgs(IClientModuleModelEx presentation) : this(presentation.ClientModule.ClientModuleType, presentation) { }

        public ClientModuleEventArgs(ClientModuleType clientType, IClientModuleModelEx presentation)
        {
            this._clientType = clientType;
            this._presentation = presentation;
            this._clientModule = presentation.ClientModule;
        }

        /// <summary>
        /// The type and presentation model are read from the module, so module must be non-null.
        /// </summary>
        public ClientModuleEventArgs(IClientModuleEx module)
        {
            this._clientModule = module;
            this._clientType = module.ClientModuleType;
            this._presentation = module.PresentationModel;
        }

        public ClientModuleType ClientModuleType{ get{ return this._clientType; } }
        public IClientModuleModelEx PresentationModel { get{ return this._presentation; } }
        public IClientModuleEx ClientModule { get { return this._clientModule; } }
    }

    public class CmdKeyEventArgs : EventArgs {
        private Message message;
        private Keys keyData;
        private bool isProcessed;

        public CmdKeyEventArgs(Message msg, Keys key) {
            this.message = msg;
            this.keyData = key;
        }

        public Message Message { get { return this.message; } }
        public Keys KeyData { get { return this.keyData; } }
        public bool IsProcesed { get { return this.isProcessed;  } set { this.isProcessed = value;  }}
    }
}
