// Stand-in for AudioStream of the AviFile wrapper over the Windows avifil32 library: the stream
// information of an opened WAVE file.
namespace Teldalia.Client.Shared.Export.AVI
{
    public class AudioStream
    {
        private readonly Avi.AVISTREAMINFO streamInfo;

        internal AudioStream(Avi.AVISTREAMINFO streamInfo)
        {
            this.streamInfo = streamInfo;
        }

        public Avi.AVISTREAMINFO GetStreamInfo()
        {
            return streamInfo;
        }
    }
}
