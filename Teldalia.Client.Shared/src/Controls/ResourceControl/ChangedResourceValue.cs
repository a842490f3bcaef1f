#region Using Directives

using System;
using System.Drawing;

#endregion

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    #region ChangedResourceValue Class
    /// <summary>
    /// Resource Changed Value class.
    /// </summary>
    public class ChangedResourceValue : EventArgs
    {
        /// <summary>
        /// New Changed Value
        /// </summary>
        public float NewValue = float.MinValue;

        /// <summary>
        /// Leaves all six colours as Color.Empty until they are set.
        /// </summary>
        public ChangedResourceValue()
        {
        }

        /// <summary>
        /// Generic Changed Resource value constructor.
        /// </summary>
        /// <param name="cpuNormal"></param>
        /// <param name="cpuCaution"></param>
        /// <param name="cpuWarning"></param>
        /// <param name="memNormal"></param>
        /// <param name="memWarning"></param>
        /// <param name="netNormal"></param>
        public ChangedResourceValue(Color cpuNormal, Color cpuCaution, Color cpuWarning, Color memNormal
            , Color memWarning, Color netNormal )
        {
            // Color is a struct, so these are snapshots and later editor changes do not affect
            // them.
            this.CPUNormalColor  = cpuNormal;
            this.CPUCautionColor = cpuCaution;
            this.CPUWarningColor = cpuWarning;
            this.MemNormalColor  = memNormal;
            this.MemWarningColor = memWarning;
            this.NetNormalColor  = netNormal;
        }

		public Color CPUNormalColor { get; set; }
        public Color CPUCautionColor { get; set; }
        public Color CPUWarningColor { get; set; }
        public Color MemNormalColor { get; set; }
        public Color MemWarningColor { get; set; }
        public Color NetNormalColor { get; set; }
    }
    #endregion
}
