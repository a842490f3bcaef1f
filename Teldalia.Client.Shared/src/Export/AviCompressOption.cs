using System;
using Teldalia.Client.Shared.HelperClass.Entities;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Codec (four character code of AviManager.GetCompressCodecList) and quality of an AVI export.
    /// </summary>
    [Serializable]
    public class AviCompressOption
    {
        private uint fccHandler;
        private uint quality = 70;

        public AviCompressOption()
        {
        }

        /// <summary>
        /// Takes the codec and quality last saved in the export settings.
        /// </summary>
        public AviCompressOption(ExportSetting setting)
        {
            this.fccHandler = setting.AviCodec;
            this.quality = setting.AviQuality;
        }

        public uint FccHandler
        {
            get { return fccHandler; }
            set { fccHandler = value; }
        }

        public uint Quality
        {
            get { return quality; }
            set { quality = value; }
        }
    }
}
