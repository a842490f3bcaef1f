/*
 * Carries either a data object or a plain display text for a changed custom view. DisplayText
 * takes its text from a Server's storage server, a ViewLayout or a CustomGroup, and otherwise
 * falls back to the stored text. IsServiceCodeView is true only for a ViewLayout whose
 * ServicesCode is set.
 */
using System;

using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
	public class ChangedCustomViewEventArgs : EventArgs
	{
		public ChangedCustomViewEventArgs(object objData)
		{
			this.objData = objData;
		}

		public ChangedCustomViewEventArgs(string displayText)
		{
			this.displayText = displayText;
		}

		private object objData;
		private string displayText = string.Empty;

		public string DisplayText
		{
			get
			{
				if (this.objData == null)
				{
					return displayText;
				}

				// A Server with no StorageServer skips this branch and falls through to the stored
				// text.
				if (this.objData is Server && (this.objData as Server).StorageServer != null)
				{
					return (this.objData as Server).StorageServer.DisplayText;
				}
				else if (this.objData is ViewLayout)
				{
					return (this.objData as ViewLayout).DisplayText;
				}
				else if (this.objData is CustomGroup)
				{
					return (this.objData as CustomGroup).DisplayText;
				}

				// When built from an object of another type, this returns the field's initial
				// empty string.
				return this.displayText;
			}
		}

		public object ObjectData
		{
			get
			{
				return this.objData;
			}
		}

		public bool IsServiceCodeView
		{
			get
			{
				if (this.objData == null)
				{
					return false;
				}

				if (this.objData is ViewLayout && (this.objData as ViewLayout).ServicesCode != null)
				{
					return true;
				}

				return false;
			}
		}
	}
}
