/*
 * Carries a dialog result together with a list of changed option indexes; the list starts empty
 * and is null only if reassigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    public class ResultClientOptionForm
    {
        public DialogResult Result { get; set; }
        public List<int> ChangeOptionsIndex
        {
            get { return changeOptionsIndex; }
            set { changeOptionsIndex = value; }
        }
        private List<int> changeOptionsIndex = new List<int>();
    }
}
