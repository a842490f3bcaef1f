/*
 * Implements a dialog that edits one watched machine's restart rules in place, in the list the
 * caller passes in. The constructor keeps the list and the machine, creates the controls and binds
 * the rule list; Load then fills the process and rule-type choices. Any change to the type,
 * process, criterion or duration rebuilds a one-line preview through UpdateRule. Add, Update and
 * Delete change the shared list and then rebind it through LoadRules, and clicking a listed rule
 * copies its fields back into the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Watchdog;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// The <see cref="RestartRuleForm" /> allows a user to specify the rules for
    /// restarting a machine/process.
    /// </summary>
    public class RestartRuleForm : CustomXtraForm
    {
        /// <summary>
        /// This is the caller's list itself, so adds, edits and deletes made here change the
        /// caller's list directly.
        /// </summary>
        private List<RestartRule> _rules;
        /// <summary>
        /// The machine whose WatchedProcesses fill the process choices and whose Name is used in
        /// the previews for rules that restart the whole machine.
        /// </summary>
        private WatchedMachine _wm;

        public RestartRuleForm(List<RestartRule> rules, WatchedMachine wm)
        {
            this._rules = rules;
            this._wm = wm;

            // This must run before LoadRules, because lstRules and the other controls are only
            // created here.
            InitializeComponent();

            // The rule list is bound here, before Load runs. The type and process lists are only
            // filled in LoadDefaults, when the form loads.
            LoadRules();
        }

        private void RestartRuleForm_Load(object sender, System.EventArgs e)
        {
            LoadDefaults();
        }

        /// <summary>
        /// Load defaults for the form
        /// </summary>
        private void LoadDefaults()
        {
            // The list is cleared first so it holds only the machine's current processes.
            cboProcesses.Items.Clear();

            foreach(WatchedProcess wp in _wm.WatchedProcesses)
                this.cboProcesses.Items.Add(wp.ProcessName);

            // With no watched processes nothing is selected, and the preview has an empty process
            // name.
            if (cboProcesses.Items.Count > 0)
                cboProcesses.SelectedIndex = 0;


            // The position of each entry becomes the RestartType when a rule is added or updated.
            // For example, index 2 ("Service Restart Failure") becomes the third RestartType
            // member.
            cboRuleType.Items.Clear();
            cboRuleType.Items.Add("High CPU");
            cboRuleType.Items.Add("High Network");
            cboRuleType.Items.Add("Service Restart Failure");
            cboRuleType.Items.Add("Excessive Service Restarts");
            cboRuleType.Items.Add("No Response");
            // Setting the index raises SelectedIndexChanged, which builds the first preview.
            cboRuleType.SelectedIndex = 0;
        }   // end LoadDefaults

        /// <summary>
        /// The index and value events both rebuild the whole label, so running it twice on one
        /// change does no harm.
        /// </summary>
        private void cboRuleType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateRule();
        }

        private void cboRuleType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            UpdateRule();
        }

        /// <summary>
        /// The designer caps the criterion at 100, so a typed or spun value never rises above that.
        /// </summary>
        private void udCriterion_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateRule();
        }

        private void udDuration_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateRule();
        }

        private void cboProcesses_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateRule();
        }

        private void cboProcesses_SelectedValueChanged(object sender, System.EventArgs e)
        {
            UpdateRule();
        }


        /// <summary>
        /// Load the list of rules.
        /// </summary>
        private void LoadRules()
        {
            // The same list set again is not rebound, so the binding is dropped first.
            lstRules.DataSource = null;

            // Check if there are any rules to load
            if (_rules.Count < 1)
            {
                // With no rules, the items are cleared as well, so no rule from an earlier binding
                // is left showing.
                lstRules.Items.Clear();
                return;
            }

            lstRules.DisplayMember = "DisplayName";
            // The data source is set again after every change so the list shows the current
            // contents of _rules.
            lstRules.DataSource = _rules;
            // The list is repainted after the rebinding.
            this.lstRules.Refresh();
        }   // end LoadRules



        /// <summary>
        /// Update the displayed rule text
        /// </summary>
        private void UpdateRule()
        {
            // The case labels must match the strings added in LoadDefaults exactly; a renamed
            // entry leaves the preview unchanged. Convert.ToInt16 rounds halves to even, so 2.5
            // shows as 2.
            switch (cboRuleType.Text)
            {
                // Example: with process "worker", criterion 85 and duration 5, the label reads
                // "Restart worker if CPU utilization > 85% for 5 minute(s)".
                case "High CPU":
                    lblRule.Text = 
                        "Restart " + cboProcesses.Text + " if CPU utilization > " +
                        Convert.ToInt16(this.udCriterion.Value) + "% for " + 
                        Convert.ToInt16(this.udDuration.Value) + " minute(s)";
                    break;
                case "High Network":
                    lblRule.Text =
                        "Restart " + cboProcesses.Text + " if network utilization > " +
                        Convert.ToInt16(this.udCriterion.Value) + "% for " +
                        Convert.ToInt16(this.udDuration.Value) + " minute(s)";
                    break;
                // This rule and the next name the machine, not the process, as the thing
                // restarted. The process is only the subject of the condition. This rule tests
                // with >=, while the next one tests with >.
                case "Service Restart Failure":
                    lblRule.Text =
                        "Restart " + _wm.Name + " if " + cboProcesses.Text + " fails to restart >= " +
                        Convert.ToInt16(this.udCriterion.Value) + " time(s) in " +
                        Convert.ToInt16(this.udDuration.Value) + " minute(s)";
                    break;
                case "Excessive Service Restarts":
                    lblRule.Text =
                        "Restart " + _wm.Name + " if " + cboProcesses.Text + " restarts > " +
                        Convert.ToInt16(this.udCriterion.Value) + " time(s) in " +
                        Convert.ToInt16(this.udDuration.Value) + " minute(s)";
                    break;
                // This rule has no threshold, so the criterion value is left out of the text.
                case "No Response":
                    lblRule.Text =
                        "Restart " + cboProcesses.Text + " if no response for " +
                        Convert.ToInt16(this.udDuration.Value) + " minute(s)";
                    break;
            }   //end switch
        }   // end UpdateRule


        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Rules were already changed in the caller's list, so closing hands nothing further
            // back.
            this.Close();
        }

        /// <summary>
        /// The criterion is kept as a double, so 2.5 is stored as 2.5 even though the preview shows
        /// 2. The duration becomes TimeSpan(0, minutes, 0). For example, 90 minutes gives 1 hour 30
        /// minutes, and the 300-minute cap keeps this within Int16.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // RestartType is taken by position: Enum.GetValues lists members by ascending value,
            // so the entries in LoadDefaults must stay in the same order as RestartType's members.
            RestartRule rr = new RestartRule((RestartType)Enum.GetValues(typeof(RestartType)).GetValue(cboRuleType.SelectedIndex),
                                            cboProcesses.Text,
                                            Convert.ToDouble(this.udCriterion.Value),
                                            new TimeSpan(0, Convert.ToInt16(this.udDuration.Value), 0));

            // Rules are treated as duplicates when their DisplayName matches, and a duplicate is
            // dropped silently.
            foreach (RestartRule rule in this._rules)
            {
                // The check runs before rr is added, so a rule whose text matches an existing one
                // never reaches the list.
                if (rule.DisplayName == rr.DisplayName)
                    return;
            }

            try
            {
                _rules.Add(rr);
                this.lstRules.Items.Add(rr);
            }
            catch
            {
            }

            // Rebinding from _rules makes the list box show the new rule along with the existing
            // ones.
            LoadRules();
        }

        private void lstRules_Click(object sender, System.EventArgs e)
        {
            if (lstRules.Items.Count > 0)
            {
                // The cast holds because the list box is bound to _rules, so its items are
                // RestartRule objects.
                RestartRule rr = (RestartRule)lstRules.SelectedItem;
                // With the DropDownList style, the text only takes effect when ProcessID matches
                // one of the listed process names.
                this.cboProcesses.Text = rr.ProcessID;
                // The reverse mapping casts the enum straight to an index, so RestartType's values
                // must also run 0, 1, 2, ... with no gaps, or the wrong type (or an out-of-range
                // index) is selected.
                this.cboRuleType.SelectedIndex = (int)rr.RuleType;
                // Setting these editors raises their change events, so the preview label is
                // rebuilt to describe the clicked rule.
                this.udCriterion.Value = (decimal)rr.CriterionValue;
                // TotalMinutes turns the stored TimeSpan back into minutes. For example, 1 hour 30
                // minutes shows as 90, and 90 seconds shows as 1.5.
                this.udDuration.Value = (decimal)rr.CriterionDuration.TotalMinutes;
            }
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // With no rules there is nothing to edit.
            if (_rules.Count < 1)
                return;

            // The selected item is the rule object itself, so the loop below finds it in _rules
            // and changes that object in place.
            RestartRule selectedRule = (RestartRule)lstRules.SelectedItem;

            try
            {
                foreach (RestartRule rule in this._rules)
                {
                    if (rule == selectedRule)
                    {
                        // The fields are overwritten on the object the caller's list holds, so the
                        // caller sees the edits without any copy being made.
                        rule.ProcessID = cboProcesses.Text;
                        rule.RuleType = (RestartType)Enum.GetValues(typeof(RestartType)).GetValue(cboRuleType.SelectedIndex);
                        rule.CriterionValue = (double)this.udCriterion.Value;
                        // Minutes are converted the same way as in btnAdd_Click, so a rule added
                        // and then updated with the same inputs gets the same duration.
                        rule.CriterionDuration = new TimeSpan(0, Convert.ToInt16(this.udDuration.Value), 0);
                        break;
                    }
                }
            }
            catch
            {
            }

            // Rebinding makes the list show the edited rule's new DisplayName.
            LoadRules();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (_rules.Count < 1)
                return;

            try
            {
                RestartRule selectedRule = (RestartRule)lstRules.SelectedItem;
                // If the selected rule is not in the list, Remove returns false and nothing
                // changes.
                _rules.Remove(selectedRule);
            }
            catch
            {
            }

            // If the last rule was removed, LoadRules takes its empty branch and clears the list.
            LoadRules();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components that Dispose releases along with the form.
        /// </summary>
        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private DevExpress.XtraEditors.ListBoxControl lstRules;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SpinEdit udCriterion;
        private DevExpress.XtraEditors.SpinEdit udDuration;
        private LabelControl lblRule;
        private System.Windows.Forms.ComboBox cboRuleType;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.ComboBox cboProcesses;
        private LabelControl labelControl4;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), not when the
            // finalizer runs.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lstRules = new DevExpress.XtraEditors.ListBoxControl();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.udCriterion = new DevExpress.XtraEditors.SpinEdit();
            this.udDuration = new DevExpress.XtraEditors.SpinEdit();
            this.lblRule = new DevExpress.XtraEditors.LabelControl();
            this.cboRuleType = new System.Windows.Forms.ComboBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.cboProcesses = new System.Windows.Forms.ComboBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCriterion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDuration.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 59);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Type:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 102);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Criterion:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 145);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Duration:";
            // 
            // lstRules
            // 
            this.lstRules.Location = new System.Drawing.Point(302, 12);
            this.lstRules.Name = "lstRules";
            this.lstRules.Size = new System.Drawing.Size(237, 147);
            this.lstRules.TabIndex = 3;
            this.lstRules.Click += new System.EventHandler(this.lstRules_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(383, 165);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Udpate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(464, 165);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(302, 165);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // udCriterion
            // 
            this.udCriterion.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udCriterion.Location = new System.Drawing.Point(59, 100);
            this.udCriterion.Name = "udCriterion";
            this.udCriterion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udCriterion.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udCriterion.Size = new System.Drawing.Size(100, 20);
            this.udCriterion.TabIndex = 8;
            this.udCriterion.EditValueChanged += new System.EventHandler(this.udCriterion_EditValueChanged);
            // 
            // udDuration
            // 
            this.udDuration.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udDuration.Location = new System.Drawing.Point(59, 143);
            this.udDuration.Name = "udDuration";
            this.udDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udDuration.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.udDuration.Size = new System.Drawing.Size(100, 20);
            this.udDuration.TabIndex = 9;
            this.udDuration.EditValueChanged += new System.EventHandler(this.udDuration_EditValueChanged);
            // 
            // lblRule
            // 
            this.lblRule.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRule.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblRule.Appearance.Options.UseFont = true;
            this.lblRule.Appearance.Options.UseForeColor = true;
            this.lblRule.Location = new System.Drawing.Point(8, 217);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(293, 13);
            this.lblRule.TabIndex = 10;
            this.lblRule.Text = "Restart [Process] if [No Response] for/in [1 minute]";
            // 
            // cboRuleType
            // 
            this.cboRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleType.FormattingEnabled = true;
            this.cboRuleType.Location = new System.Drawing.Point(59, 56);
            this.cboRuleType.Name = "cboRuleType";
            this.cboRuleType.Size = new System.Drawing.Size(178, 21);
            this.cboRuleType.TabIndex = 11;
            this.cboRuleType.SelectedIndexChanged += new System.EventHandler(this.cboRuleType_SelectedIndexChanged);
            this.cboRuleType.SelectedValueChanged += new System.EventHandler(this.cboRuleType_SelectedValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(464, 254);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboProcesses
            // 
            this.cboProcesses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProcesses.FormattingEnabled = true;
            this.cboProcesses.Location = new System.Drawing.Point(59, 12);
            this.cboProcesses.Name = "cboProcesses";
            this.cboProcesses.Size = new System.Drawing.Size(178, 21);
            this.cboProcesses.TabIndex = 14;
            this.cboProcesses.SelectedIndexChanged += new System.EventHandler(this.cboProcesses_SelectedIndexChanged);
            this.cboProcesses.SelectedValueChanged += new System.EventHandler(this.cboProcesses_SelectedValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(41, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "Process:";
            // 
            // RestartRuleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(555, 289);
            this.Controls.Add(this.cboProcesses);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cboRuleType);
            this.Controls.Add(this.lblRule);
            this.Controls.Add(this.udDuration);
            this.Controls.Add(this.udCriterion);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lstRules);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "RestartRuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Restart Rules";
            this.Load += new System.EventHandler(this.RestartRuleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCriterion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDuration.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
