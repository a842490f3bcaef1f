/*
 * Builds a dialog page where the user chooses, for each kind of child channel, how many channels a
 * parent device should have. Initialize must run first: it stores the parent, drops the camera row
 * when the parent is itself a camera, and fills each lookup with preset counts. Numbers typed into
 * a lookup go through looupEdit_ProcessNewValue, which keeps at most one typed entry per lookup.
 * The Max*Count properties read the chosen counts back, and OK or Cancel closes the hosting form
 * with a matching DialogResult.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageAddMultipleDevice : ConfigPageBase
	{
		#region Fields;
		/// <summary>
		/// Limits only typed-in values; the preset lists are bounded by the parent's own per-type
		/// maximum instead.
		/// </summary>
		private int _maxChildDeviceCount = 128;
		private Device _parentDevice;

		/// <summary>
		/// Keyed by lookup control Name, holding the last typed value added to that lookup's list
		/// so the next one can replace it.
		/// </summary>
		private Dictionary<string, int> _dicPrevNewChannels = new Dictionary<string, int>();
		#endregion
		#region Ctr'

		public PageAddMultipleDevice()
		{
			InitializeComponent();
		}
		#endregion
		#region Methods

		/// <summary>
		/// InitChannelList reads _parentDevice, so the field must be set before the lists are
		/// filled.
		/// </summary>
		public void Initialize(Device parentDevice)
		{
			_parentDevice = parentDevice;
			if (parentDevice.IsCamera)
			{
				tableLayoutPanel1.Controls.Remove(lblMaxCameraCount);
				tableLayoutPanel1.Controls.Remove(cboMaxCameraCount);
			}

			InitChannelList(cboMaxCameraCount, TeldaliaNodeType.AnalogCamera);
			InitChannelList(cboMaxAudioCount, TeldaliaNodeType.AudioIn);
			InitChannelList(cboMaxSpeakerCount, TeldaliaNodeType.AudioOut);
			InitChannelList(cboMaxSensorCount, TeldaliaNodeType.Sensor);
			InitChannelList(cboMaxRelayCount, TeldaliaNodeType.Relay);
		}
		/// <summary>
		/// Lists 0 only when no children exist, then powers of two from the existing count up to
		/// the maximum; e.g. base 3, max 16 gives 4, 8, 16, while base 0, max 4 gives 0, 1, 2, 4.
		/// </summary>
		private void InitChannelList(LookUpEdit cboChannelList, TeldaliaNodeType nodeType)
		{
			int maxChildCount = _parentDevice.GetMaxChildDeviceCount(nodeType);
			int baseCount = _parentDevice.GetChildDeviceCount(nodeType);

			BindingList<IntBinding> listDataSource = new BindingList<IntBinding>();

			if (baseCount == 0)
			{
				listDataSource.Add(new IntBinding(0));
			}

			for (int i = 1; i <= maxChildCount; i *= 2)
			{
				if (baseCount <= i && maxChildCount >= i)
				{
					listDataSource.Add(new IntBinding(i));
				}
			}

			cboChannelList.Properties.DataSource = listDataSource;
			// ValueMember is Tag, so this selects the entry whose Tag equals the maximum.
			cboChannelList.EditValue = maxChildCount;
		}

		#endregion
		#region Properties
		
		public int MaxChildDeviceCount
		{
			get { return _maxChildDeviceCount; }
			set { _maxChildDeviceCount = value; }
		}
		/// <summary>
		/// Reads Text rather than EditValue, so a typed-in value is returned as well.
		/// </summary>
		public int MaxCameraCount
		{
			get { return SettingConverter.ToInt(cboMaxCameraCount.Text); }
		}
		public int MaxAudioCount
		{
			get { return SettingConverter.ToInt(cboMaxAudioCount.Text); }
		}
		public int MaxSpeakerCount
		{
			get { return SettingConverter.ToInt(cboMaxSpeakerCount.Text); }
		}
		public int MaxSensorCount
		{
			get { return SettingConverter.ToInt(cboMaxSensorCount.Text); }
		}
		public int MaxRelayCount
		{
			get { return SettingConverter.ToInt(cboMaxRelayCount.Text); }
		}
		#endregion

		#region Event Controller

		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			// A button other than OK or Cancel leaves DialogResult unchanged but still closes the
			// form.
			System.Windows.Forms.Form __parent = FindForm();

			switch (e.ClickedButtonType)
			{
				case PageButton.OK:
					__parent.DialogResult = System.Windows.Forms.DialogResult.OK;
					break;
				case PageButton.Cancel:
					__parent.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					break;
			}

			__parent.Close();
		}

		private void looupEdit_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
		{
			LookUpEdit cboEdit = sender as LookUpEdit;

			int tmpValue = 0;
			// Non-numeric, zero, negative or too-large input returns with e.Handled still false.
			if (false == int.TryParse((string)e.DisplayValue, out tmpValue))
			{
				return;
			}

			if (tmpValue <= 0 || tmpValue > _maxChildDeviceCount)
			{
				return;
			}

			BindingList<IntBinding> listDataSource = cboEdit.Properties.DataSource as BindingList<IntBinding>;

			// Typing 5 then 7 adds 5, then removes it and adds 7, so each lookup holds at most one
			// typed value.
			if (_dicPrevNewChannels.ContainsKey(cboEdit.Name) &&
							_dicPrevNewChannels[cboEdit.Name] > 0)
			{
				IntBinding removeItem = null;
				foreach (IntBinding item in listDataSource)
				{
					if (item.Tag == _dicPrevNewChannels[cboEdit.Name])
					{
						removeItem = item;
						break;
					}
				}

				listDataSource.Remove(removeItem);
			}

			_dicPrevNewChannels[cboEdit.Name] = tmpValue;
			listDataSource.Add(new IntBinding(tmpValue));

			e.Handled = true;
		}
		#endregion

		#region Data Binding Class
		/// <summary>
		/// Wraps an int so lookups show DisplayText and bind Tag as the value.
		/// </summary>
		public class IntBinding
		{
			private int _value = 0;
			public string DisplayText
			{
				get { return _value.ToString(); }
			}
			public int Tag
			{
				get { return _value; }
			}

			public IntBinding(int value)
			{
				_value = value;
			}
		}
		#endregion
	}
}
