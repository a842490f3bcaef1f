/*
 * Extends the shared client argument parser with remote-client options: two device-search values
 * kept as raw strings and an auto-login flag, each set when a matching option reaches
 * HandleProgramOption.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;

namespace Teldalia.Client.RemoteClient
{
    public class RemoteClientArgs :ClientProgramArgs
    {
        protected const string PROGRAM_ARGS_SEARCHOPENDEVICES = "searchopendevices";

		protected const string PROGRAM_ARGS_SEARCHOPENDEVICESTIME = "searchopendevicestime";

		protected const string PROGRAM_ARGS_AUTOLOGIN = "autologin";

		private string _searchOpenDevices;

		private string _searchOpenDevicesTime;

		private bool _isAutoLogin = false;

		public RemoteClientArgs(List<string> cmdLineArgs)
			: base(cmdLineArgs)
		{
		}

		public string SearchOpenDevices
		{
			get
			{
				return this._searchOpenDevices;
			}
		}

		public string SearchOpenDevicesTime
		{
			get
			{
				return _searchOpenDevicesTime;
			}
		}

		public bool IsAutoLogin
		{
			get
			{
				return this._isAutoLogin;
			}
			set
			{
				_isAutoLogin = value;
			}
		}

		/// <summary>
		/// Option names match exactly and case-sensitively; a repeated option overwrites the
		/// earlier value, and unknown names are ignored here.
		/// </summary>
		protected override void HandleProgramOption(string optionName, string detailData)
		{
			switch (optionName)
			{
				case PROGRAM_ARGS_SEARCHOPENDEVICES:
					this._searchOpenDevices = detailData;
					break;
				case PROGRAM_ARGS_SEARCHOPENDEVICESTIME :
					_searchOpenDevicesTime = detailData;
					break;
				// The flag turns on whatever detailData holds, even empty; only the IsAutoLogin
				// setter can turn it off again.
				case PROGRAM_ARGS_AUTOLOGIN:
					this._isAutoLogin = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Replaces the inherited _userPassword field directly.
		/// </summary>
		public void UpdatePassword(string password)
		{
			_userPassword = password;
		}
	}
}
