/*
 * Lets a user browse logs by day on a calendar, or search a date range with a list of AND/OR
 * conditions, and shows each result in its own closable tab that can be saved or printed. The
 * constructor shows or hides fields by ClientModuleType. Initialize attaches the presentation
 * model, starts the single worker and calls LoadData, and the DataInitialized handler then sets
 * the calendar and default range from the last log time. A search disables the page and opens a
 * waiting form on the UI thread, runs the model query on the worker, and uses BeginInvoke to
 * return to the UI thread, where a tab or the day list is filled and the page is enabled again.
 * Ribbon commands arrive through CommandExecuted and run full-screen, save or print; save and
 * print build a report from a template file or fall back to the tree list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Controls.CalendarControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Export.List;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Pages;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;
using Teldalia.Client.SystemEventMonitorResources;

namespace Teldalia.Client.SystemEventMonitor
{
	/// <summary>
	/// One instance owns its condition list, its worker, its full-screen form and its waiting form,
	/// and releases them through Dispose.
	/// </summary>
	public class LogSearchModule : TeldaliaPageBase, IClientModuleEx, IDisposable, IFullScreenable
	{
		/// <summary>
		/// Condition order matters: the first condition has no operator, and this list is the data
		/// source of teldaliaTreeList1.
		/// </summary>
		private List<SearchCondition> searchConditions = new List<SearchCondition>();

		/// <summary>
		/// A single worker thread, so searches run one at a time in the order they were queued.
		/// </summary>
		private SimpleThreadPool searchWorkers = new SimpleThreadPool("LogSearchWorker", 1);

		/// <summary>
		/// Set once in the constructor. It picks the visible editors, the CanAddCondition rule, the
		/// log view class and the report template.
		/// </summary>
		private ClientModuleType clientModuleType;

		/// <summary>
		/// Null until Initialize runs. UpdateRibbonControl and Uninitialize check for null; the
		/// search, calendar, report and print paths use it directly, so they need a model to be
		/// attached.
		/// </summary>
		private PmodLogSearchModule pmodLogSearch;

		/// <summary>
		/// Created by ShowFullScreen. It is disposed when a new one replaces it and again in
		/// Uninitialize.
		/// </summary>
		private FullScreen fullScreen;

		/// <summary>
		/// Holds the waiting form for the request in progress. Completion handlers and Uninitialize
		/// close it through WaitingFormCreater.Close, passing the field by ref.
		/// </summary>
		private Form waitingForm;

		/// <summary>
		/// Container for designer components such as the image collections and resource providers;
		/// Dispose disposes it.
		/// </summary>
		private IContainer components;

		private SplitterControl splitterControl1;

		private NavBarControl navBarControl1;

		private NavBarGroup navBarGroup1;

		private NavBarGroupControlContainer navBarGroupControlContainer2;

		private PanelControl panelControl1;

		private LabelControl lblDaySearch;

		private CalendarControl calendarControl1;

		private LabelControl labelControl3;

		private NavBarGroup navBarGroup2;

		/// <summary>
		/// Each result page holds one ILogView as its first control. A page's Tag is set only by
		/// LoadRangeLogs and tells CreateReport which time format to use.
		/// </summary>
		private XtraTabControl tabLogResult;

		private NavBarGroupControlContainer navBarGroupControlContainer1;

		private PanelControl panelControl2;

		private LabelControl lblRangeSearch;

		private NavBarControl navBarControl2;

		private NavBarGroup navBarGroup3;

		private NavBarGroupControlContainer navBarGroupControlContainer3;

		private NavBarGroupControlContainer navBarGroupControlContainer4;

		private NavBarGroup navBarGroup4;

		private PanelControl panelControl3;

		private SimpleButton btnRangeSearch;

		private TextEdit txtSearchKeyword;

		private DateEdit dtEndTime;

		private DateEdit dtStartTime;

		private LabelControl lblKeyword;

		private LabelControl labelControl7;

		private LabelControl labelControl6;

		private PanelControl panelControl4;

		private PictureEdit pictureEdit1;

		private ImageCollection imageCollection1;

		private ResourceProvider resourceProvider1;

		private ImageCollection imageCollection2;

		private ResourceProvider resourceProvider2;

		private LabelControl lblDaySearchEntity;

		private LabelControl lblRangeSearchEntity;

		/// <summary>
		/// Lists the matching days of a range search. Each row is a GenericListItem whose Tag is a
		/// DateTime, or DateTime.MinValue for the not-found row.
		/// </summary>
		private TeldaliaTreeList lstRangeSearchResult;

		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;

		private LookUpEdit lookUpEventType;

		private LabelControl lblEventType;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;

		private SaveFileDialog saveFileDialog1;

		private LabelControl lblDevice;

		private LabelControl lblUser;

		private LookUpEdit lookUpDevice;

		private LookUpEdit lookUpUser;

		private PictureEdit pictureEdit2;

		private PanelControl panelControl5;

		/// <summary>
		/// chkOR and chkAND share RadioGroupIndex 0, so checking one clears the other.
		/// </summary>
		private CheckEdit chkOR;

		private CheckEdit chkAND;

		/// <summary>
		/// Bound to searchConditions in PresentationModel_DataInitialized. Its NodesReloaded
		/// handler decides which condition buttons are enabled.
		/// </summary>
		private TeldaliaTreeList teldaliaTreeList1;

		private SimpleButton btnSearchRemoveAll;

		private SimpleButton btnSearchAdd;

		private DevExpress.XtraTreeList.Columns.TreeListColumn colCondition;

		private DevExpress.XtraTreeList.Columns.TreeListColumn colButton;

		private RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private CheckEdit chkApplyFilter;

		private XtraScrollableControl xtraScrollableControl1;

		private XtraScrollableControl xtraScrollableControl2;

		/// <summary>
		/// Builds the designer-default page with no model and the DeviceLogSearch layout, so the
		/// worker is never started.
		/// </summary>
		public LogSearchModule() : this(null, ClientModuleType.DeviceLogSearch)
		{
		}

		/// <summary>
		/// The order of the steps below matters: the model is attached first, then the layout for
		/// the module type is applied, and then the date pickers and the calendar are primed.
		/// </summary>
		public LogSearchModule(IClientModuleModelEx model, ClientModuleType clientType)
		{
			try
			{
				// An exception from InitializeComponent passes through the catch unchanged.
				InitializeComponent();
			}
			catch (Exception)
			{
				throw;
			}

			// Initialize runs before clientModuleType is assigned below, so a handler the model
			// raises synchronously during LoadData sees the field's default value.
			if (null != model)
			{
				Initialize(model as PmodLogSearchModule);
			}

			// Designer tab pages are dropped so that every tab holds an ILogView as its first
			// control, which SaveLog and PrintLog depend on.
			tabLogResult.TabPages.Clear();

			clientModuleType = clientType;
			// Each case shows exactly the editors that CanAddCondition checks for that type.
			// FailureSearch adds the user editor, and HostLogSearch swaps the keyword box for the
			// event type editor.
			switch (clientType)
			{
				case ClientModuleType.DeviceLogSearch:
				{
					// Label text has the form "<resource text> : ".
					lblDaySearch.Text = string.Format("{0} : ", Resources.Device);
					lblRangeSearch.Text = string.Format("{0} : ", Resources.Device);

					lblEventType.Visible = false;
					lookUpEventType.Visible = false;
					lblDevice.Visible = true;
					lookUpDevice.Visible = true;
					lblUser.Visible = false;
					lookUpUser.Visible = false;
					lblKeyword.Visible = true;
					txtSearchKeyword.Visible = true;
					break;
				}
				case ClientModuleType.FailureSearch:
				{
					lblDaySearch.Text = string.Format("{0} : ", Resources.Device);
					lblRangeSearch.Text = string.Format("{0} : ", Resources.Device);

					lblEventType.Visible = false;
					lookUpEventType.Visible = false;
					lblDevice.Visible = true;
					lookUpDevice.Visible = true;
					lblUser.Visible = true;
					lookUpUser.Visible = true;
					lblKeyword.Visible = true;
					txtSearchKeyword.Visible = true;
					break;
				}
				case ClientModuleType.HealthCheckSearch:
				{
					// HealthCheckSearch has no range search group.
					navBarGroup2.Visible = false;

					lblDaySearch.Text = string.Format("{0} : ", Resources.Device);
					lblRangeSearch.Text = string.Format("{0} : ", Resources.Device);
					
					lblEventType.Visible = false;
					lookUpEventType.Visible = false;
					lblDevice.Visible = true;
					lookUpDevice.Visible = true;
					lblUser.Visible = false;
					lookUpUser.Visible = false;
					lblKeyword.Visible = true;
					txtSearchKeyword.Visible = true;
					break;
				}
				case ClientModuleType.HostLogSearch:
				{
					// Host modules label the selected entity as a host, not a device.
					lblDaySearch.Text = string.Format("{0} : ", Resources.Host);
					lblRangeSearch.Text = string.Format("{0} : ", Resources.Host);

					lblEventType.Visible = true;
					lookUpEventType.Visible = true;
					lblDevice.Visible = true;
					lookUpDevice.Visible = true;
					lblUser.Visible = true;
					lookUpUser.Visible = true;
					lblKeyword.Visible = false;
					txtSearchKeyword.Visible = false;
					break;
				}
				// SystemLogSearch keeps the designer's labels and visibility.
				case ClientModuleType.SystemLogSearch:
				{
					break;
				}
			}

			// Add Default Open Panel
			navBarControl1.ActiveGroup = navBarGroup1;

			// A provisional one-month range until PresentationModel_DataInitialized moves it to
			// the last log's date.
			DateTime today = DateTime.Now;
			// The start is set first. dtStartTime_DateTimeChanged then moves dtEndTime's minimum
			// back to the start before the end is assigned. Example: on the 31st of a month,
			// AddMonths(-1) lands on the last day of the previous month, at 00:00.
			dtStartTime.DateTime = today.AddMonths(-1).Date;
			dtEndTime.DateTime = today.Date;

			// Applies only when the default skin name contains that text. The designer sets these
			// colors to black.
			if (UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
			{
				calendarControl1.AppearanceWeeklyCell.ForegroundColor = Color.White;
				calendarControl1.AppearanceNavigate.ForegroundColor = Color.White;
				calendarControl1.AppearanceDayCell.ForegroundColor = Color.White;
				calendarControl1.AppearanceTitle.ForegroundColor = Color.White;
				calendarControl1.SaturdayColor = Color.LightBlue;
			}

			// The handler is detached while ViewDate is set so LoadCalendarDays does not run. With
			// the parameterless constructor pmodLogSearch is still null here.
			calendarControl1.ViewDateChanged -= calendarControl1_ViewDateChanged;
			// This value replaces the fixed ViewDate the designer set.
			calendarControl1.ViewDate = DateTime.Now;
			calendarControl1.ViewDateChanged += calendarControl1_ViewDateChanged;
		}

		/// <summary>
		/// Returns null until a model has been attached.
		/// </summary>
		public IClientModuleModelEx PresentationModel
		{
			get
			{
				return pmodLogSearch;
			}
		}

		public ClientModuleType ClientModuleType
		{
			get
			{
				return clientModuleType;
			}
		}

		protected bool IsFullScreenMode
		{
			get
			{
				// A closed full-screen form no longer has a handle, so it does not count as
				// full-screen.
				return fullScreen != null && fullScreen.IsHandleCreated;
			}
		}

		/// <summary>
		/// Reads a private field by name through reflection. If the field is not found, GetField
		/// returns null and the GetValue call throws NullReferenceException.
		/// </summary>
		private NavBarViewInfo GetViewInfo(NavBarControl navBar)
		{
			FieldInfo field = typeof(NavBarControl).GetField("viewInfo",
				BindingFlags.NonPublic | BindingFlags.Instance);
			// A field of a different type gives null through the "as" cast.
			return field.GetValue(navBar) as NavBarViewInfo;
		}

		/// <summary>
		/// Same reflection rule as GetViewInfo: this relies on the private "groupPainter" field
		/// existing on NavBarControl.
		/// </summary>
		private ExplorerBarNavGroupPainter GetGroupPainter(NavBarControl navBar)
		{
			FieldInfo field = typeof(NavBarControl).GetField("groupPainter",
				BindingFlags.NonPublic | BindingFlags.Instance);
			return field.GetValue(navBar) as ExplorerBarNavGroupPainter;
		}

		/// <summary>
		/// Hides the base Uninitialize. Handlers and the worker are released only if a model was
		/// attached.
		/// </summary>
		private new void Uninitialize()
		{
			if (pmodLogSearch != null)
			{
				pmodLogSearch.ActivationChanged -= PresentationModel_ActivationChanged;
				pmodLogSearch.MessageRaised -= PresentationModel_MessageRaised;
				pmodLogSearch.CommandExecuted -= PresentationModel_CommandExecuted;
				pmodLogSearch.SelectedEntityChanged -= PresentationModel_SelectedEntityChanged;
				pmodLogSearch.DataInitialized -= PresentationModel_DataInitialized;

				// Matches searchWorkers.Start in Initialize, which runs only when a model is set.
				searchWorkers.Stop();
			}

			// The form is closed only while it still has a handle. It is disposed in every case,
			// and the field is cleared so ShowFullScreen starts fresh.
			if (fullScreen != null)
			{
				if (fullScreen.IsHandleCreated)
				{
					fullScreen.Close();
				}

				fullScreen.Dispose();
				fullScreen = null;
			}

			// Closes any waiting form left open by a search that has not finished.
			WaitingFormCreater.Close(ref waitingForm);
		}

		private void ShowFullScreen()
		{
			// A second FullScreen command while the form is open does nothing.
			if (IsFullScreenMode)
			{
				return;
			}

			// A previous full-screen form that has already been closed is disposed before a new
			// one replaces it.
			if (fullScreen != null)
			{
				fullScreen.Dispose();
			}

			Control control = this;

			// The calls before and after ShowForm have empty bodies in this class.
			HideUndockedToolbars();

			Form parentForm = control.FindForm();

			// FullScreen.ShowForm is given the owning form and this page as the content.
			fullScreen = FullScreen.ShowForm(parentForm, control);

			// The handler attached here has an empty body.
			fullScreen.FormClosed += fullScreen_FormClosed;

			ShowUndockedToolbars();
		}

		/// <summary>
		/// Runs for the Save ribbon command. It works only on the selected result tab.
		/// </summary>
		private void SaveLog()
		{
			if (tabLogResult.SelectedTabPage == null
				|| tabLogResult.SelectedTabPage.Controls.Count <= 0)
			{
				return;
			}

			ILogView view = tabLogResult.SelectedTabPage.Controls[0] as ILogView;
			if (view == null)
			{
				return;
			}

			// A null report, from no rows or a missing template, makes .xls fall back to a plain
			// list export.
			XtraReport report = CreateReport();

			if (saveFileDialog1.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			if (string.IsNullOrEmpty(saveFileDialog1.FileName))
			{
				return;
			}

			// Path.GetExtension returns the extension with its dot, which the comparison below
			// expects.
			string ext = Path.GetExtension(saveFileDialog1.FileName);

			try
			{
				// The comparison ignores case; any extension other than .xls, including .xlsx, is
				// written as CSV.
				if (string.Equals(ext, ".xls", StringComparison.OrdinalIgnoreCase))
				{
					if (report != null)
					{
						report.ExportToXls(saveFileDialog1.FileName);
					}
					else
					{
						// With no report, the selected tree list is written as an Excel list, with
						// an empty string as the last argument.
						ListExcelExporter.Save(view.TreeList, saveFileDialog1.FileName, string.Empty);
					}
				}
				else
				{
					ListCsvExporter.Save(view.TreeList, saveFileDialog1.FileName);
				}
			}
			catch (Exception exc)
			{
				// On failure the path and the exception are logged, an error box is shown, and the
				// return skips the success prompt.
				LogWriter.WriteLogEntry(
					string.Format("Error raised when save log to file. the path is {0}", saveFileDialog1.FileName),
					exc);
				CustomMessageBox.Show(Resources.MsgSaveFail,
									  Resources.Save,
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
				return;
			}

			// Answering Yes opens Explorer on the folder that holds the saved file.
			if (CustomMessageBox.Show(Resources.MsgSaveSuccess,
									  Resources.Save,
									  MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question) == CustomDialogResult.Yes)
			{
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", Path.GetDirectoryName(saveFileDialog1.FileName)));
			}
		}

		/// <summary>
		/// Picks the log record type from the module type and returns null when there is nothing to
		/// report on.
		/// </summary>
		private XtraReport CreateReport()
		{
			// Callers must already have checked that a tab page is selected and has a control;
			// neither is checked here.
			ILogView view = tabLogResult.SelectedTabPage.Controls[0] as ILogView;
			if (view == null)
			{
				return null;
			}

			// FailureSearch and HealthCheckSearch reach the default case, so for them save and
			// print always use the tree list.
			switch (clientModuleType)
			{
				case ClientModuleType.DeviceLogSearch:
				case ClientModuleType.HostLogSearch:
				{
					List<EndPointLog> logs = new List<EndPointLog>();
					// Only root-level nodes are collected, in tree order. The header date range
					// below takes the first and last of these.
					foreach (TreeListNode node in view.TreeList.Nodes)
					{
						// The direct cast expects every root record in this view to be an
						// EndPointLog.
						logs.Add((EndPointLog)view.TreeList.GetDataRecordByNode(node));
					}

					// An empty tree gives null here, which sends callers to the tree list path.
					if (logs == null || logs.Count <= 0)
					{
						return null;
					}

					return CreateReport(logs);
				}
				case ClientModuleType.SystemLogSearch:
				{
					List<EventLog> logs = new List<EventLog>();
					foreach (TreeListNode node in view.TreeList.Nodes)
					{
						logs.Add((EventLog)view.TreeList.GetDataRecordByNode(node));
					}

					if (logs == null || logs.Count <= 0)
					{
						return null;
					}

					return CreateReport(logs);
				}
				default:
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Fills a DailyLogDataSet from the logs, loads the template and binds its named header and
		/// detail controls.
		/// </summary>
		private XtraReport CreateReport(List<EndPointLog> logs)
		{
			if (logs == null)
			{
				return null;
			}

			if (logs.Count <= 0)
			{
				return null;
			}

			// Templates are resolved against the entry assembly's folder. A missing file returns
			// null, and callers then print or export the tree list instead.
			string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

			// Only DeviceLogSearch and HostLogSearch call this overload, so no other case is
			// needed.
			switch (clientModuleType)
			{
				case ClientModuleType.DeviceLogSearch:
				{
					// A specific entity picks the day template; otherwise the range template is
					// used.
					if (pmodLogSearch.IsSpecificEntity)
					{
						path = Path.Combine(path, Settings.Default.DeviceDayReportFile);
					}
					else
					{
						path = Path.Combine(path, Settings.Default.DeviceRangeReportFile);
					}
					break;
				}
				case ClientModuleType.HostLogSearch:
				{
					if (pmodLogSearch.IsSpecificEntity)
					{
						path = Path.Combine(path, Settings.Default.HostDayReportFile);
					}
					else
					{
						path = Path.Combine(path, Settings.Default.HostRangeReportFile);
					}
					break;
				}
			}

			if (!File.Exists(path))
			{
				return null;
			}

			// The template is loaded from the file chosen above.
			XtraReport report = XtraReport.FromFile(path, true);

			DailyLogDataSet dataSet = new DailyLogDataSet();
			DataRow row = null;

			foreach (EndPointLog log in logs)
			{
				// Each row is created from the EndPointLog table, filled, and then added; the
				// table keeps only rows that are added.
				row = dataSet.Tables["EndPointLog"].NewRow();

				// "G" gives date and time for multi-day results; "T" gives time only.
				row["EventDateTime"] = true.Equals(tabLogResult.SelectedTabPage.Tag)
											? log.EventLocalDateTime.ToString("G")
											: log.EventLocalDateTime.ToString("T");
				row["EventType"] = log.EventTypeName;
				row["Device"] = log.DeviceName;
				row["Description"] = log.Description;
				row["Host"] = log.HostAddress;
				row["UserName"] = log.UserName;
				row["UserRealName"] = log.UserFullName;
				row["HostType"] = log.HostTypeName;

				dataSet.Tables["EndPointLog"].Rows.Add(row);
			}

			report.DataSource = dataSet;
			report.DataMember = "EndPointLog";

			XRControl control;

			// Only bands named ReportHeader and Detail are changed, and any named control missing
			// from the template is skipped.
			foreach (Band band in report.Bands)
			{
				switch (band.Name)
				{
					case "ReportHeader":
					{
						// The true argument makes FindControl search nested controls as well.
						control = band.FindControl("lblName", true);
						if (control != null)
						{
							if (clientModuleType == ClientModuleType.HostLogSearch)
							{
								// In HostLogSearch the selected entity is treated as a Host.
								Host host = pmodLogSearch.SelectedEntity as Host;

								// Example: a host whose display text is H1 and whose type name is
								// T gives "H1 (T)".
								control.Text = string.Format("{0} ({1})", host.DisplayText, host.HostTypeName);
							}
							else
							{
								// Other module types read the display text through
								// ITeldaliaTreeNode.
								control.Text = ((ITeldaliaTreeNode)pmodLogSearch.SelectedEntity).DisplayText;
							}
						}

						control = band.FindControl("lblDate", true);
						if (control != null)
						{
							// Example: rows spanning two days give "start ~ end"; rows from one
							// day give a single date.
							DateTime startDate = logs[0].EventLocalDateTime;
							DateTime startDay = startDate.Date;

							// The start and end are taken by position in the list, that is, the
							// first and last root nodes as the tree shows them, not the earliest
							// and latest times.
							DateTime endDate = logs[logs.Count - 1].EventLocalDateTime;
							DateTime endDay = endDate.Date;

							if (startDay == endDay)
							{
								control.Text = startDay.ToShortDateString();
							}
							else
							{
								control.Text = string.Format("{0} ~ {1}", startDay.ToShortDateString(), endDay.ToShortDateString());
							}
						}
						break;
					}
					case "Detail":
					{
						control = band.FindControl("tblCellEventDateTime", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							// A binding with a null data source reads from the report's
							// DataSource, here the EndPointLog.EventDateTime column.
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.EventDateTime"));
						}

						control = band.FindControl("tblCellEventType", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.EventType"));
						}

						control = band.FindControl("tblCellDevice", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.Device"));
						}

						control = band.FindControl("tblCellDescription", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.Description"));
						}

						control = band.FindControl("tblCellHost", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.Host"));
						}

						control = band.FindControl("tblCellUserName", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.UserName"));
						}

						control = band.FindControl("tblCellUserRealName", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.UserRealName"));
						}

						control = band.FindControl("tblCellHostType", true);
						if (control != null)
						{
							XRTableCell tableCell = control as XRTableCell;
							tableCell.DataBindings.Add(new XRBinding("Text", null, "EndPointLog.HostType"));
						}
						break;
					}
				}
			}

			return report;
		}

		/// <summary>
		/// Builds the system event report in the same way as the EndPointLog overload, using the
		/// EventLog table and the system templates.
		/// </summary>
		private XtraReport CreateReport(List<EventLog> logs)
		{
			if (logs == null)
			{
				return null;
			}

			if (logs.Count <= 0)
			{
				return null;
			}

			string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

			// Same template rule as the EndPointLog report: day template for a specific entity,
			// range template otherwise.
			if (pmodLogSearch.IsSpecificEntity)
			{
				path = Path.Combine(path, Settings.Default.SystemDayReportFile);
			}
			else
			{
				path = Path.Combine(path, Settings.Default.SystemRangeReportFile);
			}

			if (!File.Exists(path))
			{
				return null;
			}

			XtraReport report = XtraReport.FromFile(path, true);

			DailyLogDataSet dataSet = new DailyLogDataSet();
			DataRow row = null;

			foreach (EventLog log in logs)
			{
				row = dataSet.Tables["EventLog"].NewRow();

				// Uses the same rule as the EndPointLog report: "G" on a range tab loaded with
				// chkApplyFilter, "T" otherwise.
				row["EventDateTime"] = true.Equals(tabLogResult.SelectedTabPage.Tag)
											? log.LogLocalDateTime.ToString("G")
											: log.LogLocalDateTime.ToString("T");
				row["EventType"] = log.EventTypeName;
				// Missing related objects become empty cells instead of throwing.
				row["Device"] = log.Device != null ? log.Device.DeviceName : string.Empty;
				row["Description"] = log.LogDescription;
				row["UserName"] = log.User != null ? log.User.UserName : string.Empty;
				row["Server"] = log.Server != null ? log.Server.Address : string.Empty;

				dataSet.Tables["EventLog"].Rows.Add(row);
			}

			report.DataSource = dataSet;
			report.DataMember = "EventLog";

			XRControl control;

			foreach (Band band in report.Bands)
			{
				switch (band.Name)
				{
					// The header has only a date label; no entity name is filled for system logs.
					case "ReportHeader":
						{
							control = band.FindControl("lblDate", true);
							if (control != null)
							{
								DateTime startDate = logs[0].LogLocalDateTime;
								DateTime startDay = startDate.Date;

								DateTime endDate = logs[logs.Count - 1].LogLocalDateTime;
								DateTime endDay = endDate.Date;

								if (startDay == endDay)
								{
									control.Text = startDay.ToShortDateString();
								}
								else
								{
									control.Text = string.Format("{0} ~ {1}", startDay.ToShortDateString(), endDay.ToShortDateString());
								}
							}
							break;
						}
					case "Detail":
						{
							control = band.FindControl("tblCellEventDateTime", true);
							if (control != null)
							{
								XRTableCell tableCell = control as XRTableCell;
								tableCell.DataBindings.Add(new XRBinding("Text", null, "EventLog.EventDateTime"));
							}

							control = band.FindControl("tblCellEventType", true);
							if (control != null)
							{
								XRTableCell tableCell = control as XRTableCell;
								tableCell.DataBindings.Add(new XRBinding("Text", null, "EventLog.EventType"));
							}

							control = band.FindControl("tblCellDevice", true);
							if (control != null)
							{
								XRTableCell tableCell = control as XRTableCell;
								tableCell.DataBindings.Add(new XRBinding("Text", null, "EventLog.Device"));
							}

							control = band.FindControl("tblCellDescription", true);
							if (control != null)
							{
								XRTableCell tableCell = control as XRTableCell;
								tableCell.DataBindings.Add(new XRBinding("Text", null, "EventLog.Description"));
							}

							control = band.FindControl("tblCellUserName", true);
							if (control != null)
							{
								XRTableCell tableCell = control as XRTableCell;
								tableCell.DataBindings.Add(new XRBinding("Text", null, "EventLog.UserName"));
							}

							control = band.FindControl("tblCellServer", true);
							if (control != null)
							{
								XRTableCell tableCell = control as XRTableCell;
								tableCell.DataBindings.Add(new XRBinding("Text", null, "EventLog.Server"));
							}
							break;
						}
				}
			}

			return report;
		}

		/// <summary>
		/// Runs for the Print ribbon command. It shows a modal preview of the template report or of
		/// the tree list.
		/// </summary>
		private void PrintLog()
		{
			if (tabLogResult.SelectedTabPage == null
				|| tabLogResult.SelectedTabPage.Controls.Count <= 0)
			{
				return;
			}

			ILogView view = tabLogResult.SelectedTabPage.Controls[0] as ILogView;

			if (view == null)
			{
				return;
			}

			// The preview localizer is replaced only for LanguageID 2; otherwise the active
			// localizer is left as is.
			if (pmodLogSearch.Connection.User.LanguageID == 2)
			{
				// PreviewLocalizer.Active is static, so the replacement also stays in effect for
				// later previews.
				PreviewLocalizer.Active = new PrintFormLocalizer();
			}

			XtraReport report = CreateReport();

			if (report == null)
			{
				// The fallback wraps the tree list in a link with its own PrintingSystem and
				// builds the document before the preview loads it.
				PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
				link.Component = view.TreeList;
				link.CreateDocument();

				RibbonPrintForm printForm = new RibbonPrintForm();
				printForm.LoadXPrintSystem(link.PrintingSystem);
				// ShowDialog blocks until the preview closes, so the form, the printing system and
				// the link are disposed only after that.
				printForm.ShowDialog();
				printForm.Dispose();
				link.PrintingSystem.Dispose();
				link.Dispose();
			}
			else
			{
				RibbonPrintForm printForm = new RibbonPrintForm();
				printForm.LoadXtraReport(report);
				printForm.ShowDialog();
				printForm.Dispose();
				// The report is disposed after the preview closes.
				report.Dispose();
			}
		}

		private void UpdateRibbonControl()
		{
			// Before Initialize there is no ribbon state to update.
			if (pmodLogSearch == null)
			{
				return;
			}

			// Save and print are available only while a result tab is selected.
			pmodLogSearch.RibbonSave.Enabled = tabLogResult.SelectedTabPage != null;
			pmodLogSearch.RibbonPrint.Enabled = tabLogResult.SelectedTabPage != null;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// On load there are no tabs yet, so save and print start disabled.
			UpdateRibbonControl();
		}

		private void BeforeDisposeComponents(bool disposing)
		{
			// ControlDisposing is set before Uninitialize runs.
			ControlDisposing = disposing;

			Uninitialize();
		}

		/// <summary>
		/// Highlights the days of the viewed month that have logs. Its results also control which
		/// day cells respond to a double-click.
		/// </summary>
		protected void LoadCalendarDays()
		{
			DateTime viewDate = calendarControl1.ViewDate;

			List<ScheduledDay> days = new List<ScheduledDay>();

			// Each returned number is a day of the viewed month; those days are highlighted and
			// are the only ones that open on double-click.
			foreach (int day in pmodLogSearch.GetLogDays(viewDate))
			{
				ScheduledDay scheduledDay = new ScheduledDay();
				scheduledDay.Schedule = new Schedule();
				// A yearly pattern with a year, a month and a day fixes each entry to one date.
				// Example: viewing March with returned days 3 and 15 gives two yellow cells.
				scheduledDay.Schedule.RecurrencePattern = Recurrence.Yearly;
				scheduledDay.Schedule.YearNumber = viewDate.Year;
				scheduledDay.Schedule.MonthNumber = (MonthEnum)viewDate.Month;
				scheduledDay.Schedule.DayNumber = day;
				scheduledDay.BackColor = Color.Yellow;
				scheduledDay.ForeColor = Color.Black;

				days.Add(scheduledDay);
			}

			// The calendar receives the full list for the viewed month in one call.
			calendarControl1.SetScheduledDaies(days);
		}

		/// <summary>
		/// A condition can be added only if at least one field shown for this module type has a
		/// value. Types not listed, such as HealthCheckSearch, never allow it.
		/// </summary>
		protected bool CanAddCondition()
		{
			switch (clientModuleType)
			{
				case ClientModuleType.DeviceLogSearch :
				{
					// IsNullOrEmpty treats a keyword made only of spaces as a value.
					return lookUpDevice.EditValue != null || !string.IsNullOrEmpty(txtSearchKeyword.Text);
				}
				case ClientModuleType.FailureSearch:
				{
					return lookUpDevice.EditValue != null 
						|| lookUpUser.EditValue != null 
						|| !string.IsNullOrEmpty(txtSearchKeyword.Text);
				}
				case ClientModuleType.HostLogSearch:
				{
					return lookUpEventType.EditValue != null 
							|| lookUpDevice.EditValue != null 
							|| lookUpUser.EditValue != null;
				}
				case ClientModuleType.SystemLogSearch:
				{
					return lookUpEventType.EditValue != null 
						|| lookUpDevice.EditValue != null 
						|| lookUpUser.EditValue != null;
				}
				default:
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Creates the result view for the module type. useLongDateTime is true only for range
		/// results loaded with chkApplyFilter.
		/// </summary>
		private ILogView CreateLogView(bool useLongDateTime)
		{
			ILogView view = null;
			switch (clientModuleType)
			{
				case ClientModuleType.SystemLogSearch:
					{
						view = new PageSystemLogView
							   {
									UseLongDateTime = useLongDateTime
							   };
						break;
					}
				case ClientModuleType.HealthCheckSearch:
					{
						// IP devices get PageHealthCheckView and others get PageVideoStatusView.
						// The cast throws if the selection is not a Device.
						if(pmodLogSearch.SelectedEntity != null)
						{
							// The cast to Device is made without a type check; IsIPDevice then
							// chooses between the two view classes.
							if(((Device)pmodLogSearch.SelectedEntity).IsIPDevice)
							{
								view = new PageHealthCheckView
								{
									RelatedDevice = pmodLogSearch.SelectedEntity as Device,
									UseLongDateTime = useLongDateTime
								};
								break;
							}
							else
							{
								view = new PageVideoStatusView
								{
									RelatedDevice = pmodLogSearch.SelectedEntity as Device,
									UseLongDateTime = useLongDateTime
								};
								break;
							}
						}

						// With no selection the view is still created, with a null RelatedDevice.
						view = new PageHealthCheckView
						{
							RelatedDevice = pmodLogSearch.SelectedEntity as Device,
							UseLongDateTime = useLongDateTime
						};
						break;
					}
				case ClientModuleType.FailureSearch:
					{
						// UseLongDateTime is not set on failure views.
						view = new PageFailureView
						{
							RelatedDevice = pmodLogSearch.SelectedEntity as Device
						};
						break;
					}
				default:
					{
						// Example: HostLogSearch on a specific host shows event type, device and
						// user, but not host.
						view = new PageLogView
						{
							ShowEventType = clientModuleType == ClientModuleType.HostLogSearch,
							ShowRelatedDevice = clientModuleType == ClientModuleType.HostLogSearch
								   || !pmodLogSearch.IsSpecificEntity,
							ShowRelatedHost = clientModuleType == ClientModuleType.HostLogSearch
								   && !pmodLogSearch.IsSpecificEntity,
							ShowRelatedUser = clientModuleType == ClientModuleType.HostLogSearch,
							UseLongDateTime = useLongDateTime
						};
						break;
					}
			}

			((Control)view).CreateControl();

			return view;
		}

		/// <summary>
		/// Runs from a calendar double-click or a range-result double-click, and opens that day's
		/// logs in a new tab.
		/// </summary>
		private void OpenNewLogs(DateTime date)
		{
			waitingForm = WaitingFormCreater.Create(WaitingFormStyle.Circle,
													Resources.LoadingData, Resources.PleaseWait);

			// The module stays disabled until OpenNewLogs(date, logs) runs on the UI thread and
			// re-enables it.
			Enabled = false;

			searchWorkers.QueueUserWorkItem(delegate(object objState)
											{
												// The model query runs on the worker thread, so
												// OpenNewLogs(date, logs) is called from that
												// thread.
												IList logs = pmodLogSearch.GetLogs(date);
												OpenNewLogs(date, logs);
											},
											this
			);
		}

		private void OpenNewLogs(DateTime date, IList logs)
		{
			// The worker calls in from its own thread; the call is re-posted to the UI thread
			// before any control is touched.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { OpenNewLogs(date, logs); }));
				return;
			}

			Enabled = true;

			// TabPages.Add returns a new empty page whose Tag is null; CreateReport reads that as
			// the short time format.
			XtraTabPage newTabPage = tabLogResult.TabPages.Add();
			// Day tabs use the short time format because the tab already names the day.
			ILogView newControl = CreateLogView(false);

			newTabPage.Controls.Add(newControl as Control);
			// The tab is labeled with the single day, in the short date format of the current
			// culture.
			newTabPage.Text = date.ToShortDateString();

			newControl.Dock = DockStyle.Fill;
			newControl.LoadData(logs);

			// Selecting the page raises SelectedPageChanged, which enables save and print.
			tabLogResult.SelectedTabPage = newTabPage;

			WaitingFormCreater.Close(ref waitingForm);
		}

		/// <summary>
		/// Adds a range result tab with the logs that matched the conditions. The worker calls it,
		/// and the first check re-posts the call to the UI thread.
		/// </summary>
		private void LoadRangeLogs(IList logs)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { LoadRangeLogs(logs); }));
				return;
			}

			XtraTabPage newTabPage = tabLogResult.TabPages.Add();
			ILogView newControl = CreateLogView(chkApplyFilter.Checked);
			// The page stays disabled while the search runs, so the box still has the value it had
			// when the search was queued. CreateReport reads this Tag to choose the date and time
			// format.
			newTabPage.Tag = chkApplyFilter.Checked;

			newTabPage.Controls.Add(newControl as Control);
			// The pickers cannot change while the page is disabled, so this label shows the range
			// that was searched.
			newTabPage.Text = string.Format("{0} ~ {1}",
										  dtStartTime.DateTime.ToShortDateString(),
										  dtEndTime.DateTime.ToShortDateString());

			newControl.Dock = DockStyle.Fill;
			newControl.LoadData(logs);

			tabLogResult.SelectedTabPage = newTabPage;

			WaitingFormCreater.Close(ref waitingForm);

			Enabled = true;
		}

		/// <summary>
		/// Fills the day list with the dates that had matches, replacing the previous result.
		/// </summary>
		private void LoadRangeDays(List<DateTime> dates)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { LoadRangeDays(dates); }));
				return;
			}

			List<GenericListItem> items = new List<GenericListItem>();
			foreach (DateTime d in dates)
			{
				// The displayed text is the short date, and the Tag keeps the DateTime for the
				// double-click handler.
				items.Add(new GenericListItem(d.ToShortDateString(), d));
			}

			if (items.Count <= 0)
			{
				// Not existed.
				items.Add(
					new GenericListItem(Resources.MsgSearchNotFound, DateTime.MinValue)
					);
			}

			// The list's data source is replaced on every search.
			lstRangeSearchResult.DataSource = items;
			lstRangeSearchResult.RefreshDataSource();

			WaitingFormCreater.Close(ref waitingForm);

			Enabled = true;
		}

		/// <summary>
		/// Runs from the search button and from Enter in the keyword box. Only the conditions
		/// already added are searched; text typed but not added is ignored.
		/// </summary>
		private void DoRangeSearch()
		{
			// With no conditions nothing is queued, and the waiting form and disabled state are
			// never entered.
			if (searchConditions.Count <= 0)
			{
				// No input condition.
				return;
			}

			// The range is read on the UI thread before queuing, so the worker uses the dates
			// shown when the search started.
			DateTime startTime = dtStartTime.DateTime;
			DateTime endTime = dtEndTime.DateTime;

			waitingForm = WaitingFormCreater.Create(WaitingFormStyle.Circle,
													Resources.LoadingData, Resources.PleaseWait);

			Enabled = false;

			// Checked: matching logs load straight into a new tab. Unchecked: only the days that
			// have matches are listed, and each is opened by double-click.
			if (chkApplyFilter.Checked)
			{
				// searchConditions is passed to the worker as the list itself, not a copy. The
				// page stays disabled until the result arrives, so the UI cannot change the list
				// in the meantime.
				searchWorkers.QueueUserWorkItem(delegate(object objState)
												{
													// The end date is widened to 23:59:59 of its day so
													// logs from the whole last day are included; an end
													// of midnight would otherwise cut that day off.
													IList logs = pmodLogSearch.GetLogs(
															startTime,
															new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59),
															searchConditions
													);

													LoadRangeLogs(logs);
												},
												this
				);
			}
			else
			{
				// GetLogDays returns the matching dates. LoadRangeDays lists them, or shows the
				// not-found row when the list is empty.
				searchWorkers.QueueUserWorkItem(delegate(object objState)
												{
													List<DateTime> dates = pmodLogSearch.GetLogDays(
															startTime,
															new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59),
															searchConditions
													);

													LoadRangeDays(dates);
												},
												this
				);
			}
		}

		/// <summary>
		/// Clearing the data sources makes the next popup reload its list through
		/// lookUpControl_QueryPopUp. Clearing the values raises EditValueChanged, which updates
		/// btnSearchAdd.
		/// </summary>
		private void ResetConditionControls()
		{
			lookUpEventType.Properties.DataSource = null;
			lookUpEventType.EditValue = null;

			lookUpDevice.Properties.DataSource = null;
			lookUpDevice.EditValue = null;

			lookUpUser.Properties.DataSource = null;
			lookUpUser.EditValue = null;
		}

		/// <summary>
		/// Attaches the handlers and starts the worker before LoadData, so the DataInitialized
		/// event is not missed.
		/// </summary>
		public void Initialize(PmodLogSearchModule model)
		{
			pmodLogSearch = model;
			pmodLogSearch.ActivationChanged += PresentationModel_ActivationChanged;
			pmodLogSearch.MessageRaised += PresentationModel_MessageRaised;
			pmodLogSearch.CommandExecuted += PresentationModel_CommandExecuted;
			pmodLogSearch.SelectedEntityChanged += PresentationModel_SelectedEntityChanged;
			pmodLogSearch.DataInitialized += PresentationModel_DataInitialized;

			// Gives the model a reference back to this page.
			pmodLogSearch.ClientModule = this;

			searchWorkers.Start();

			pmodLogSearch.LoadData();
		}

		public void HideUndockedToolbars()
		{
		}

		public void ShowUndockedToolbars()
		{
		}

		/// <summary>
		/// Controls are used directly here, so the model must raise this event on the UI thread.
		/// </summary>
		private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			// Only the first message is shown.
			e.Messages[0].ShowMessageBox(this);
		}

		private void PresentationModel_ActivationChanged(object sender, EventArgs e)
		{
		}

		private void PresentationModel_CommandExecuted(object sender, CommandEventArgsEx e)
		{
			if (InvokeRequired)
			{
				// The same sender and args are re-posted so the handler runs again on the UI
				// thread.
				BeginInvoke(new EventHandler<CommandEventArgsEx>(PresentationModel_CommandExecuted),
							new[] { sender, e });
				return;
			}

			// GetCommandAs returns a nullable value; a command of another enum type gives null and
			// is ignored.
			var cmd = e.GetCommandAs<LogSearchCommandEnum>();
			if (!cmd.HasValue)
			{
				return;
			}

			// Commands other than the three handled below are ignored.
			switch (e.GetCommandAs<LogSearchCommandEnum>())
			{
				case LogSearchCommandEnum.FullScreen:
				{
					ShowFullScreen();
					break;
				}
				case LogSearchCommandEnum.Save:
				{
					SaveLog();
					break;
				}
				case LogSearchCommandEnum.Print:
				{
					PrintLog();
					break;
				}
			}
		}

		/// <summary>
		/// Ends the load that Initialize or a change of entity started, by closing the waiting
		/// form, setting the dates and calendar, and enabling the page again.
		/// </summary>
		private void PresentationModel_DataInitialized(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				// Invoke, unlike BeginInvoke, holds the raising thread until the UI update below
				// has finished.
				Invoke(new EventHandler(PresentationModel_DataInitialized), new[] { sender, e });
				return;
			}

			WaitingFormCreater.Close(ref waitingForm);

			// Example: if the last log was on the 20th at 18:30, the calendar shows that month,
			// and the range runs from 00:00 on the 20th of the month before to 00:00 on the 20th,
			// which searches treat as 23:59:59.
			DateTime lastLogTime = pmodLogSearch.GetLastLogTime();
			// MinValue means there is no last log time, so the current time is used as the anchor.
			if (lastLogTime == DateTime.MinValue)
			{
				lastLogTime = DateTime.Now;
			}

			// The handler is detached so the ViewDate change does not load calendar days;
			// LoadCalendarDays is called explicitly below, once, after the range and conditions
			// are set.
			calendarControl1.ViewDateChanged -= calendarControl1_ViewDateChanged;
			calendarControl1.ViewDate = lastLogTime;
			calendarControl1.ViewDateChanged += calendarControl1_ViewDateChanged;

			// The default range ends on the day of the last log and starts one month earlier.
			dtStartTime.DateTime = lastLogTime.AddMonths(-1).Date;
			// Setting the dates raises the DateTimeChanged handlers, which clear the lookups and
			// searchConditions, so conditions made for an earlier entity are dropped.
			dtEndTime.DateTime = lastLogTime.Date;

			// The tree list is bound to the list itself; later edits call RefreshDataSource to
			// show changes.
			teldaliaTreeList1.DataSource = searchConditions;

			LoadCalendarDays();

			Enabled = true;
		}

		/// <summary>
		/// Shows the new selection in both panels, then waits for DataInitialized. It does not
		/// switch threads, so it must be raised on the UI thread.
		/// </summary>
		private void PresentationModel_SelectedEntityChanged(object sender, EventArgs e)
		{
			switch (ClientModuleType)
			{
				case ClientModuleType.HostLogSearch:
				{
					string name = string.Empty;
					if (pmodLogSearch.IsSpecificEntity)
					{
						Host host = pmodLogSearch.SelectedEntity as Host;
						if (host.User != null)
						{
							// A host with a user shows as "display text (user name)".
							name = string.Format("{0} ({1})", host.DisplayText, host.UserName);
						}
						else
						{
							name = host.DisplayText;
						}
					}
					else
					{
						name = Resources.All;
					}

					lblDaySearchEntity.Text = name;
					lblRangeSearchEntity.Text = name;
					break;
				}
				default:
				{
					string name = string.Empty;
					if (pmodLogSearch.IsSpecificEntity)
					{
						name = ((ITeldaliaTreeNode)pmodLogSearch.SelectedEntity).DisplayText;
					}
					else
					{
						name = Resources.All;
					}

					lblDaySearchEntity.Text = name;
					lblRangeSearchEntity.Text = name;
					// Outside HostLogSearch, a specific entity hides the device editor, because
					// the search is already tied to that entity. This replaces the visibility set
					// in the constructor.
					lblDevice.Visible = !pmodLogSearch.IsSpecificEntity;
					lookUpDevice.Visible = !pmodLogSearch.IsSpecificEntity;
					break;
				}
			}

			// A waiting form may already be open from an earlier request; creating another would
			// leave the first one without a reference to close it.
			if (waitingForm == null)
			{
				waitingForm = WaitingFormCreater.Create(WaitingFormStyle.Circle,
														Resources.LoadingData, Resources.PleaseWait);
			}

			// Paired with PresentationModel_DataInitialized, which closes the waiting form and
			// re-enables the module.
			Enabled = false;
		}

		private void fullScreen_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Stretches the result group to fill whatever height navBarControl2 has left below its
		/// other groups. The last entry in info.Groups is navBarGroup4, because it is added last.
		/// Example: client top 0 and height 600, group top 380, header height 30 and footer 10 give
		/// 600 - 380 - 30 - 10 = 180.
		/// </summary>
		private void navBarGroup4_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
		{
			NavBarViewInfo info = GetViewInfo(navBarControl2);

			NavGroupInfoArgs args = info.Groups[info.Groups.Count - 1] as NavGroupInfoArgs;
			ExplorerBarNavGroupPainter navGroupPainter = GetGroupPainter(navBarControl2);
			// Footer bounds are computed here first because the height below subtracts
			// FooterBounds.Height.
			navGroupPainter.CalcFooterBounds(args, args.Bounds);

			int topMargin = args.Bounds.Top - info.Client.Top;
			int height = info.Client.Height - topMargin - args.Bounds.Height - args.FooterBounds.Height;
			e.Height = height;
		}

		/// <summary>
		/// Each change of month queries the model on the UI thread for that month's log days.
		/// </summary>
		private void calendarControl1_ViewDateChanged(object sender, EventArgs e)
		{
			LoadCalendarDays();
		}

		private void calendarControl1_DayCellDoubleClicked(object sender, CalendarControl.DayCellEventArgs e)
		{
			// Double-clicks on unhighlighted days are ignored.
			if (!e.IsScheduledDay)
			{
				return;
			}

			// Only highlighted days reach this point, which are the days LoadCalendarDays
			// reported.
			OpenNewLogs(e.DateTime);
		}

		private void tabLogResult_CloseButtonClick(object sender, EventArgs e)
		{
			// The close button removes whichever tab is currently selected.
			XtraTabPage page = tabLogResult.SelectedTabPage;
			// Disposing the page also disposes the ILogView it contains.
			tabLogResult.TabPages.Remove(page);
			if (page != null)
			{
				page.Dispose();
			}
		}

		private void dtStartTime_DateTimeChanged(object sender, EventArgs e)
		{
			// Changing a date drops all conditions and lookup picks, because the lookup lists are
			// loaded for the old range.
			dtEndTime.Properties.MinValue = dtStartTime.DateTime;

			ResetConditionControls();

			searchConditions.Clear();
			teldaliaTreeList1.RefreshDataSource();
		}

		private void dtEndTime_DateTimeChanged(object sender, EventArgs e)
		{
			ResetConditionControls();

			searchConditions.Clear();
			teldaliaTreeList1.RefreshDataSource();
		}

		/// <summary>
		/// The button is enabled only while at least one condition exists.
		/// </summary>
		private void btnRangeSearch_Click(object sender, EventArgs e)
		{
			DoRangeSearch();
		}

		private void txtSearchKeyword_TextChanged(object sender, EventArgs e)
		{
			// Each keystroke rechecks whether a condition could be added.
			btnSearchAdd.Enabled = CanAddCondition();
		}

		private void lstRangeSearchResult_NodeDoubleClicked(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			if (e.Node == null)
			{
				return;
			}

			// The "as" cast skips rows whose record is not a GenericListItem.
			GenericListItem item = lstRangeSearchResult.GetDataRecordByNode(e.Node) as GenericListItem;
			if (item == null)
			{
				return;
			}

			// DateTime.MinValue marks the "not found" row, which has no logs to open.
			DateTime time = (DateTime)(item.Tag);
			if(time == DateTime.MinValue)
			{
				return;
			}

			OpenNewLogs(time);
		}

		private void txtSearchKeyword_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter starts a range search with the conditions added so far.
			if (e.KeyCode == Keys.Enter)
			{
				DoRangeSearch();
			}
		}

		/// <summary>
		/// Lookup lists are fetched each time a popup opens, for the current start day through
		/// 23:59:59 of the end day.
		/// </summary>
		private void lookUpControl_QueryPopUp(object sender, CancelEventArgs e)
		{
			// Each of the three lookups is matched by its control Name. The query runs on the UI
			// thread each time a popup opens.
			LookUpEdit control = sender as LookUpEdit;
			if (control.Name == lookUpEventType.Name)
			{
				lookUpEventType.Properties.DataSource = pmodLogSearch.GetLogEventTypes(
					dtStartTime.DateTime,
					new DateTime(dtEndTime.DateTime.Year, dtEndTime.DateTime.Month, dtEndTime.DateTime.Day, 23, 59, 59)
				);
			}
			else if (control.Name == lookUpDevice.Name)
			{
				lookUpDevice.Properties.DataSource = pmodLogSearch.GetLogDevices(
					dtStartTime.DateTime,
					new DateTime(dtEndTime.DateTime.Year, dtEndTime.DateTime.Month, dtEndTime.DateTime.Day, 23, 59, 59)
				);
			}
			else if (control.Name == lookUpUser.Name)
			{
				lookUpUser.Properties.DataSource = pmodLogSearch.GetLogUsers(
					dtStartTime.DateTime,
					new DateTime(dtEndTime.DateTime.Year, dtEndTime.DateTime.Month, dtEndTime.DateTime.Day, 23, 59, 59)
				);
			}
		}

		private void lookUpControl_EditValueChanged(object sender, EventArgs e)
		{
			// All three lookups share this handler, so a change in any of them rechecks the Add
			// button.
			btnSearchAdd.Enabled = CanAddCondition();
		}

		private void lookUpControl_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Only the delete button clears the editor. The data source is cleared too, so the
			// next popup reloads it.
			if (e.Button.Kind != ButtonPredefines.Delete)
			{
				return;
			}

			LookUpEdit control = sender as LookUpEdit;
			control.Properties.DataSource = null;
			// Clearing the value raises EditValueChanged, which updates btnSearchAdd.
			control.EditValue = null;
		}

		private void tabLogResult_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Keeps save and print in step with whether a result tab is selected.
			UpdateRibbonControl();
		}

		/// <summary>
		/// btnSearchAdd_Click reads chkAND.Enabled as this handler sets it, to decide the operator
		/// of a new condition.
		/// </summary>
		private void teldaliaTreeList1_NodesReloaded(object sender, EventArgs e)
		{
			// AND/OR, remove-all, apply-filter and search are usable only while at least one
			// condition exists.
			bool hasNode = teldaliaTreeList1.Nodes != null 
						   && teldaliaTreeList1.Nodes.Count > 0;
			
			btnRangeSearch.Enabled = hasNode;
			chkApplyFilter.Enabled = hasNode;
			btnSearchRemoveAll.Enabled = hasNode;
			chkAND.Enabled = hasNode;
			chkOR.Enabled = hasNode;
		}

		/// <summary>
		/// Example: the first add, with an empty list, gets NONE. Once the list has one node,
		/// chkAND is enabled, and a second add with AND checked gets AND.
		/// </summary>
		private void btnSearchAdd_Click(object sender, EventArgs e)
		{
			// chkAND is enabled only while the list already holds a condition (see
			// teldaliaTreeList1_NodesReloaded). So the first condition gets NONE and each later
			// one gets And or Or.
			searchConditions.Add(new SearchCondition(
				chkAND.Enabled
					? chkAND.Checked ? LogicOperator.AND : LogicOperator.OR
					: LogicOperator.NONE,
				lookUpEventType.EditValue as EventType,
				lookUpDevice.EditValue as Device,
				lookUpUser.EditValue as User,
				txtSearchKeyword.Text
			));

			teldaliaTreeList1.RefreshDataSource();

			// The editors are emptied after each add so the next condition starts blank.
			ResetConditionControls();
			// With every editor empty, CanAddCondition is false, so the events raised here leave
			// btnSearchAdd disabled until a new value is entered.
			txtSearchKeyword.Text = string.Empty;
		}

		private void btnSearchRemoveAll_Click(object sender, EventArgs e)
		{
			searchConditions.Clear();
			teldaliaTreeList1.RefreshDataSource();
		}

		private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The condition removed is the record of the focused node.
			SearchCondition cond = teldaliaTreeList1.GetDataRecordByNode(teldaliaTreeList1.FocusedNode) as SearchCondition;
			if (cond == null)
			{
				return;
			}

			// Example: A (NONE), B (AND), C (OR) with A removed becomes B (NONE), C (OR).
			searchConditions.Remove(cond);
			if (searchConditions.Count > 0)
			{
				// The first condition has no preceding condition to join, so it must carry
				// LogicOperator.NONE. After a removal, whichever condition is now first is reset
				// to NONE.
				searchConditions[0].Operator = LogicOperator.NONE;
			}

			teldaliaTreeList1.RefreshDataSource();
		}

		/// <summary>
		/// Unhooks model events and stops the worker before the components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// This runs whether or not disposing is true, so model handlers are detached and the
			// worker is stopped on every path.
			BeforeDisposeComponents(disposing);

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-generated layout and event wiring. The handlers for the editors, calendar, tabs
		/// and condition list are attached here. The ActiveGroup and the calendar ViewDate set here
		/// are then replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogSearchModule));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.navBarControl2 = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.chkApplyFilter = new DevExpress.XtraEditors.CheckEdit();
			this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.lblEventType = new DevExpress.XtraEditors.LabelControl();
			this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
			this.dtEndTime = new DevExpress.XtraEditors.DateEdit();
			this.lookUpEventType = new DevExpress.XtraEditors.LookUpEdit();
			this.dtStartTime = new DevExpress.XtraEditors.DateEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.lblKeyword = new DevExpress.XtraEditors.LabelControl();
			this.txtSearchKeyword = new DevExpress.XtraEditors.TextEdit();
			this.lblDevice = new DevExpress.XtraEditors.LabelControl();
			this.lblUser = new DevExpress.XtraEditors.LabelControl();
			this.lookUpDevice = new DevExpress.XtraEditors.LookUpEdit();
			this.lookUpUser = new DevExpress.XtraEditors.LookUpEdit();
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colCondition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colButton = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.chkOR = new DevExpress.XtraEditors.CheckEdit();
			this.chkAND = new DevExpress.XtraEditors.CheckEdit();
			this.btnSearchRemoveAll = new DevExpress.XtraEditors.SimpleButton();
			this.btnSearchAdd = new DevExpress.XtraEditors.SimpleButton();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.btnRangeSearch = new DevExpress.XtraEditors.SimpleButton();
			this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.lstRangeSearchResult = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
			this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.lblRangeSearchEntity = new DevExpress.XtraEditors.LabelControl();
			this.lblRangeSearch = new DevExpress.XtraEditors.LabelControl();
			this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.lblDaySearchEntity = new DevExpress.XtraEditors.LabelControl();
			this.calendarControl1 = new Teldalia.Client.Shared.Controls.CalendarControl.CalendarControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.lblDaySearch = new DevExpress.XtraEditors.LabelControl();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.tabLogResult = new DevExpress.XtraTab.XtraTabControl();
			this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
			this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
			this.navBarControl1.SuspendLayout();
			this.navBarGroupControlContainer1.SuspendLayout();
			this.xtraScrollableControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).BeginInit();
			this.navBarControl2.SuspendLayout();
			this.navBarGroupControlContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkApplyFilter.Properties)).BeginInit();
			this.teldaliaTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndTime.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEventType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStartTime.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStartTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchKeyword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpDevice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpUser.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			this.panelControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOR.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAND.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			this.navBarGroupControlContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstRangeSearchResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.navBarGroupControlContainer2.SuspendLayout();
			this.xtraScrollableControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabLogResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
			this.SuspendLayout();
			// 
			// splitterControl1
			// 
			resources.ApplyResources(this.splitterControl1, "splitterControl1");
			this.splitterControl1.Name = "splitterControl1";
			this.splitterControl1.TabStop = false;
			// 
			// navBarControl1
			// 
			this.navBarControl1.ActiveGroup = this.navBarGroup2;
			this.navBarControl1.Appearance.Background.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.Background.BackColor")));
			this.navBarControl1.Appearance.Background.Options.UseBackColor = true;
			this.navBarControl1.Appearance.GroupHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.GroupHeader.BackColor")));
			this.navBarControl1.Appearance.GroupHeader.BackColor2 = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.GroupHeader.BackColor2")));
			this.navBarControl1.Appearance.GroupHeader.Options.UseBackColor = true;
			this.navBarControl1.ContentButtonHint = null;
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
			resources.ApplyResources(this.navBarControl1, "navBarControl1");
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
			this.navBarControl1.LargeImages = this.imageCollection2;
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth1")));
			this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
			this.navBarControl1.OptionsNavPane.ShowSplitter = false;
			this.navBarControl1.SmallImages = this.imageCollection1;
			this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
			// 
			// navBarGroup2
			// 
			resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
			this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer1;
			this.navBarGroup2.Expanded = true;
			this.navBarGroup2.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
			this.navBarGroup2.GroupClientHeight = 100;
			this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup2.Name = "navBarGroup2";
			// 
			// navBarGroupControlContainer1
			// 
			resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
			this.navBarGroupControlContainer1.Controls.Add(this.xtraScrollableControl2);
			this.navBarGroupControlContainer1.Controls.Add(this.panelControl2);
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			// 
			// xtraScrollableControl2
			// 
			resources.ApplyResources(this.xtraScrollableControl2, "xtraScrollableControl2");
			this.xtraScrollableControl2.Controls.Add(this.navBarControl2);
			this.xtraScrollableControl2.Name = "xtraScrollableControl2";
			// 
			// navBarControl2
			// 
			this.navBarControl2.ActiveGroup = this.navBarGroup3;
			this.navBarControl2.ContentButtonHint = null;
			this.navBarControl2.Controls.Add(this.navBarGroupControlContainer3);
			this.navBarControl2.Controls.Add(this.navBarGroupControlContainer4);
			resources.ApplyResources(this.navBarControl2, "navBarControl2");
			this.navBarControl2.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup3,
            this.navBarGroup4});
			this.navBarControl2.LargeImages = this.imageCollection2;
			this.navBarControl2.LookAndFeel.SkinName = "Black";
			this.navBarControl2.Name = "navBarControl2";
			this.navBarControl2.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
			this.navBarControl2.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
			// 
			// navBarGroup3
			// 
			resources.ApplyResources(this.navBarGroup3, "navBarGroup3");
			this.navBarGroup3.ControlContainer = this.navBarGroupControlContainer3;
			this.navBarGroup3.Expanded = true;
			this.navBarGroup3.GroupClientHeight = 337;
			this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup3.Name = "navBarGroup3";
			// 
			// navBarGroupControlContainer3
			// 
			this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
			this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
			resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.chkApplyFilter);
			this.panelControl3.Controls.Add(this.teldaliaTableLayoutPanel1);
			this.panelControl3.Controls.Add(this.pictureEdit1);
			this.panelControl3.Controls.Add(this.btnRangeSearch);
			resources.ApplyResources(this.panelControl3, "panelControl3");
			this.panelControl3.Name = "panelControl3";
			// 
			// chkApplyFilter
			// 
			resources.ApplyResources(this.chkApplyFilter, "chkApplyFilter");
			this.chkApplyFilter.Name = "chkApplyFilter";
			this.chkApplyFilter.Properties.Appearance.Options.UseTextOptions = true;
			this.chkApplyFilter.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkApplyFilter.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.chkApplyFilter.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkApplyFilter.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.chkApplyFilter.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkApplyFilter.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.chkApplyFilter.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkApplyFilter.Properties.AutoHeight = ((bool)(resources.GetObject("chkApplyFilter.Properties.AutoHeight")));
			this.chkApplyFilter.Properties.Caption = resources.GetString("chkApplyFilter.Properties.Caption");
			// 
			// teldaliaTableLayoutPanel1
			// 
			resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lblEventType, 0, 2);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.pictureEdit2, 0, 6);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.dtEndTime, 1, 1);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lookUpEventType, 1, 2);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.dtStartTime, 1, 0);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl6, 0, 0);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl7, 0, 1);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lblKeyword, 0, 5);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.txtSearchKeyword, 1, 5);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lblDevice, 0, 3);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lblUser, 0, 4);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lookUpDevice, 1, 3);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lookUpUser, 1, 4);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl5, 0, 7);
			this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
			// 
			// lblEventType
			// 
			resources.ApplyResources(this.lblEventType, "lblEventType");
			this.lblEventType.Name = "lblEventType";
			// 
			// pictureEdit2
			// 
			resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
			this.teldaliaTableLayoutPanel1.SetColumnSpan(this.pictureEdit2, 2);
			this.pictureEdit2.Name = "pictureEdit2";
			// 
			// dtEndTime
			// 
			resources.ApplyResources(this.dtEndTime, "dtEndTime");
			this.dtEndTime.Name = "dtEndTime";
			this.dtEndTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dtEndTime.Properties.AutoHeight = ((bool)(resources.GetObject("dtEndTime.Properties.AutoHeight")));
			this.dtEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtEndTime.Properties.Buttons"))))});
			this.dtEndTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dtEndTime.Properties.Mask.IgnoreMaskBlank")));
			this.dtEndTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dtEndTime.Properties.Mask.MaskType")));
			this.dtEndTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dtEndTime.Properties.Mask.SaveLiteral")));
			this.dtEndTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dtEndTime.Properties.Mask.ShowPlaceHolders")));
			this.dtEndTime.Properties.ShowToday = false;
			this.dtEndTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dtEndTime.Properties.VistaTimeProperties.AutoHeight")));
			this.dtEndTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtEndTime.Properties.VistaTimeProperties.Mask.EditMask = null;
			this.dtEndTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dtEndTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
			this.dtEndTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dtEndTime.Properties.VistaTimeProperties.Mask.MaskType")));
			this.dtEndTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dtEndTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
			this.dtEndTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dtEndTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
			this.dtEndTime.DateTimeChanged += new System.EventHandler(this.dtEndTime_DateTimeChanged);
			// 
			// lookUpEventType
			// 
			resources.ApplyResources(this.lookUpEventType, "lookUpEventType");
			this.lookUpEventType.Name = "lookUpEventType";
			this.lookUpEventType.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpEventType.Properties.AutoHeight")));
			this.lookUpEventType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEventType.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEventType.Properties.Buttons1"))))});
			this.lookUpEventType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEventType.Properties.Columns"), resources.GetString("lookUpEventType.Properties.Columns1"))});
			this.lookUpEventType.Properties.DisplayMember = "EventTypeName";
			this.lookUpEventType.Properties.NullText = resources.GetString("lookUpEventType.Properties.NullText");
			this.lookUpEventType.Properties.ShowFooter = false;
			this.lookUpEventType.Properties.ShowHeader = false;
			this.lookUpEventType.Properties.ShowLines = false;
			this.lookUpEventType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lookUpEventType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpControl_ButtonClick);
			this.lookUpEventType.EditValueChanged += new System.EventHandler(this.lookUpControl_EditValueChanged);
			this.lookUpEventType.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lookUpControl_QueryPopUp);
			// 
			// dtStartTime
			// 
			resources.ApplyResources(this.dtStartTime, "dtStartTime");
			this.dtStartTime.Name = "dtStartTime";
			this.dtStartTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dtStartTime.Properties.AutoHeight = ((bool)(resources.GetObject("dtStartTime.Properties.AutoHeight")));
			this.dtStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtStartTime.Properties.Buttons"))))});
			this.dtStartTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dtStartTime.Properties.Mask.IgnoreMaskBlank")));
			this.dtStartTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dtStartTime.Properties.Mask.MaskType")));
			this.dtStartTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dtStartTime.Properties.Mask.SaveLiteral")));
			this.dtStartTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dtStartTime.Properties.Mask.ShowPlaceHolders")));
			this.dtStartTime.Properties.ShowToday = false;
			this.dtStartTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dtStartTime.Properties.VistaTimeProperties.AutoHeight")));
			this.dtStartTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtStartTime.Properties.VistaTimeProperties.Mask.EditMask = null;
			this.dtStartTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dtStartTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
			this.dtStartTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dtStartTime.Properties.VistaTimeProperties.Mask.MaskType")));
			this.dtStartTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dtStartTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
			this.dtStartTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dtStartTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
			this.dtStartTime.DateTimeChanged += new System.EventHandler(this.dtStartTime_DateTimeChanged);
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// lblKeyword
			// 
			resources.ApplyResources(this.lblKeyword, "lblKeyword");
			this.lblKeyword.Name = "lblKeyword";
			// 
			// txtSearchKeyword
			// 
			resources.ApplyResources(this.txtSearchKeyword, "txtSearchKeyword");
			this.txtSearchKeyword.Name = "txtSearchKeyword";
			this.txtSearchKeyword.Properties.AutoHeight = ((bool)(resources.GetObject("txtSearchKeyword.Properties.AutoHeight")));
			this.txtSearchKeyword.Properties.Mask.EditMask = null;
			this.txtSearchKeyword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSearchKeyword.Properties.Mask.IgnoreMaskBlank")));
			this.txtSearchKeyword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSearchKeyword.Properties.Mask.SaveLiteral")));
			this.txtSearchKeyword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSearchKeyword.Properties.Mask.ShowPlaceHolders")));
			this.txtSearchKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchKeyword_KeyDown);
			this.txtSearchKeyword.TextChanged += new System.EventHandler(this.txtSearchKeyword_TextChanged);
			// 
			// lblDevice
			// 
			resources.ApplyResources(this.lblDevice, "lblDevice");
			this.lblDevice.Name = "lblDevice";
			// 
			// lblUser
			// 
			resources.ApplyResources(this.lblUser, "lblUser");
			this.lblUser.Name = "lblUser";
			// 
			// lookUpDevice
			// 
			resources.ApplyResources(this.lookUpDevice, "lookUpDevice");
			this.lookUpDevice.Name = "lookUpDevice";
			this.lookUpDevice.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpDevice.Properties.AutoHeight")));
			this.lookUpDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpDevice.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpDevice.Properties.Buttons1"))))});
			this.lookUpDevice.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpDevice.Properties.Columns"), resources.GetString("lookUpDevice.Properties.Columns1"))});
			this.lookUpDevice.Properties.DisplayMember = "DisplayText";
			this.lookUpDevice.Properties.NullText = resources.GetString("lookUpDevice.Properties.NullText");
			this.lookUpDevice.Properties.ShowFooter = false;
			this.lookUpDevice.Properties.ShowHeader = false;
			this.lookUpDevice.Properties.ShowLines = false;
			this.lookUpDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lookUpDevice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpControl_ButtonClick);
			this.lookUpDevice.EditValueChanged += new System.EventHandler(this.lookUpControl_EditValueChanged);
			this.lookUpDevice.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lookUpControl_QueryPopUp);
			// 
			// lookUpUser
			// 
			resources.ApplyResources(this.lookUpUser, "lookUpUser");
			this.lookUpUser.Name = "lookUpUser";
			this.lookUpUser.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpUser.Properties.AutoHeight")));
			this.lookUpUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpUser.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpUser.Properties.Buttons1"))))});
			this.lookUpUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpUser.Properties.Columns"), resources.GetString("lookUpUser.Properties.Columns1"))});
			this.lookUpUser.Properties.DisplayMember = "DisplayText";
			this.lookUpUser.Properties.NullText = resources.GetString("lookUpUser.Properties.NullText");
			this.lookUpUser.Properties.ShowFooter = false;
			this.lookUpUser.Properties.ShowHeader = false;
			this.lookUpUser.Properties.ShowLines = false;
			this.lookUpUser.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lookUpUser.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpControl_ButtonClick);
			this.lookUpUser.EditValueChanged += new System.EventHandler(this.lookUpControl_EditValueChanged);
			this.lookUpUser.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lookUpControl_QueryPopUp);
			// 
			// panelControl5
			// 
			resources.ApplyResources(this.panelControl5, "panelControl5");
			this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.teldaliaTableLayoutPanel1.SetColumnSpan(this.panelControl5, 2);
			this.panelControl5.Controls.Add(this.teldaliaTreeList1);
			this.panelControl5.Controls.Add(this.chkOR);
			this.panelControl5.Controls.Add(this.chkAND);
			this.panelControl5.Controls.Add(this.btnSearchRemoveAll);
			this.panelControl5.Controls.Add(this.btnSearchAdd);
			this.panelControl5.Name = "panelControl5";
			// 
			// teldaliaTreeList1
			// 
			this.teldaliaTreeList1.AllowCopyByDragDrop = false;
			resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
			this.teldaliaTreeList1.CheckboxColumn = null;
			this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCondition,
            this.colButton});
			this.teldaliaTreeList1.Name = "teldaliaTreeList1";
			this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
			this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
			this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.teldaliaTreeList1.OptionsView.ShowFocusedFrame = false;
			this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
			this.teldaliaTreeList1.OptionsView.ShowRoot = false;
			this.teldaliaTreeList1.PopupHandler = null;
			this.teldaliaTreeList1.PopupMenu = null;
			this.teldaliaTreeList1.ReadOnly = true;
			this.teldaliaTreeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
			this.teldaliaTreeList1.UseCustomCellDrawing = false;
			this.teldaliaTreeList1.UseDefaultImage = false;
			this.teldaliaTreeList1.UsePreFocus = false;
			this.teldaliaTreeList1.UseToolTipData = true;
			this.teldaliaTreeList1.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
			this.teldaliaTreeList1.NodesReloaded += new System.EventHandler(this.teldaliaTreeList1_NodesReloaded);
			// 
			// colCondition
			// 
			resources.ApplyResources(this.colCondition, "colCondition");
			this.colCondition.FieldName = "DisplayText";
			this.colCondition.Name = "colCondition";
			this.colCondition.OptionsColumn.AllowEdit = false;
			this.colCondition.OptionsColumn.AllowMove = false;
			this.colCondition.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colCondition.OptionsColumn.AllowSort = false;
			this.colCondition.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colButton
			// 
			this.colButton.ColumnEdit = this.repositoryItemButtonEdit1;
			resources.ApplyResources(this.colButton, "colButton");
			this.colButton.Name = "colButton";
			this.colButton.OptionsColumn.AllowMove = false;
			this.colButton.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colButton.OptionsColumn.AllowSize = false;
			this.colButton.OptionsColumn.AllowSort = false;
			this.colButton.OptionsColumn.FixedWidth = true;
			this.colButton.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// repositoryItemButtonEdit1
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), null, null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons8"))))});
			this.repositoryItemButtonEdit1.Mask.EditMask = null;
			this.repositoryItemButtonEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.IgnoreMaskBlank")));
			this.repositoryItemButtonEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.SaveLiteral")));
			this.repositoryItemButtonEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.ShowPlaceHolders")));
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
			// 
			// chkOR
			// 
			resources.ApplyResources(this.chkOR, "chkOR");
			this.chkOR.Name = "chkOR";
			this.chkOR.Properties.AutoHeight = ((bool)(resources.GetObject("chkOR.Properties.AutoHeight")));
			this.chkOR.Properties.Caption = resources.GetString("chkOR.Properties.Caption");
			this.chkOR.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04))));
			this.chkOR.Properties.RadioGroupIndex = 0;
			this.chkOR.TabStop = false;
			// 
			// chkAND
			// 
			resources.ApplyResources(this.chkAND, "chkAND");
			this.chkAND.Name = "chkAND";
			this.chkAND.Properties.AutoHeight = ((bool)(resources.GetObject("chkAND.Properties.AutoHeight")));
			this.chkAND.Properties.Caption = resources.GetString("chkAND.Properties.Caption");
			this.chkAND.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04))));
			this.chkAND.Properties.RadioGroupIndex = 0;
			// 
			// btnSearchRemoveAll
			// 
			resources.ApplyResources(this.btnSearchRemoveAll, "btnSearchRemoveAll");
			this.btnSearchRemoveAll.Name = "btnSearchRemoveAll";
			this.btnSearchRemoveAll.Click += new System.EventHandler(this.btnSearchRemoveAll_Click);
			// 
			// btnSearchAdd
			// 
			resources.ApplyResources(this.btnSearchAdd, "btnSearchAdd");
			this.btnSearchAdd.Name = "btnSearchAdd";
			this.btnSearchAdd.Click += new System.EventHandler(this.btnSearchAdd_Click);
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Name = "pictureEdit1";
			// 
			// btnRangeSearch
			// 
			resources.ApplyResources(this.btnRangeSearch, "btnRangeSearch");
			this.btnRangeSearch.Name = "btnRangeSearch";
			this.btnRangeSearch.Click += new System.EventHandler(this.btnRangeSearch_Click);
			// 
			// navBarGroupControlContainer4
			// 
			this.navBarGroupControlContainer4.Controls.Add(this.panelControl4);
			this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
			resources.ApplyResources(this.navBarGroupControlContainer4, "navBarGroupControlContainer4");
			// 
			// panelControl4
			// 
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.lstRangeSearchResult);
			resources.ApplyResources(this.panelControl4, "panelControl4");
			this.panelControl4.Name = "panelControl4";
			// 
			// lstRangeSearchResult
			// 
			this.lstRangeSearchResult.AllowCopyByDragDrop = false;
			this.lstRangeSearchResult.CheckboxColumn = null;
			this.lstRangeSearchResult.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3});
			resources.ApplyResources(this.lstRangeSearchResult, "lstRangeSearchResult");
			this.lstRangeSearchResult.Name = "lstRangeSearchResult";
			this.lstRangeSearchResult.OptionsBehavior.AllowExpandOnDblClick = false;
			this.lstRangeSearchResult.OptionsBehavior.AutoNodeHeight = false;
			this.lstRangeSearchResult.OptionsBehavior.Editable = false;
			this.lstRangeSearchResult.OptionsBehavior.ImmediateEditor = false;
			this.lstRangeSearchResult.OptionsBehavior.ResizeNodes = false;
			this.lstRangeSearchResult.OptionsMenu.EnableColumnMenu = false;
			this.lstRangeSearchResult.OptionsMenu.EnableFooterMenu = false;
			this.lstRangeSearchResult.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstRangeSearchResult.OptionsView.ShowFocusedFrame = false;
			this.lstRangeSearchResult.OptionsView.ShowIndicator = false;
			this.lstRangeSearchResult.OptionsView.ShowRoot = false;
			this.lstRangeSearchResult.PopupHandler = null;
			this.lstRangeSearchResult.PopupMenu = null;
			this.lstRangeSearchResult.ReadOnly = false;
			this.lstRangeSearchResult.UseCustomCellDrawing = false;
			this.lstRangeSearchResult.UseDefaultImage = false;
			this.lstRangeSearchResult.UsePreFocus = false;
			this.lstRangeSearchResult.UseToolTipData = true;
			this.lstRangeSearchResult.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
			this.lstRangeSearchResult.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler(this.lstRangeSearchResult_NodeDoubleClicked);
			// 
			// treeListColumn3
			// 
			resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
			this.treeListColumn3.FieldName = "DisplayText";
			this.treeListColumn3.Name = "treeListColumn3";
			// 
			// navBarGroup4
			// 
			resources.ApplyResources(this.navBarGroup4, "navBarGroup4");
			this.navBarGroup4.ControlContainer = this.navBarGroupControlContainer4;
			this.navBarGroup4.Expanded = true;
			this.navBarGroup4.GroupClientHeight = 147;
			this.navBarGroup4.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup4.Name = "navBarGroup4";
			this.navBarGroup4.CalcGroupClientHeight += new DevExpress.XtraNavBar.NavBarCalcGroupClientHeightEventHandler(this.navBarGroup4_CalcGroupClientHeight);
			// 
			// imageCollection2
			// 
			resources.ApplyResources(this.imageCollection2, "imageCollection2");
			this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.lblRangeSearchEntity);
			this.panelControl2.Controls.Add(this.lblRangeSearch);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// lblRangeSearchEntity
			// 
			this.lblRangeSearchEntity.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblRangeSearchEntity.Appearance.Font")));
			resources.ApplyResources(this.lblRangeSearchEntity, "lblRangeSearchEntity");
			this.lblRangeSearchEntity.Name = "lblRangeSearchEntity";
			// 
			// lblRangeSearch
			// 
			resources.ApplyResources(this.lblRangeSearch, "lblRangeSearch");
			this.lblRangeSearch.Name = "lblRangeSearch";
			// 
			// navBarGroupControlContainer2
			// 
			resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
			this.navBarGroupControlContainer2.Controls.Add(this.xtraScrollableControl1);
			this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
			// 
			// xtraScrollableControl1
			// 
			resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
			this.xtraScrollableControl1.Controls.Add(this.panelControl1);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.lblDaySearchEntity);
			this.panelControl1.Controls.Add(this.calendarControl1);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.lblDaySearch);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// lblDaySearchEntity
			// 
			this.lblDaySearchEntity.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDaySearchEntity.Appearance.Font")));
			resources.ApplyResources(this.lblDaySearchEntity, "lblDaySearchEntity");
			this.lblDaySearchEntity.Name = "lblDaySearchEntity";
			// 
			// calendarControl1
			// 
			this.calendarControl1.AppearanceCurrentDay.BackgroundColor = System.Drawing.Color.Transparent;
			this.calendarControl1.AppearanceCurrentDay.FontStyle = new System.Drawing.Font("Tahoma", 9F);
			this.calendarControl1.AppearanceCurrentDay.ForegroundColor = System.Drawing.Color.DeepSkyBlue;
			this.calendarControl1.AppearanceCurrentDay.HAlignment = System.Drawing.StringAlignment.Far;
			this.calendarControl1.AppearanceCurrentDay.Trimming = System.Drawing.StringTrimming.Character;
			this.calendarControl1.AppearanceCurrentDay.VAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceCurrentDay.WordWrap = true;
			this.calendarControl1.AppearanceDayCell.BackgroundColor = System.Drawing.Color.Empty;
			this.calendarControl1.AppearanceDayCell.FontStyle = new System.Drawing.Font("Tahoma", 9F);
			this.calendarControl1.AppearanceDayCell.ForegroundColor = System.Drawing.Color.Black;
			this.calendarControl1.AppearanceDayCell.HAlignment = System.Drawing.StringAlignment.Far;
			this.calendarControl1.AppearanceDayCell.Trimming = System.Drawing.StringTrimming.Character;
			this.calendarControl1.AppearanceDayCell.VAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceDayCell.WordWrap = true;
			this.calendarControl1.AppearanceNavigate.BackgroundColor = System.Drawing.Color.Empty;
			this.calendarControl1.AppearanceNavigate.FontStyle = new System.Drawing.Font("Tahoma", 9F);
			this.calendarControl1.AppearanceNavigate.ForegroundColor = System.Drawing.Color.Black;
			this.calendarControl1.AppearanceNavigate.HAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceNavigate.Trimming = System.Drawing.StringTrimming.Character;
			this.calendarControl1.AppearanceNavigate.VAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceNavigate.WordWrap = true;
			this.calendarControl1.AppearanceSelectedDay.BackgroundColor = System.Drawing.Color.Black;
			this.calendarControl1.AppearanceSelectedDay.FontStyle = new System.Drawing.Font("Tahoma", 9F);
			this.calendarControl1.AppearanceSelectedDay.ForegroundColor = System.Drawing.Color.Black;
			this.calendarControl1.AppearanceSelectedDay.HAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceSelectedDay.Trimming = System.Drawing.StringTrimming.Character;
			this.calendarControl1.AppearanceSelectedDay.VAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceSelectedDay.WordWrap = true;
			this.calendarControl1.AppearanceTitle.BackgroundColor = System.Drawing.Color.Empty;
			this.calendarControl1.AppearanceTitle.FontStyle = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.calendarControl1.AppearanceTitle.ForegroundColor = System.Drawing.Color.Black;
			this.calendarControl1.AppearanceTitle.HAlignment = System.Drawing.StringAlignment.Center;
			this.calendarControl1.AppearanceTitle.Trimming = System.Drawing.StringTrimming.Character;
			this.calendarControl1.AppearanceTitle.VAlignment = System.Drawing.StringAlignment.Near;
			this.calendarControl1.AppearanceTitle.WordWrap = true;
			this.calendarControl1.AppearanceWeeklyCell.BackgroundColor = System.Drawing.Color.Empty;
			this.calendarControl1.AppearanceWeeklyCell.FontStyle = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.calendarControl1.AppearanceWeeklyCell.ForegroundColor = System.Drawing.Color.Black;
			this.calendarControl1.AppearanceWeeklyCell.HAlignment = System.Drawing.StringAlignment.Center;
			this.calendarControl1.AppearanceWeeklyCell.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.calendarControl1.AppearanceWeeklyCell.VAlignment = System.Drawing.StringAlignment.Center;
			this.calendarControl1.AppearanceWeeklyCell.WordWrap = false;
			this.calendarControl1.AutoWeeklyHeight = false;
			this.calendarControl1.BackColor = System.Drawing.Color.Transparent;
			this.calendarControl1.CalendarBackGroundColor = System.Drawing.Color.Transparent;
			this.calendarControl1.CalendarGridColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.calendarControl1, "calendarControl1");
			this.calendarControl1.MonthYearTitle = true;
			this.calendarControl1.Name = "calendarControl1";
			this.calendarControl1.SaturdayColor = System.Drawing.Color.Blue;
			this.calendarControl1.SelectedDate = new System.DateTime(0L);
			this.calendarControl1.ShowCursor = true;
			this.calendarControl1.ShowGrid = false;
			this.calendarControl1.ShowMonthTitle = true;
			this.calendarControl1.ShowPrevNextDayOfMonth = false;
			this.calendarControl1.ShowPrevNextMonth = true;
			this.calendarControl1.SundayColor = System.Drawing.Color.Red;
			this.calendarControl1.ViewDate = new System.DateTime(2013, 3, 15, 0, 0, 0, 0);
			this.calendarControl1.WeeklyCellsBackColor = System.Drawing.Color.Transparent;
			this.calendarControl1.ViewDateChanged += new System.EventHandler(this.calendarControl1_ViewDateChanged);
			this.calendarControl1.DayCellDoubleClicked += new Teldalia.Client.Shared.Controls.CalendarControl.CalendarControl.DayCellEventHandler(this.calendarControl1_DayCellDoubleClicked);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// lblDaySearch
			// 
			resources.ApplyResources(this.lblDaySearch, "lblDaySearch");
			this.lblDaySearch.Name = "lblDaySearch";
			// 
			// navBarGroup1
			// 
			resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
			this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer2;
			this.navBarGroup1.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
			this.navBarGroup1.GroupClientHeight = 100;
			this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			// 
			// tabLogResult
			// 
			resources.ApplyResources(this.tabLogResult, "tabLogResult");
			this.tabLogResult.Name = "tabLogResult";
			this.tabLogResult.CloseButtonClick += new System.EventHandler(this.tabLogResult_CloseButtonClick);
			this.tabLogResult.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabLogResult_SelectedPageChanged);
			// 
			// resourceProvider1
			// 
			this.resourceProvider1.ImageCollection = this.imageCollection1;
			this.resourceProvider1.ImageList = null;
			resourceImageItem3.Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.DaySearch;
			resourceImageItem3.Image = null;
			resourceImageItem3.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
			resourceImageItem4.Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.RangeSearch;
			resourceImageItem4.Image = null;
			resourceImageItem4.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
			this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
			this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
			// 
			// resourceProvider2
			// 
			this.resourceProvider2.ImageCollection = this.imageCollection2;
			this.resourceProvider2.ImageList = null;
			resourceImageItem5.Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.CheckList;
			resourceImageItem5.Image = null;
			resourceImageItem5.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
			resourceImageItem6.Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.SearchResult;
			resourceImageItem6.Image = null;
			resourceImageItem6.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
			resourceImageItem7.Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.DaySearch;
			resourceImageItem7.Image = null;
			resourceImageItem7.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
			resourceImageItem8.Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.RangeSearch;
			resourceImageItem8.Image = null;
			resourceImageItem8.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
			this.resourceProvider2.ResourceImages.Add(resourceImageItem5);
			this.resourceProvider2.ResourceImages.Add(resourceImageItem6);
			this.resourceProvider2.ResourceImages.Add(resourceImageItem7);
			this.resourceProvider2.ResourceImages.Add(resourceImageItem8);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "xls";
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// LogSearchModule
			// 
			this.Controls.Add(this.tabLogResult);
			this.Controls.Add(this.splitterControl1);
			this.Controls.Add(this.navBarControl1);
			this.Name = "LogSearchModule";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			this.navBarControl1.ResumeLayout(false);
			this.navBarGroupControlContainer1.ResumeLayout(false);
			this.xtraScrollableControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).EndInit();
			this.navBarControl2.ResumeLayout(false);
			this.navBarGroupControlContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkApplyFilter.Properties)).EndInit();
			this.teldaliaTableLayoutPanel1.ResumeLayout(false);
			this.teldaliaTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndTime.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEventType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStartTime.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStartTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchKeyword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpDevice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpUser.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			this.panelControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOR.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAND.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			this.navBarGroupControlContainer4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstRangeSearchResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.navBarGroupControlContainer2.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabLogResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
