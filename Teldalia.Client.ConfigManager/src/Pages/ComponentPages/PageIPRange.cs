/*
 * Collects a start IPv4 address, a device type from a fixed list, and a last-octet number, then
 * builds an end address that shares the start's first three octets. Validating the start address
 * raises txtLast.MinRange to one above the start's last octet and rewrites the range label. OK
 * runs that validation, checks both inputs, parses the two addresses, sets the hosting popup
 * form's DialogResult and disposes the page. Cancel only sets DialogResult and disposes. StartIP
 * and EndIP read fields that are assigned only in a successful OK branch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Client;
using Teldalia.Client.ConfigManager.Pages;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using System.ComponentModel;
using System.Net;
using Teldalia.Client.Shared;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// IP Range 입력 창
    /// </summary>
    public partial class PageIPRange : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// 시작 IP Address
        /// </summary>
        IPAddress startIP;
        /// <summary>
        /// 끝 IP Address
        /// </summary>
        IPAddress endIP;

        /// <summary>
        /// DeviceType 리스트
        /// </summary>
        private List<GenericListItem> deviceTypes = new List<GenericListItem>();

        /// <summary>
        /// 기본 생성자.
        /// </summary>
        public PageIPRange()
        {
            // Must run first, because it creates lookUpEditDeviceType, txtLast and lblRange, which
            // the following lines use.
            InitializeComponent();
            deviceTypes.Add(
               new GenericListItem(TeldaliaNodeTypeInfo.GetStringForNodeType(TeldaliaNodeType.IPCamera),
               TeldaliaNodeType.IPCamera));
            deviceTypes.Add(
               new GenericListItem(TeldaliaNodeTypeInfo.GetStringForNodeType(TeldaliaNodeType.VideoServer),
               TeldaliaNodeType.VideoServer));
            deviceTypes.Add(
               new GenericListItem(TeldaliaNodeTypeInfo.GetStringForNodeType(TeldaliaNodeType.DVR),
               TeldaliaNodeType.DVR));
            // The designer sets DisplayText as the shown column and Tag as the value member, so
            // EditValue is assigned a node type rather than a display string.
            lookUpEditDeviceType.Properties.DataSource = deviceTypes;
            lookUpEditDeviceType.EditValue = TeldaliaNodeType.IPCamera;
            // Starts at the designer minimum of 1, so the label initially reads "(1 ~ 255)".
            txtLast.EditValue = txtLast.MinRange;
            lblRange.Text = String.Format("({0} ~ {1})", Convert.ToInt32(txtLast.MinRange), Convert.ToInt32(txtLast.MaxRange));
        }

        /// <summary>
        /// 시작 IP 문자열
        /// </summary>
        public string StartIP
        {
            get
            {
                // startIP is assigned only after OK passes both checks; before that the field is
                // null.
                return startIP.ToString();
            }
        }

        /// <summary>
        /// 끝 IP 문자열
        /// </summary>
        public string EndIP
        {
            get
            {
                return endIP.ToString();
            }
        }

        /// <summary>
        /// 선택된 DeviceType
        /// </summary>
        public TeldaliaNodeType SelectedNodeType
        {
            get
            {
                // No selection is reported as Undefined instead of failing on the cast.
                if (lookUpEditDeviceType.EditValue == null) return TeldaliaNodeType.Undefined;
                // EditValue holds the Tag of the chosen list item, and the constructor selects
                // IPCamera.
                return (TeldaliaNodeType)lookUpEditDeviceType.EditValue;
            }
            set
            {
                lookUpEditDeviceType.EditValue = value;
            }
        }

        /// <summary>
        /// 오류 정보 제거
        /// </summary>
        private void ClearErrors()
        {
            lblError.Visible = false;
            dxErrorProvider1.ClearErrors();
        }

        /// <summary>
        /// 오류 정보를 표시한다.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="errorMessage"></param>
        private void SetError(Control control, string errorMessage)
        {
            lblError.Text = errorMessage;
            lblError.Visible = true;
            if (control != null)
                dxErrorProvider1.SetError(control, errorMessage);
        }
        /// <summary>
        /// Long Type을 Backward방식으로 변환한다.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private long LongToBackward(long source)
        {
            // Reverses the order of the low four bytes and drops any higher bits. For example,
            // 0x0A000001 gives 0x01000000 + 0x0A = 0x0100000A.
            long lTemp = (source & 0x000000FF) << 24;
            lTemp += (source & 0x0000FF00) << 8;
            lTemp += (source & 0x00FF0000) >> 8;
            lTemp += (source & 0xFF000000) >> 24;
            return (lTemp);

        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            IPopupForm form = FindForm() as IPopupForm;
            // Cleared on every click, so a message from an earlier attempt does not stay visible
            // after Cancel or a corrected OK.
            this.ClearErrors();
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    // Fires ipControllerStart_Validating, so MinRange matches the current start
                    // address before the comparison below.
                    this.ValidateChildren();
                    if (!ipControllerStart.HaveValidIPAddress)
                    {
                        SetError(ipControllerStart, Teldalia.Client.ConfigManager.Properties.Resources.IPRange_NotValidStartIP);
                        return;
                    }
                    if (Convert.ToInt32(txtLast.EditValue) < Convert.ToInt32(txtLast.MinRange))
                    {
                        SetError(txtLast, lblRange.Text);
                        return;
                    }
                    string baseIPStr = ipControllerStart.Text;
                    startIP = IPAddress.Parse(baseIPStr);
                    endIP = IPAddress.Parse(baseIPStr.Substring(0, baseIPStr.LastIndexOf('.') + 1) + Convert.ToInt32(txtLast.EditValue).ToString());
                    // Without an IPopupForm host, the addresses are still stored, but the page is
                    // neither closed nor disposed.
                    if (form != null)
                    {
                        form.DialogResult = DialogResult.OK;
                        this.Dispose();
                    }
                    break;
                case PageButton.Cancel:
                    if (form != null)
                    {
                        form.DialogResult = DialogResult.Cancel;
                        this.Dispose();
                    }
                    break;
            }
        }

        /// <summary>
        /// 시작 IP가 올바르면 끝 IP의 마지막 자리 범위를 갱신한다.
        /// </summary>
        private void ipControllerStart_Validating(object sender, CancelEventArgs e)
        {
            // An invalid address leaves the previous MinRange and label unchanged.
            if (!ipControllerStart.HaveValidIPAddress) return;
            ClearErrors();
            string lastOctet = ipControllerStart.Text.Substring(ipControllerStart.Text.LastIndexOf('.') + 1);
            // For example, a start ending in .10 gives a minimum of 11.
            int minLast = Convert.ToInt32(lastOctet) + 1;
            txtLast.MinRange = minLast;
            lblRange.Text = String.Format("({0} ~ {1})", minLast, Convert.ToInt32(txtLast.MaxRange));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns ipControllerStart and dxErrorProvider1, which were constructed with
            // it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
