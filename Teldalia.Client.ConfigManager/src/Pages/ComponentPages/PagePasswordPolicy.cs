/*
 * Edits one PasswordRule's expiration method, chosen by three check boxes: NotUse, ValidDate (a
 * day count in spValidDay) or ExpireDate (a fixed date bound to LocalExpirationDate). LoadData
 * must run before any user change, because the handlers read selectedRule and dbCapability. During
 * LoadData, isLoading stops the check-box handlers from writing the method back while stored
 * values are shown. The day count is stored as ExpirationDuration when
 * DbCapability.IsSupportNewPasswordRule is set; otherwise it becomes an end-of-day UTC
 * ExpirationDate. Two flags hide the password-side or account-side controls.
 */
using System;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PagePasswordPolicy : ConfigPageBase
    {
        /// <summary>
        /// The rule under edit, set by LoadData; the handlers write straight into this object, not
        /// into a copy.
        /// </summary>
        PasswordRule selectedRule;
        DbCapability dbCapability;
        /// <summary>
        /// True only inside LoadData, so the check-box handlers update enabled states without
        /// changing the rule.
        /// </summary>
        bool isLoading = false;
        public PagePasswordPolicy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the handle does not exist yet, a new value is only stored here, and OnLoad applies
        /// it.
        /// </summary>
        bool showPasswordExpiration = true;
        public bool ShowPasswordExpiration
        {
            get
            {
                return showPasswordExpiration;
            }
            set
            {
                if (showPasswordExpiration != value)
                {
                    showPasswordExpiration = value;

                    if (this.IsHandleCreated == true)
                    {
                        // if handle is created, apply changes instantly
                        ShowPasswordControls(showPasswordExpiration);
                    }
                }
            }
        }

        bool showAccountExpiration = true;
        public bool ShowAccountExpiration
        {
            get
            {
                return showAccountExpiration;
            }
            set
            {
                if (showAccountExpiration != value)
                {
                    showAccountExpiration = value;

                    if (this.IsHandleCreated == true)
                    {
                        ShowAccountControls(showAccountExpiration);
                    }
                }
            }
        }

        /// <summary>
        /// A one-item BindingList lets the designer bindings (expiration date, message interval,
        /// day and flag) edit selectedRule directly.
        /// </summary>
        private void InitDataBindingSource()
        {
            var list = new System.ComponentModel.BindingList<PasswordRule>();
            list.Add(this.selectedRule);
            SafeSetBindingListToBindingSource(passwordRuleBindingSource, list);
        }

        protected void ShowPasswordControls(bool show)
        {
            this.chkValidDate.Visible = show;
            this.grpValidDate.Visible = show;

        }
        protected void ShowAccountControls(bool show)
        {
            this.chkExpireDate.Visible = show;
            this.grpExpireDate.Visible = show;
            this.panMessage.Visible = show;
        }
        /// <summary>
        /// Applies both visibility flags set before the handle existed, then runs the base load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ShowPasswordControls(showPasswordExpiration);
            ShowAccountControls(showAccountExpiration);

            base.OnLoad(e);
        }


        /// <summary>
        /// Checking one box unchecks the others, since all three share RadioGroupIndex 0. Their
        /// handlers still fire here and set the group panels' Enabled state. If the enum matches no
        /// case, no box is set.
        /// </summary>
        public void LoadData(DbCapability capability, PasswordRule passwordRule)
        {
            isLoading = true;
            selectedRule = passwordRule;
            dbCapability = capability;
            InitDataBindingSource();
            switch (selectedRule.ExpirationMethodEnum)
            {
                case ExpirationMethodType.NotUse:
                    chkNotUse.Checked = true;
                    break;
                case ExpirationMethodType.ValidDate:
                    chkValidDate.Checked = true;
                    break;
                case ExpirationMethodType.ExpireDate:
                    chkExpireDate.Checked = true;
                    break;
            }
            if (dbCapability.IsSupportNewPasswordRule)
            {
                // The changing handler is detached so a stored 0 is shown instead of being
                // rejected, which would leave the previous rule's count in the spinner.
                this.spValidDay.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spValidDay_EditValueChanging);
                this.spValidDay.EditValue = this.selectedRule.ExpirationDuration;
                this.spValidDay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spValidDay_EditValueChanging);
            }
            else
            {
                // This branch turns the stored absolute date into days left. Both spinner handlers
                // are detached, so showing the count neither rewrites ExpirationDate nor has 0
                // cancelled.
                DateTime now = DateTime.UtcNow;

                this.spValidDay.EditValueChanged -= new EventHandler(this.spValidDay_EditValueChanged);
                this.spValidDay.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spValidDay_EditValueChanging);

                if (selectedRule.ExpirationDate != DateTime.MinValue)
                {

                    if (selectedRule.ExpirationDate > now)
                    {
                        // Example: an ExpirationDate 10.5 days ahead gives Days = 10, then +1 =
                        // 11. This matches spValidDay_EditValueChanged, which adds N-1 days to the
                        // end of today.
                        this.spValidDay.EditValue = (this.selectedRule.ExpirationDate - DateTime.UtcNow).Days + 1;

                    }
                    else
                    {
                        // A past date, or an unset DateTime.MinValue, shows 0, which the changing
                        // handler would normally reject.
                        this.spValidDay.EditValue = 0;
                    }
                }
                else
                {
                    this.spValidDay.EditValue = 0;
                }

                this.spValidDay.EditValueChanged += new EventHandler(this.spValidDay_EditValueChanged);
                this.spValidDay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spValidDay_EditValueChanging);
            }
            isLoading = false;
        }
        #region xtraEditors

        #region CheckEdit
        private void chkNotUse_CheckedChanged(object sender, EventArgs e)
        {
            // The message settings matter only while expiration is in use, so NotUse disables
            // them.
            this.panMessage.Enabled = !chkNotUse.Checked;
            if ( isLoading == false && chkNotUse.Checked == true)
            {
                this.selectedRule.ExpirationMethodEnum = ExpirationMethodType.NotUse; 
            }
        }

        private void chkValidDate_CheckedChanged(object sender, EventArgs e)
        {
            this.grpValidDate.Enabled = chkValidDate.Checked;
            if (isLoading == false && chkValidDate.Checked == true )
            {
                // Convert.ToInt32 returns 0 for a null EditValue, so an empty spinner also gets 30
                // here.
                if (Convert.ToInt32(this.spValidDay.EditValue) <= 0)
                {
                    // Load may have left 0 when there is no stored duration or no future date.
                    // 30 is used as a starting count, and it goes through the attached handlers
                    // so the duration or ExpirationDate is recomputed.
                    this.spValidDay.EditValue = 30;
                }

                this.selectedRule.ExpirationMethodEnum = ExpirationMethodType.ValidDate;
            }
        }

        private void chkExpireDate_CheckedChanged(object sender, EventArgs e)
        {
            this.grpExpireDate.Enabled = chkExpireDate.Checked;
            if ( isLoading == false && chkExpireDate.Checked == true )
            {
                // A date that is not in the future defaults to local today plus 30 days at
                // 23:59:59, stored in UTC. For example, checked on the 1st, it ends on the 31st at
                // 23:59:59 local time.
                if (this.selectedRule.ExpirationDate <= DateTime.UtcNow)
                {
                    this.selectedRule.ExpirationDate = (DateTime.Now.Date + new TimeSpan(30, 23, 59, 59)).ToUniversalTime();
                }
                this.selectedRule.ExpirationMethodEnum = ExpirationMethodType.ExpireDate;
            }
        }

        private void chkInfoDisplay_CheckedChanged(object sender, EventArgs e)
        {
            this.pnInfoDisplay.Enabled = chkInfoDisplay.Checked;
        }
        #endregion

        #region DataEdit

        private void dteEndTime_EditValueChanged(object sender, EventArgs e)
        {
        }
        
        private void spValidDay_EditValueChanged(object sender, EventArgs e)
        {
            if (dbCapability.IsSupportNewPasswordRule)
            {
                // The raw count is stored. The caller receives no date here.
                this.selectedRule.ExpirationDuration = Convert.ToInt32(this.spValidDay.EditValue);
                return;
            }
            else
            {
                DateTime now = DateTime.Now;
                // End of the current local day. Adding N-1 days makes N=1 expire tonight and N=30
                // expire 29 days later, stored in UTC.
                DateTime date = now.Date + new TimeSpan(23, 59, 59);
                this.selectedRule.ExpirationDate = date.AddDays((double)(this.spValidDay.Value - 1)).ToUniversalTime();
            }
        }

        private void spValidDay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Rejects any non-positive value. A cleared spinner converts to 0 and is rejected too,
            // so the previous count stays.
            e.Cancel  = (Convert.ToInt32(e.NewValue) <= 0);
        }

        private void spDisplayDay_EditValueChanged(object sender, EventArgs e)
        {
  
        }

        private void spDisplayHour_EditValueChanged(object sender, EventArgs e)
        {

        }

        #endregion
        #endregion
    }
}
