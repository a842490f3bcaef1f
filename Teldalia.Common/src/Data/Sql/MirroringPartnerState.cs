/*
 * Holds the mirroring details of one database partner as four strings: role, state, instance and
 * witness-state description. It derives two flags from them by exact, case-sensitive string
 * comparison. Every property has a setter, so the flags follow the current strings rather than the
 * values given at construction.
 */
using System;

namespace Teldalia.Common.Data.Sql
{
    [Serializable]
    public class MirroringPartnerState
    {
        #region  Fields 

        private string _mirroringRole = string.Empty;
        private string _mirroringState = string.Empty;
        private string _mirroringInstance = string.Empty;
        private string _mirroringwitnessStateDesc = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// The monitor argument is stored as the witness-state description, which is what
        /// EnableMirroringMonitor tests. Passing null replaces the empty-string defaults, and both
        /// flags then read false.
        /// </summary>
        public MirroringPartnerState(string role, string state, string instance, string monitor)
        {
            _mirroringRole = role;
            _mirroringState = state;
            _mirroringInstance = instance;
            _mirroringwitnessStateDesc = monitor;
        }

        #endregion

        #region  Properties 

        public string MirroringRole
        {
            get { return _mirroringRole; }
            set { _mirroringRole = value; }
        }

        public string MirroringState
        {
            get { return _mirroringState; }
            set { _mirroringState = value; }
        }

        public string MirroringInstance
        {
            get { return _mirroringInstance; }
            set { _mirroringInstance = value; }
        }

        public string MirroringwitnessStateDesc
        {
            get { return _mirroringwitnessStateDesc; }
            set { _mirroringwitnessStateDesc = value; }
        }

        public bool EnableMirroringDatabase
        {
            get
            {
                // A role of "principal" in lower case, or a null role, gives false.
                if (MirroringRole == "PRINCIPAL" || MirroringRole == "MIRROR")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool EnableMirroringMonitor
        {
            get
            {
                if (MirroringwitnessStateDesc == "CONNECTED")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion
    }
}
