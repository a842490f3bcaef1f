#region Using directives

using Teldalia.Client.Shared.Pages;

#endregion

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    public partial class PageRecognition : TeldaliaPageBase
    {
        private OptionManager Manager;

        public PageRecognition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from Dispose before the designer components are released.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
        }

        public void LoadData(OptionManager optionManager)
        {
            Manager = optionManager;
            // Bindings look up FaceRecognitionPort, FaceRecognitionAddress, LPRPort and LPRAddress
            // on this object, so ClientConfig must expose those properties; edits write straight
            // into it.
            bindingSource1.DataSource = Manager.ClientConfig;
            Manager.CancelChangesFinished += new System.EventHandler(Manager_CancelChangesFinished);
        }

        /// <summary>
        /// The fields show the addresses and ports the cancel restored, so that the form's closing
        /// validation writes those back and not the discarded edits.
        /// </summary>
        private void Manager_CancelChangesFinished(object sender, System.EventArgs e)
        {
            bindingSource1.ResetBindings(false);
        }
    }
}
