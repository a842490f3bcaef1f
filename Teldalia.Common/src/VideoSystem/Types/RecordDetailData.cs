using System;
using System.Runtime.InteropServices;

namespace Teldalia.Common.VideoSystem.Types
{
    #region Record Base Data

    /// <summary>
    /// Sequential layout with Pack = 1 places the property backing fields in declaration order with
    /// no alignment padding between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RecordDetailData
    {
        public UInt16 FrameCount { get; set; }
        public Byte MaxMotionLevel { get; set; }
        public BasicTypes.RecordSaveMaks SaveType { get; set; }

        /// <summary>
        /// Default value: every field is zero, so FrameCount and MaxMotionLevel are 0 and SaveType
        /// holds its zero value.
        /// </summary>
        public readonly static RecordDetailData Empty = default(RecordDetailData);

        public static bool operator ==(RecordDetailData c1, RecordDetailData c2)
        {
            // Both operators pass the right operand to Equals(object), which boxes it before
            // comparing.
            return c1.Equals(c2);
        }

        public static bool operator !=(RecordDetailData c1, RecordDetailData c2)
        {
            return !c1.Equals(c2);
        }

        public override bool Equals(object obj)
        {
            // Rejects null and any other type.
            if (!(obj is RecordDetailData))
                return false;
            var item = ((RecordDetailData)(obj));
            // Values are equal only when all three properties match.
            return FrameCount == item.FrameCount && MaxMotionLevel == item.MaxMotionLevel && SaveType == item.SaveType;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    #endregion
}
