/*
 * Carries one DevExpress print command from PrintDataBase.HandleCommand to CommandExecuting
 * subscribers and back. The command, its arguments and the source control are fixed at
 * construction, and only Handled can be changed by a subscriber.
 */
using System;

namespace Teldalia.Client.Shared.HelperClass.Print
{
	#region PrintCommandArgs	
    /// <summary>
    /// 프린트 실행 명령
    /// </summary>
    public class PrintCommandArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// Set once in the constructor and only exposed through getters, so a subscriber cannot
        /// swap the command or its target.
        /// </summary>
        private DevExpress.XtraPrinting.IPrintControl sourcePrintControl;
        private DevExpress.XtraPrinting.PrintingSystemCommand printCommand;
        private object[] commandArgs;
        /// <summary>
        /// Starts as false, so the command falls through to DevExpress's own handling unless a
        /// subscriber sets it.
        /// </summary>
        private bool commandHandled;
        #endregion
        #region Constructor
        /// <summary>
        /// The arguments array is stored as given, with no copy or null check.
        /// </summary>
        public PrintCommandArgs(DevExpress.XtraPrinting.PrintingSystemCommand command,object[] args,DevExpress.XtraPrinting.IPrintControl control)
        {
            printCommand = command;
            commandArgs = args;
            sourcePrintControl = control;
        }
        #endregion
        #region Properties
        /// <summary>
        /// 실행할 명령
        /// </summary>
        public DevExpress.XtraPrinting.PrintingSystemCommand Command
        {
            get
            {
                return printCommand;
            }
        }
        /// <summary>
        /// 프리트 argument
        /// </summary>
        public object[] Arguments
        {
            get
            {
                return commandArgs;
            }
        }
        /// <summary>
        /// Print 컨트롤
        /// </summary>
        public DevExpress.XtraPrinting.IPrintControl PrintControl
        {
            get
            {
                return sourcePrintControl;
            }
        }

        /// <summary>
        /// 명령에 작업했슨지 여부
        /// </summary>
        public bool Handled
        {
            // PrintDataBase.HandleCommand reads this after raising CommandExecuting, and true
            // makes it report the command as handled and skip the base Link handling.
            get
            {
                return commandHandled;
            }
            set
            {
                commandHandled = value;
            }
        }
        #endregion
    }
	#endregion
}
