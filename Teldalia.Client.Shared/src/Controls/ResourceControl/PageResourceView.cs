/*
 * Samples the CPU, memory and network use of the running client on a timer and shows them in two
 * progress bars and two line charts, recoloring each bar by threshold. LoadData must run first to
 * create the shared SystemResourse sampler; until then every tick returns early. ShowWindow starts
 * or stops the timer, whose ticks call UpdateInformations, which wraps the first process matching
 * processName in a ProcessItem and passes it through SetCPUColor and SetMemoryColor, then updates
 * the network labels and charts. Custom colors live in six fields; an empty color means the
 * built-in default is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Properties;


namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    /// <summary>
    /// Wraps one Process and reads each value live from it on every property access; nothing is
    /// cached except CPUUsage, which callers set.
    /// </summary>
    public class ProcessItem
    {
        #region P/Invokes to un-managed code

        /// <summary>
        /// With flag 0, GetGuiResources returns the count of GDI objects held by the given process.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

        #endregion P/Invokes to un-managed code

        private Process _process;
        private int cpuUsage = 0;

        public ProcessItem(Process process)
        {
            _process = process;
        }

        public string ProcessName
        {
            get
            {
                return _process.ProcessName;
            }
        }

        /// <summary>
        /// Divides the byte count by 1024 with integer division, so 1,500 bytes reads as 1 KB.
        /// </summary>
        public long WorkingSet64KB
        {
            get
            {
                return _process.WorkingSet64 / 1024;
            }
        }

        public long PagedMemorySize64KB
        {
            get
            {
                return _process.PagedMemorySize64 / 1024;
            }
        }

        public int HandleCount
        {
            get
            {
                return _process.HandleCount;
            }
        }

        public int GDICount
        {
            get
            {
                return (int)GetGuiResources(_process.Handle, 0);
            }
        }

        /// <summary>
        /// Holds whatever the caller last stored; SetCPUColor writes the per-processor percentage
        /// here.
        /// </summary>
        public int CPUUsage
        {
            get
            {
                return cpuUsage;
            }
            set
            {
                cpuUsage = value;
            }
        }

        /// <summary>
        /// Builds "Name : value" pairs for every public property except ProcessName, joined by ",
        /// ", for example "WorkingSet64KB : 20480, PagedMemorySize64KB : 18000, ...". Reading
        /// GDICount here calls into user32, and reflection does not promise a fixed property order.
        /// </summary>
        public override string ToString()
        {
            string text = String.Empty;
            foreach (var field in GetType().GetProperties())
            {
                if (field.Name == "ProcessName")
                    continue;

                if (text.Length > 0)
                    text += ", ";

                text += String.Format("{0} : {1}", field.Name, field.GetValue(this, null));
            }
            return text;
        }
    }

    public partial class PageResourceView : UserControl
    {
        /// <summary>
        /// Created once by LoadData; UpdateInformations does nothing while it is null.
        /// </summary>
        private SystemResourse systemData;
        private IRemoteClientContext context;

        public event EventHandler HideEvent;

        public event EventHandler ColorSettingsChanged;

        private void OnHideEvent()
        {
            if (HideEvent == null)
                return;

            HideEvent(this, EventArgs.Empty);
        }

        private void OnColorSettingsChanged()
        {
            if (ColorSettingsChanged == null)
                return;

            ColorSettingsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Kept at this default only in the designer; at run time the constructor replaces it with
        /// the current process's name.
        /// </summary>
        private string processName = "RemoteClient";

        public PageResourceView()
        {
            InitializeComponent();

            // In the designer the constructor stops here, so no process lookup or image file load
            // happens.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            processName = Process.GetCurrentProcess().ProcessName;

            LoadImage();
        }

        #region 색상 관련.
        private Color cpuNormalColor;
        private Color cpuWarningColor;
        private Color cpuCautionColor;
        private Color memNormalColor;
        private Color memWarningColor;
        private Color netNormalColor;
        /// <summary>
        /// The Normal setters also push a non-empty color straight onto their controls, while the
        /// Warning and Caution setters only store the value, which SetCPUColor or SetMemoryColor
        /// applies on a later tick.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color CpuNormalColor
        {
            get { return cpuNormalColor; }
            set
            {
                cpuNormalColor = value;
                if (!cpuNormalColor.IsEmpty)
                {
                    m_progressCpu.ColorBarBorder = cpuNormalColor;
                    m_progressCpu.ColorBarCenter = cpuNormalColor;
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color CpuWarningColor
        {
            get { return cpuWarningColor; }
            set { cpuWarningColor = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color CpuCautionColor
        {
            get { return cpuCautionColor; }
            set { cpuCautionColor = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color MemNormalColor
        {
            get { return memNormalColor; }
            set
            {
                memNormalColor = value;
                if (!memNormalColor.IsEmpty)
                {
                    m_progressBarMem.ColorBarBorder = memNormalColor;
                    m_progressBarMem.ColorBarCenter = memNormalColor;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color MemWarningColor
        {
            get { return memWarningColor; }
            set { memWarningColor = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color NetNormalColor
        {
            get { return netNormalColor; }
            set
            {
                netNormalColor = value;
                if (!netNormalColor.IsEmpty)
                {
                    m_pageDataMemIn.LineColor = netNormalColor;
                    m_pageDataMemOut.LineColor = netNormalColor;
                }
            }
        }
        #endregion 색상 관련.
        //-------------------------------------------------------------------------------
        private void LoadImage()
        {
            // A null path leaves the controls' existing backgrounds in place; otherwise the file
            // is loaded four times so each control gets its own Image instance.
            string filePath = Utilities.GetSpecificImageFilePath(null, "ResourceProgress");

            if (filePath != null)
            {
                m_progressCpu.BackgroundImage = Image.FromFile(filePath);
                m_progressBarMem.BackgroundImage = Image.FromFile(filePath);
                m_pageDataMemIn.BackgroundImage = Image.FromFile(filePath);
                m_pageDataMemOut.BackgroundImage = Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// Called from Dispose so no tick fires against controls being torn down.
        /// </summary>
        private void UnInitialize()
        {
            resourceTimer.Stop();
        }
        /// <summary>
        /// Turns the sampler's processor value for processName into a per-core percentage and picks
        /// the bar color from three bands: below 50 normal, 50 to 69 caution, 70 and above warning.
        /// </summary>
        private void SetCPUColor(ProcessItem item)
        {
            int processorCount = Environment.ProcessorCount;

            // Guards the division below against a zero divisor.
            if (processorCount == 0)
                processorCount = 1;

            int cpuUsage = item.CPUUsage;

            // Example: a raw value of 160 on 4 processors gives 40, which falls in the normal
            // band.
            item.CPUUsage = ((int)systemData.GetProcessorData(processName)) / processorCount;

            m_progressCpu.Position = item.CPUUsage;

            labelCPU.Text = Resources.ResourceClientUseCpu + m_progressCpu.Position + "%";

            Color useColor = Color.LimeGreen;

            if (m_progressCpu.Position < 70 && m_progressCpu.Position >= 50)
            {
                useColor = Color.DarkGoldenrod;

                // An empty custom color falls back to the built-in default for that band; the same
                // rule holds in each branch.
                if (!cpuCautionColor.IsEmpty)
                    useColor = cpuCautionColor;

                // Assigns only when the color differs, so unchanged ticks do not touch the bar's
                // colors.
                if (m_progressCpu.ColorBarBorder != useColor)
                {
                    m_progressCpu.ColorBarBorder = useColor;
                    m_progressCpu.ColorBarCenter = useColor;
                }
            }
            else if (m_progressCpu.Position >= 70)
            {
                useColor = Color.Red;

                if (!cpuWarningColor.IsEmpty)
                    useColor = cpuWarningColor;

                if (m_progressCpu.ColorBarBorder != useColor)
                {
                    m_progressCpu.ColorBarBorder = useColor;
                    m_progressCpu.ColorBarCenter = useColor;
                }
            }
            else
            {
                useColor = Color.LimeGreen;

                if (!cpuNormalColor.IsEmpty)
                    useColor = cpuNormalColor;

                if (m_progressCpu.ColorBarBorder != useColor)
                {
                    m_progressCpu.ColorBarBorder = useColor;
                    m_progressCpu.ColorBarCenter = useColor;
                }
            }

        }

        /// <summary>
        /// Shows the working set as a percentage of the sampler's total memory figure and paints
        /// the bar with the warning color at 50 percent or more, normal otherwise.
        /// </summary>
        private void SetMemoryColor(ProcessItem item)
        {
            Color useColor = Color.LimeGreen;

            int memoryUsage = (int)item.WorkingSet64KB;

            // Scales the total by 1024 twice so it can be set against the working set converted
            // from KB to MB below.
            int totalPhysMemory = (int)(systemData.GetTotalMemoryVData() / 1024d / 1024d);

            // Returning here leaves the bar and label as they were and avoids dividing by zero.
            if (totalPhysMemory == 0)
                return;

            // This local shadows the field of the same name and only holds the "(…KB)" text for
            // the label.
            string processName = string.Format("({0}KB)", memoryUsage.ToString("000,000"));

            // All integer math. Example: 524,288 KB becomes 512, times 100 is 51,200, divided by a
            // total of 16,384 gives 3.
            m_progressBarMem.Position = Convert.ToInt32((((memoryUsage / 1024) * 100) / totalPhysMemory));

            labelMemory.Text = Resources.ResourceUseMemory + m_progressBarMem.Position + "% " + processName
                    + Resources.ResourceTotalUseMemory + systemData.GetMemoryPData();

            if (m_progressBarMem.Position >= 50)
            {
                useColor = Color.Red;

                if (!memWarningColor.IsEmpty)
                    useColor = memWarningColor;

                if (m_progressBarMem.ColorBarBorder != useColor)
                {
                    m_progressBarMem.ColorBarBorder = useColor;
                    m_progressBarMem.ColorBarCenter = useColor;
                }
            }
            else
            {
                useColor = Color.LimeGreen;

                if (!memNormalColor.IsEmpty)
                    useColor = memNormalColor;

                if (m_progressBarMem.ColorBarBorder != useColor)
                {
                    m_progressBarMem.ColorBarBorder = useColor;
                    m_progressBarMem.ColorBarCenter = useColor;
                }
            }

        }

        /// <summary>
        /// Recolors both network charts from netNormalColor, then copies each chart's CurrentString
        /// to its label.
        /// </summary>
        private void SetNetworkColor()
        {
            Color useColor = Color.LimeGreen;

            if (!netNormalColor.IsEmpty)
                useColor = netNormalColor;

            // Only the inbound chart's color is compared, but both charts are set together, so
            // they stay in step as long as nothing else changes one of them alone.
            if (m_pageDataMemIn.LineColor != useColor)
            {
                m_pageDataMemIn.LineColor = useColor;
                m_pageDataMemOut.LineColor = useColor;
            }

            // 네트워크  수신/송신
            if (m_pageDataMemIn.CurrentString != string.Empty)
            {
                labelNetReceive.Text = m_pageDataMemIn.CurrentString;
            }

            if (m_pageDataMemOut.CurrentString != string.Empty)
            {
                labelNetSend.Text = m_pageDataMemOut.CurrentString;
            }
        }

        /// <summary>
        /// One timer tick: looks up the monitored process, refreshes CPU, memory and network
        /// labels, then feeds new network samples to both charts.
        /// </summary>
        private void UpdateInformations()
        {

            try
            {
                if (systemData == null)
                    return;

                var applicationName = Application.ProductName;

                // Takes the first process with the stored name; if several processes share that
                // name, the one shown need not be this client.
                Process[] processes = Process.GetProcessesByName(processName);
                try
                {
                    if (processes.Length > 0)
                    {
                        var item = new ProcessItem(processes[0]);

                        SetCPUColor(item);

                        SetMemoryColor(item);

                        SetNetworkColor();
                    }
                }
                finally
                {
                    foreach (var p in processes)
                        p.Dispose();
                }

                // Runs even when no matching process was found, so the network charts keep
                // updating.
                m_pageDataMemIn.UpdateChart(systemData.GetNetData(SystemResourse.NetData.Received), PageDataChart.NetData.Received);
                m_pageDataMemOut.UpdateChart(systemData.GetNetData(SystemResourse.NetData.Sent), PageDataChart.NetData.Sent);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void ShowToolTip(Point point, string msg)
        {
            // The point must be in this view's coordinates because PointToScreen is called on the
            // view, not on the child control.
            toolTipController1.ShowHint(msg, this.PointToScreen(point));

        }

        #region 초기화.
        /// <summary>
        /// May be called more than once; the context is replaced each time, but the first sampler
        /// is kept.
        /// </summary>
        public void LoadData(IRemoteClientContext remoteClientContext)
        {
            context = remoteClientContext;
            if (systemData == null)
                systemData = new SystemResourse();
        }

        #endregion 초기화.

        public void ShowWindow(bool showEnable)
        {
            if (showEnable)
            {
                // The check keeps a repeated show request from restarting the timer's interval.
                if (!resourceTimer.Enabled)
                {
                    resourceTimer.Start();
                }
            }
            else
            {
                resourceTimer.Stop();
            }
        }

        #region 이벤트 핸들러.

        private void resourceTimer_Tick(object sender, EventArgs e)
        {
            UpdateInformations();
        }

        private void m_btnDetail_Click(object sender, EventArgs e)
        {
            Global.NotYetImplemented();
        }

        private void m_progressCpu_MouseMove(object sender, MouseEventArgs e)
        {
            // Unlike the other handlers, no panel offset is added here, so the point is taken as
            // already in this view's coordinates.
            ShowToolTip(new Point(e.X, e.Y), Resources.ResourceCpuValue);
        }

        private void m_progressCpu_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        private void m_progressBarMem_MouseMove(object sender, MouseEventArgs e)
        {
            // The event's X is relative to the bar, so the containing panel's X is added to place
            // the hint in view coordinates; Y is not offset.
            ShowToolTip(new Point(e.X + panel2.Location.X, e.Y), Resources.ResourceMemoryValue);
        }

        private void m_progressBarMem_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        private void m_pageDataMemIn_MouseMove(object sender, MouseEventArgs e)
        {
            ShowToolTip(new Point(e.X + panel3.Location.X, e.Y), Resources.ResourceNetworkIn);
        }

        private void m_pageDataMemIn_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        private void m_pageDataMemOut_MouseMove(object sender, MouseEventArgs e)
        {
            ShowToolTip(new Point(e.X + panel4.Location.X, e.Y), Resources.ResourceNetworkOut);

        }

        private void m_pageDataMemOut_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        /// <summary>
        /// Opens the options page seeded with the current colors in a modal popup; any change
        /// arrives through page_ChangeResourceEvent while the dialog is open.
        /// </summary>
        private void toolTipOption_Click(object sender, EventArgs e)
        {
            var page = new PageResourceOption();

            page.ChangeResourceEvent += page_ChangeResourceEvent;
            page.CpuNormalColor = cpuNormalColor;
            page.CpuWarningColor = cpuWarningColor;
            page.CpuCautionColor = cpuCautionColor;
            page.MemNormalColor = memNormalColor;
            page.MemWarningColor = memWarningColor;
            page.NetNormalColor = netNormalColor;

            var popupForm = new PopupForm();

            popupForm.Text = Resources.ResourceOption;
            popupForm.LoadConfigPage(page);
            popupForm.StartPosition = FormStartPosition.CenterParent;
            // Blocks until the popup closes, after which it is disposed.
            popupForm.ShowDialog();
            popupForm.Dispose();
        }
        #endregion 이벤트 핸들러.

        #region 메뉴 이벤트.

        /// <summary>
        /// Only the right button opens the context menu, shown at the clicked point.
        /// </summary>
        private void PageResourceView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            menuEdit.Show(PointToScreen(new Point(e.X, e.Y)));
        }

        private void m_progressCpu_MouseClick(object sender, MouseEventArgs e)
        {
            // Forwards with the bar-relative point unchanged, as the CPU tooltip handler does.
            PageResourceView_MouseClick(sender, e);
        }
        private void m_progressBarMem_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            menuEdit.Show(PointToScreen(new Point(e.X + panel2.Location.X, e.Y)));
        }
        private void m_pageDataMemIn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            menuEdit.Show(PointToScreen(new Point(e.X + panel3.Location.X, e.Y)));
        }

        private void m_pageDataMemOut_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            menuEdit.Show(PointToScreen(new Point(e.X + panel4.Location.X, e.Y)));
        }
        /// <summary>
        /// Writes the fields directly instead of going through the property setters, so the bars
        /// and charts take the new colors on the next timer tick rather than at once.
        /// </summary>
        private void page_ChangeResourceEvent(object sender, ChangedResourceValue e)
        {
            cpuNormalColor = e.CPUNormalColor;
            cpuCautionColor = e.CPUCautionColor;
            cpuWarningColor = e.CPUWarningColor;
            memNormalColor = e.MemNormalColor;
            memWarningColor = e.MemWarningColor;
            netNormalColor = e.NetNormalColor;

            // 바로 즉시 Local 설정을 바꾸게 하기위해 추가됨.
            OnColorSettingsChanged();
        }

        #endregion 메뉴 이벤트.

    }
}
