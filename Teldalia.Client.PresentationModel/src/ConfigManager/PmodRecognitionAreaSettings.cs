namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Model of the recognition area settings; FormRecognitionIgnoreLines reads and writes the
    /// ignore lines of an area line through its data model.
    /// </summary>
    public class PmodRecognitionAreaSettings : PmodPageBase
    {
        public PmodRecognitionAreaSettings(PmodConfigManager model)
            : base(model)
        {
        }

        protected override void InitPmod()
        {
        }

        public override void Dispose()
        {
        }
    }
}
