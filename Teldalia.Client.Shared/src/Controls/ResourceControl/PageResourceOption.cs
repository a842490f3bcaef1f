/*
 * Shows six color editors for resource display (three CPU levels, two memory levels and one
 * network level) and exposes each one as a Color property that reads and writes the editor
 * directly. Clicking OK runs pageButtons1_ButtonClick, then OnApply, which raises
 * ChangeResourceEvent with all six current colors and then closes the hosting form. The editors
 * are the only store of the colors, so the properties and the event always reflect what the user
 * currently sees.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

using DevExpress.XtraEditors;
namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    public partial class PageResourceOption : UserControl
    {
        /// <summary>
        /// ChangeResourceEvent 선언.
        /// </summary>
        public event ChangeResource ChangeResourceEvent;

        /// <summary>
        /// ChangeResourceEvent_Click Event.
        /// </summary>
        private void OnChangeResourceEvent()
        {
            // With no subscriber the method returns without building a value; OnApply still closes
            // the form afterwards, so the chosen colors are dropped.
            if (this.ChangeResourceEvent == null)
            { return; }

            // Colors are passed in the order CPU normal, caution, warning, memory normal, memory
            // warning, network normal, so reordering these arguments swaps the colors the handler
            // receives.
            this.ChangeResourceEvent(this, new ChangedResourceValue(m_colorEditCpuNormal.Color, m_colorEditCpuCaution.Color, m_colorEditCpuWarning.Color, m_colorEditMemNormal.Color
                , m_colorEditMemWarning.Color, m_colorEditNetNormal.Color));
        }

        /// <summary>
        /// PageButton -> Enter Key on Action.
        /// </summary>
        private void OnApply()
        {
            // The event is raised first so handlers receive the colors before the hosting form is
            // closed.
            this.OnChangeResourceEvent();

            this.ParentForm.Close();
        }
    
        /// <summary>
        /// BeforeDisposeComponents.
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            
        }
        #region Propeties

        /// <summary>
        /// Hidden from the designer and the property grid, so these colors are set only at run time
        /// and never serialized into designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color CpuNormalColor 
        {
          get { return this.m_colorEditCpuNormal.Color; }
          set
          {
              // An empty color is ignored and the editor keeps its current color. For example,
              // setting CpuNormalColor to Color.Empty and then reading it returns the previous
              // color. The other color setters follow the same rule.
              if (value.IsEmpty)
              {
                  return;
              }

              this.m_colorEditCpuNormal.Color = value;
          }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color CpuCautionColor 
        {
          get { return this.m_colorEditCpuCaution.Color; }
          set
          {
              if (value.IsEmpty)
              {
                  return;
              }

              this.m_colorEditCpuCaution.Color = value;
          }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color CpuWarningColor 
        {
          get { return this.m_colorEditCpuWarning.Color; }
          set
          {
              if (value.IsEmpty)
              {
                  return;
              }

              this.m_colorEditCpuWarning.Color = value;
          }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color MemNormalColor 
        {
          get { return this.m_colorEditMemNormal.Color; }
          set
          {
              if (value.IsEmpty)
              {
                  return;
              }

              this.m_colorEditMemNormal.Color = value;
          }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color MemWarningColor 
        {
          get { return this.m_colorEditMemWarning.Color; }
          set
          {
              if (value.IsEmpty)
              {
                  return;
              }

              this.m_colorEditMemWarning.Color = value;
          }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color NetNormalColor
        {
            get { return this.m_colorEditNetNormal.Color; }
            set
            {
                if (value.IsEmpty)
                {
                    return;
                }

                this.m_colorEditNetNormal.Color = value;
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent creates the editors and wires the OK button to
        /// pageButtons1_ButtonClick, so the color properties work only after construction.
        /// </summary>
        public PageResourceOption()
        {
            this.InitializeComponent();
        }

        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            // Only the OK button applies the colors; any other button type is ignored here.
            if (e.ClickedButtonType == Teldalia.Client.Shared.Pages.PageButton.OK)
            {
                this.OnApply();
            }
        }

     
    }
}
