/*
 * Gives the base panel the first chance at a dialog key, then offers unhandled keys to its direct
 * child controls that implement IProcessDialogKey, stopping at the first that accepts.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.ConfigManager
{
	public class ConfigPagePanel : PanelControl 
	{
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			bool Result = base.ProcessDialogKey(keyData);

			if(!Result)
			{
				foreach(Control ctl in Controls)
				{
					IProcessDialogKey processDialogKey = ctl as IProcessDialogKey;

					if(processDialogKey != null)
					{
						Result = processDialogKey.DoKeyStroke(keyData);

						if(Result == true)
							break;
					}
				}
			}

			return Result;
		}
	}
}
