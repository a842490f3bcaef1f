using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.AlarmManager.FilterControl
{
    /// <summary>
    /// A filter of checked choices (the model's items, whose IsChecked follows the boxes) and, when
    /// the model allows one, a text filter kept in the model's TextData.
    /// </summary>
    public class CheckBoxTextFilter : BaseFilterControl
    {
        private readonly GroupBox groupBox = new GroupBox();
        private readonly CheckedListBox listItems = new CheckedListBox();
        private readonly TextEdit txtFilter = new TextEdit();
        private readonly SimpleButton btnRemove = new SimpleButton();

        public CheckBoxTextFilter(FilterControlModel ctrlData)
        {
            Model = ctrlData;

            groupBox.Text = ctrlData.Name;
            groupBox.Dock = DockStyle.Fill;
            listItems.Dock = DockStyle.Fill;
            listItems.CheckOnClick = true;
            txtFilter.Dock = DockStyle.Bottom;
            txtFilter.Visible = ctrlData.AllowTextFilter;
            txtFilter.Text = ctrlData.TextData;
            btnRemove.Text = "X";
            btnRemove.Dock = DockStyle.Top;
            groupBox.Controls.Add(listItems);
            groupBox.Controls.Add(txtFilter);
            groupBox.Controls.Add(btnRemove);
            this.Controls.Add(groupBox);

            foreach (FilterControlItem item in ctrlData.Items)
                listItems.Items.Add(item, item.IsChecked);

            listItems.ItemCheck += (s, e) => ((FilterControlItem)listItems.Items[e.Index]).IsChecked = e.NewValue == CheckState.Checked;
            txtFilter.TextChanged += (s, e) => Model.TextData = txtFilter.Text;
            btnRemove.Click += (s, e) => OnFilterRemove();
        }

        public override bool Visible_RemoveButton
        {
            get { return base.Visible_RemoveButton; }
            set
            {
                base.Visible_RemoveButton = value;
                btnRemove.Visible = value;
            }
        }
    }
}
