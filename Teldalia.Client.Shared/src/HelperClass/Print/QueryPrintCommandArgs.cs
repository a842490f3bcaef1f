/*
 * Carries a print command and its control to QueryHandleCommand subscribers, so they can report
 * whether PrintDataBase should accept the command. The answer is the handler's bool return value
 * rather than a property on this object.
 */
using DevExpress.XtraPrinting;
using System;

namespace Teldalia.Client.Shared.HelperClass.Print
{
	#region QueryPrintCommandArgs	
    /// <summary>
    /// 출력명령
    /// </summary>
    public class QueryPrintCommandArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// Both values are fixed by the constructor and only exposed through getters.
        /// </summary>
        private IPrintControl sourcePrintControl;
        private PrintingSystemCommand printCommand;
        #endregion
        #region Constructor
        /// <summary>
        /// Built fresh for each CanHandleCommand call, so a subscriber never sees state left from
        /// an earlier query.
        /// </summary>
        public QueryPrintCommandArgs(PrintingSystemCommand command, IPrintControl control)
        {
            printCommand = command;
            sourcePrintControl = control;
        }
        #endregion
        #region Properties
        /// <summary>
        /// 출력 명령
        /// </summary>
        public PrintingSystemCommand Command
        {
            get
            {
                return printCommand;
            }
        }
        /// <summary>
        /// IPrintControl
        /// </summary>
        public IPrintControl PrintControl
        {
            get
            {
                return sourcePrintControl;
            }
        }
        #endregion
    }
    #endregion
}
