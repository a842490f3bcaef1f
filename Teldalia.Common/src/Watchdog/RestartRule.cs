/*
 * Restart criterion for one process, made of a rule type, a threshold value and a duration.
 * IsRestartRequired compares observed figures against them. Most types need both the observed
 * value and the observed duration to reach their thresholds, while a few types use a different
 * test.
 */
using System;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class RestartRule
    {
        #region Variables
        private string processID;
        private RestartType rtype;
        private double criterionValue;
        private TimeSpan criterionDuration;
        #endregion Variables

        #region Public Properties
        public string ProcessID
        {
            get { return processID; }
            set { processID = value; }
        }

        public RestartType RuleType
        {
            get { return rtype; }
            set { rtype = value; }
        }

        public double CriterionValue
        {
            get { return criterionValue; }
            set { criterionValue = value; }
        }

        public TimeSpan CriterionDuration
        {
            get { return criterionDuration; }
            set { criterionDuration = value; }
        }

        public string DisplayName
        {
            // Enum.GetName returns null for a value outside RestartType, which concatenates as
            // empty, so the result is the process ID followed by "[]".
            get { return processID + " [" + Enum.GetName(typeof(RestartType), rtype) + "]"; }
        }
        #endregion Public Properties
        #region Public Methods

        public RestartRule(RestartType _type, string _processID, double _criterionValue, TimeSpan _criterionDuration)
        {
            rtype = _type;
            processID = _processID;
            criterionValue = _criterionValue;
            criterionDuration = _criterionDuration;
        }

        /// <summary>
        /// For the high-CPU, high-network, machine and excessive-restart types, a restart needs a
        /// value at or above CriterionValue and a duration at or above CriterionDuration. For
        /// example, a HighCPU rule of 90 over 5 minutes returns false for 95 over 3 minutes and
        /// true for 95 over 6.
        /// </summary>
        public bool IsRestartRequired(double _criterionValue, TimeSpan _criterionDuration)
        {
            switch (rtype)
            {
                case RestartType.HighCPU:
                    {
                        if (_criterionValue >= this.criterionValue && _criterionDuration >= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                case RestartType.HighNetwork:
                    {
                        if (_criterionValue >= this.criterionValue && _criterionDuration >= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                // Here the duration must be at most the rule's window. With a rule of 3 failures
                // in 10 minutes, 3 failures over 8 minutes returns true and over 12 minutes
                // returns false.
                case RestartType.ServiceRestartFailure:
                    {
                        if (_criterionValue >= this.criterionValue && _criterionDuration <= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                case RestartType.ExcessiveServiceRestarts:
                    {
                        if (_criterionValue >= this.criterionValue && _criterionDuration >= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                // Only the duration counts; the value argument is ignored.
                case RestartType.NoResponse:
                    {
                        if (_criterionDuration >= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                case RestartType.MachineHighCPU:
                    {
                        if (_criterionValue >= this.criterionValue && _criterionDuration >= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                case RestartType.MachineHighNetwork:
                    {
                        if (_criterionValue >= this.criterionValue && _criterionDuration >= this.criterionDuration)
                        {
                            return true;
                        }
                        return false;
                    }
                // External-process rules always report that a restart is required, whatever the
                // arguments.
                case RestartType.ExternalProcess:
                    {
                        return true;
                    }
                // A type not listed above never requires a restart.
                default: { return false; }
            }
        }
        #endregion Public Methods
    }
}
