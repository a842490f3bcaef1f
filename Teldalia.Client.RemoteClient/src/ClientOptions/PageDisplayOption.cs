/*
 * Runs the display options page of the remote client. It covers OSD visibility and font, the
 * layouts and module opened at start-up, the recognition options and GDI mode. LoadData ties the
 * page to an OptionManager, and from then on most control handlers write their value into the
 * manager or its user settings and call ChangedValue so the manager knows the page is dirty. Font
 * previews are drawn on a worker thread and handed to the UI thread while a waiting form is shown.
 * The manager's save event pushes the stored OSD settings to the video manager, and its cancel
 * event rewrites the controls from the manager's original values.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
	/// <summary>
	/// Option page whose controls report edits to the OptionManager passed to LoadData, and which
	/// reacts to that manager's save and cancel events.
	/// </summary>
	public class PageDisplayOption : TeldaliaPageBase
	{
		/// <summary>
		/// Null from construction until LoadData. BeforeDisposeComponents checks for that null, but
		/// the other members read it directly.
		/// </summary>
		private OptionManager Manager;

		/// <summary>
		/// Replaced, not changed in place, by UpdateFont, SetCurrentFont, the font popup's result
		/// handler and the defaults button. Until one of those runs it holds 9-point Tahoma
		/// Regular.
		/// </summary>
		private Font OSDFont = new Font("Tahoma", 9f, FontStyle.Regular);

		/// <summary>
		/// True only while m_btnDefault_Click runs.
		/// </summary>
		private bool ignoreChangeValue;

		/// <summary>
		/// Recreated on every LoadCustomViewer call, so the combo handlers always index the list
		/// that matches the combos' current items.
		/// </summary>
		private SortedBindingList<ViewLayout> viewers;

		/// <summary>
		/// The instance created here is closed by the first ShowWaitingForm call and then replaced
		/// by a new one.
		/// </summary>
		private WaitingForm waitingForm = new WaitingForm();

		private Size size;

		/// <summary>
		/// Owns designer components such as bindingSourceUserSetting, and is disposed in Dispose.
		/// </summary>
		private IContainer components;

		private PopupContainerControl popupContainerControlSample;

		private SplitContainerControl splitContainerControl1;

		private ImageListBoxControl ilbFont;

		private LabelControl label2;

		private LabelControl label3;

		private SpinEdit seSize;

		private LabelControl label1;

		private PopupContainerEdit popupContainerFont;

		private GroupControl teldaliaGroupBoxFont;

		private CheckEdit m_checkUserFont;

		private Label label6;

		private Label label7;

		/// <summary>
		/// Connects the OSD check boxes and the colour editor to properties of the user settings
		/// object that LoadData assigns. Until then, its source is only the UserSettingsManager
		/// type.
		/// </summary>
		private BindingSource bindingSourceUserSetting;

		private GroupControl teldaliaGroupBox1;

		private XtraUserControl panelGdiMode;

		private PopupContainerEdit popupContainerOSD;

		private CheckEdit m_checkShowOSD;

		private PopupContainerControl popupContainerControlOSD;

		private CheckEdit m_checkRecordingMode;

		private CheckEdit m_checkResolution;

		private CheckEdit m_checkBPS;

		private CheckEdit m_checkFPS;

		private CheckEdit m_checkDate;

		private CheckEdit m_checkCameraName;

		private TeldaliaButton btnDefault;

		private CheckEdit m_checkGDI;

		private CheckEdit m_checkDisplayToolbar;

		private CheckEdit checkEditStartingViewer;

		private ComboBoxEdit comboBoxEditViewLayout;

		private XtraUserControl panelStartingViewer;

		private CheckEdit checkEditFullScreen;

		private CheckEdit checkEditSecondViewer;

		private XtraUserControl panelSecondMoudle;

		private ComboBoxEdit comboBoxEditSecondMoudle;

		private CheckEdit checkEditSecondMoudle;

		private GroupControl teldaliaGroupBox2;

		private ComboBoxEdit comboBoxEditViewLayout2;

		private CheckEdit checkEditUseRecognition;

		private CheckEdit m_checkDeviceCode;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;

		private CheckEdit rdoDeviceCode;

		private CheckEdit rdoCameraCode;

		private PopupContainerEdit popupContainerSearchOSD;

		private CheckEdit m_checkShowSearchOSD;

		private PopupContainerControl popupContainerControlSearchOSD;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel4;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel5;

		private CheckEdit m_checkSearchDeviceCode;

		private CheckEdit m_checkSearchCameraName;

		private CheckEdit m_checkSearchDate;

		private CheckEdit rdoSearchDeviceCode;

		private CheckEdit rdoSearchCameraCode;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel6;

		private CheckEdit m_checkSearchRecordingMode;

		private CheckEdit m_checkSearchFPS;

		private CheckEdit m_checkSearchBPS;

		private CheckEdit m_checkSearchResolution;

		private CheckedListBoxControl clbStyle;

		private Label label4;

		/// <summary>
		/// Bound to OSDFontColorOption. Its Text is also the last part of CurrentFontCaption and
		/// the value saved when the font popup closes.
		/// </summary>
		private ColorEdit ceOSDColor;

		private CheckEdit checkEditLPRServer;

		private CheckEdit checkEditFaceRecognitionServer;

		private PopupContainerControl popupContainerControlMetaRender;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel7;

		private CheckEdit m_chkNonAlarmed;

		private CheckEdit m_chkObjMasking;

		private CheckEdit m_chkObjHeights;

		private CheckEdit m_chkObjArea;

		private CheckEdit m_chkObjSpeed;

		private CheckEdit m_chkObjClassification;

		private CheckEdit m_chkObjZones;

		private CheckEdit m_chkCounters;

		private CheckEdit m_chkUseMetaSet;

		private PopupContainerEdit popupContainerMetaDataRender;

		private CheckEdit m_chkObjColSig;

		private CheckEdit m_chkMultiColors;

		private CheckEdit m_chkUseCameraNameColor;

		private CheckEdit checkEditCameraName;

		private SimpleButton btnCameraOSDColor;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel8;

		private PanelControl panelControl1;

		private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel9;

		/// <summary>
		/// Joins font name, size, style and colour text with commas. For a 9-point Tahoma Bold font
		/// and a colour editor showing White, it yields "Tahoma, 9, Bold, White". It reads
		/// ceOSDColor, so it belongs on the UI thread.
		/// </summary>
		private string CurrentFontCaption
		{
			get { return string.Format("{0}, {1}, {2}, {3}", OSDFont.Name, OSDFont.Size, OSDFont.Style, ceOSDColor.Text); }
		}

		/// <summary>
		/// Only builds the controls. No settings are read until LoadData supplies the manager.
		/// </summary>
		public PageDisplayOption()
		{
			// Must come first, because the popup size read next comes from the layout created
			// here.
			InitializeComponent();

			// Record the OSD popup's designed size now, while it is still intact. The SizeChanged
			// handler uses it to restore the popup whenever its height drops to 0.
			size = new Size(popupContainerControlOSD.Size.Width, popupContainerControlOSD.Size.Height);
		}

		/// <summary>
		/// Runs on a background thread. It builds a 20x16 preview bitmap showing "abc" for every
		/// installed font family, but all of it goes into temporary containers. Nothing here
		/// touches ilbFont, because UI controls may only be changed on the thread that owns them.
		/// </summary>
		private void RunFontImageThread()
		{
			var imageIndex = 0;

			// Declared outside the loop so the finally block can dispose whatever font the try
			// block created in that pass.
			Font font = null;
			// Both containers are built off-screen. The list box serves only to carry name and
			// index pairs to EndSearchFontComplete.
			var imageList = new ImageList();
			var imageListBoxControl = new ImageListBoxControl();
			var imageWidth = 20;
			int imageHeight = 16;
			int frameInset = 1;
			// The frame is inset by 1 pixel on each side. With the numbers here that gives a
			// rectangle at (1,1), 18 wide and 14 high, so the black border stays inside the 20x16
			// bitmap.
			var rect = new Rectangle(frameInset, frameInset, imageWidth - frameInset*2, imageHeight - frameInset*2);
			new List<string>();
			// Enumerates the fonts installed on this machine, so the number of previews varies
			// from one computer to another.
			foreach (var family in FontFamily.Families)
			{
				try
				{
					try
					{
						// Families with no Regular style are skipped, because the preview font
						// below is created with the default Regular style.
						if (!family.IsStyleAvailable(FontStyle.Regular))
						{
							continue;
						}
						// The preview is always drawn at 8 points, whatever OSD size is chosen.
						font = new Font(family.Name, 8f);
						string name = family.Name;
						// The bitmap is kept, not disposed, because imageList holds it for the
						// list box to draw.
						Image image = new Bitmap(imageWidth, imageHeight);
						using (Graphics graphics = Graphics.FromImage(image))
						{
							// The white fill comes first, then the text, then the border, so the
							// frame is painted over anything the glyphs reach at the edge.
							graphics.FillRectangle(Brushes.White, rect);
							graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
							graphics.DrawString("abc", font, Brushes.Black, (float) frameInset, (float) frameInset);
							graphics.DrawRectangle(Pens.Black, rect);
						}
						imageList.Images.Add(image);
						// The image index is taken from imageIndex, which only advances when a family
						// succeeds. So item i always points at image i, even when families are
						// skipped or throw.
						imageListBoxControl.Items.Add(name, imageIndex++);
					}
					catch
					{
					}
				}
				finally
				{
					// The finally block disposes each preview font on every path, including
					// continue and swallowed exceptions. It then resets the reference so a later
					// failure cannot dispose the same font twice.
					if (font != null)
					{
						font.Dispose();
						font = null;
					}
				}
			}
			// Called on the worker thread. EndSearchFontComplete does the marshalling to the UI
			// thread itself.
			EndSearchFontComplete(imageList, imageListBoxControl);
		}

		/// <summary>
		/// Hands the background results to the UI thread. If the page was disposed while fonts were
		/// being enumerated, the results are dropped.
		/// </summary>
		private void EndSearchFontComplete(ImageList fontImageList, ImageListBoxControl ilb)
		{
			MethodInvoker method = null;

			MethodInvoker invokeMethod;

			// Checked before InvokeRequired, because BeginInvoke cannot be used on a control that
			// has already been disposed.
			if (IsDisposed)
			{
				return;
			}
			if (InvokeRequired)
			{
				if (method != null)
				{
					invokeMethod = method;
				}
				else
				{
					// The delegate re-enters this method on the UI thread. There InvokeRequired is
					// false, and the list is filled.
					invokeMethod = delegate
					{
						EndSearchFontComplete(fontImageList, ilb);
					};
					method = invokeMethod;
				}
				// BeginInvoke does not block, so the worker thread can finish while the UI thread
				// fills the list.
				BeginInvoke(invokeMethod);
				return;
			}
			// Assigned before the items are added, because each item refers to an image in this
			// list by its index.
			ilbFont.ImageList = fontImageList;
			for (int i = 0; i < ilb.Items.Count; i++)
			{
				// Items are copied in order, so index i here is the same image index that was
				// assigned on the worker thread.
				ilbFont.Items.Add(ilb.Items[i].Value.ToString(), i);
			}
			// This branch already runs on the UI thread, so HideWaitingForm closes the form
			// directly without marshalling again.
			HideWaitingForm();
		}

		/// <summary>
		/// Call this only after Manager is set. The cancel path of the waiting form calls
		/// UpdateFont, which reads Manager.
		/// </summary>
		private void InitFont()
		{
			// CreateHandle makes sure the page has a window handle before the thread starts.
			// Without it, InvokeRequired and BeginInvoke in EndSearchFontComplete would have no
			// handle to marshal to.
			CreateHandle();
			// The form is created before the worker starts, so the HideWaitingForm reached from
			// EndSearchFontComplete closes this instance and not the field's initial one.
			ShowWaitingForm();
			// IsBackground keeps a slow font enumeration from holding the process open at exit.
			new Thread(RunFontImageThread)
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// May be called from any thread. It re-enters itself on the UI thread through a blocking
		/// Invoke.
		/// </summary>
		private void ShowWaitingForm()
		{
			MethodInvoker method = null;

			WaitingForm.ButtonClickedEventHandler cancelHandler = null;

			if (InvokeRequired)
			{
				if (method == null)
				{
					method = delegate
					{
						ShowWaitingForm();
					};
				}
				Invoke(method);
				return;
			}
			// Any earlier waiting form is closed first, so only one is shown at a time.
			if (waitingForm != null)
			{
				waitingForm.Close();
			}
			// A fresh form is built on every call. Cancel is its only button and also its default
			// result.
			waitingForm = new WaitingForm
			{
				ButtonsType = PageButtonsType.Cancel,
				VisibleButtons = true,
				CaptionText = Resources.PleaseWait,
				DefaultResult = DialogResult.Cancel
			};
			waitingForm.SetTitle(Resources.OSDFontSearch);
			waitingForm.StartPosition = FormStartPosition.CenterParent;
			WaitingForm form = waitingForm;
			if (cancelHandler == null)
			{
				// Cancel only refreshes the font fields from the saved settings. The enumeration
				// thread keeps running, and its results are still added when it ends.
				cancelHandler = delegate
				{
					EndProgress();
				};
			}
			// The handler is attached to the new form only, so a form closed earlier can no longer
			// trigger UpdateFont.
			form.ButtonClicked += cancelHandler;
			this.waitingForm.ShowToCenter(this);
			this.waitingForm.Focus();
		}

		/// <summary>
		/// Safe to call from the worker thread. It marshals to the UI thread the same way
		/// ShowWaitingForm does.
		/// </summary>
		private void HideWaitingForm()
		{
			MethodInvoker method = null;

			if (InvokeRequired)
			{
				if (method == null)
				{
					method = delegate
					{
						HideWaitingForm();
					};
				}
				Invoke(method);
				return;
			}
			if (waitingForm == null)
			{
				return;
			}
			waitingForm.Hide();
			waitingForm.Close();
		}

		/// <summary>
		/// Used only as the waiting form's button handler. It reloads the font editors from the
		/// saved settings.
		/// </summary>
		private void EndProgress()
		{
			UpdateFont();
		}

		/// <summary>
		/// Item positions are fixed: 0 Bold, 1 Italic, 2 Strikeout, 3 Underline. The designer's
		/// clbStyle items and SetFontStyle must keep this same order.
		/// </summary>
		private FontStyle GetFontStyleByValues(CheckedListBoxControl clb)
		{
			// Starts from Regular, which is 0, and ORs in one flag for each checked item. For
			// example, items 0 and 3 checked give Bold|Underline.
			FontStyle fontStyle = FontStyle.Regular;
			if (clb.GetItemChecked(0))
			{
				fontStyle |= FontStyle.Bold;
			}
			if (clb.GetItemChecked(1))
			{
				fontStyle |= FontStyle.Italic;
			}
			if (clb.GetItemChecked(2))
			{
				fontStyle |= FontStyle.Strikeout;
			}
			if (clb.GetItemChecked(3))
			{
				fontStyle |= FontStyle.Underline;
			}
			return fontStyle;
		}

		/// <summary>
		/// Reverse of GetFontStyleByValues. For a Bold|Italic font, ToString gives "Bold, Italic",
		/// so items 0 and 1 end up checked and items 2 and 3 stay clear.
		/// </summary>
		private void SetFontStyle(Font font)
		{
			// A flags FontStyle prints as a comma-separated list, for example "Bold, Underline".
			// Splitting on ',' gives "Bold" and " Underline", and every part after the first
			// carries a leading space.
			string[] styleNames = font.Style.ToString().Split(',');
			// All four boxes are cleared first, so a style that prints as "Regular" leaves every
			// box unchecked.
			clbStyle.SetItemChecked(0, false);
			clbStyle.SetItemChecked(1, false);
			clbStyle.SetItemChecked(2, false);
			clbStyle.SetItemChecked(3, false);
			if (styleNames.Length > 0)
			{
				for (int i = 0; i < styleNames.Length; i++)
				{
					string styleName = styleNames[i];
					if (i > 0)
					{
						// Removes the space that follows each comma, so " Underline" compares
						// equal to "Underline".
						styleName = styleName.Substring(1);
					}
					// Each part is tested against all four names, so any combination of flags is
					// set in one pass over the parts.
					if (styleName == FontStyle.Bold.ToString())
					{
						clbStyle.SetItemChecked(0, true);
					}
					if (styleName == FontStyle.Italic.ToString())
					{
						clbStyle.SetItemChecked(1, true);
					}
					if (styleName == FontStyle.Strikeout.ToString())
					{
						clbStyle.SetItemChecked(2, true);
					}
					if (styleName == FontStyle.Underline.ToString())
					{
						clbStyle.SetItemChecked(3, true);
					}
				}
				return;
			}
			if (font.Style == FontStyle.Bold)
			{
				clbStyle.SetItemChecked(0, true);
			}
			if (font.Style == FontStyle.Italic)
			{
				clbStyle.SetItemChecked(1, true);
			}
			if (font.Style == FontStyle.Strikeout)
			{
				clbStyle.SetItemChecked(2, true);
			}
			if (font.Style == FontStyle.Underline)
			{
				clbStyle.SetItemChecked(3, true);
			}
		}

		/// <summary>
		/// Parses a style string saved with FontStyle.ToString(). For example, "Bold, Italic"
		/// becomes Bold|Italic. Names it does not recognise add nothing and leave Regular.
		/// </summary>
		private FontStyle GetFontStyle(string style)
		{
			FontStyle fontStyle = FontStyle.Regular;
			string[] styleNames = style.Split(',');
			if (styleNames.Length > 0)
			{
				for (int i = 0; i < styleNames.Length; i++)
				{
					string styleName = styleNames[i];
					if (i > 0)
					{
						// Relies on exactly one space after each comma, which is how
						// FontStyle.ToString() writes combined flags.
						styleName = styleName.Substring(1);
					}
					if (styleName == FontStyle.Bold.ToString())
					{
						fontStyle |= FontStyle.Bold;
					}
					if (styleName == FontStyle.Italic.ToString())
					{
						fontStyle |= FontStyle.Italic;
					}
					if (styleName == FontStyle.Strikeout.ToString())
					{
						fontStyle |= FontStyle.Strikeout;
					}
					if (styleName == FontStyle.Underline.ToString())
					{
						fontStyle |= FontStyle.Underline;
					}
				}
			}
			else
			{
				if (style == FontStyle.Bold.ToString())
				{
					fontStyle |= FontStyle.Bold;
				}
				if (style == FontStyle.Italic.ToString())
				{
					fontStyle |= FontStyle.Italic;
				}
				if (style == FontStyle.Strikeout.ToString())
				{
					fontStyle |= FontStyle.Strikeout;
				}
				if (style == FontStyle.Underline.ToString())
				{
					fontStyle |= FontStyle.Underline;
				}
			}
			return fontStyle;
		}

		/// <summary>
		/// Does nothing unless the user-font option is checked. In that case it reloads OSDFont,
		/// the colour and the editor fields from the user settings.
		/// </summary>
		private void UpdateFont()
		{
			// The check box is bound to UserFontOption, so this test follows the setting once the
			// binding has pushed the value.
			if (m_checkUserFont.Checked)
			{
				// A stored size of 0 is raised to 1 before CurrentUserFont is read, so the font is
				// never built with a zero size.
				if (Manager.DataModel.UserSettings.OSDFontSizeOption == 0)
				{
					Manager.DataModel.UserSettings.OSDFontSizeOption = 1;
				}
				try
				{
					OSDFont = Manager.DataModel.UserSettings.CurrentUserFont;
					// An empty colour name falls back to White.
					if (string.IsNullOrEmpty(Manager.DataModel.UserSettings.OSDFontColorOption))
					{
						ceOSDColor.Color = Color.White;
					}
					else
					{
						// Color.FromName expects a colour name. The stored text comes from
						// ceOSDColor.Text when the font popup closes.
						ceOSDColor.Color = Color.FromName(Manager.DataModel.UserSettings.OSDFontColorOption);
					}
				}
				catch (Exception value)
				{
					// A failed read is only logged. The editors below are still filled, from
					// whatever OSDFont held before.
					LogWriter.WriteLogEntry(value);
				}
				ilbFont.SelectedValue = OSDFont.Name;
				// The spin editor works in whole points, so a size such as 9.5 is shown as 9.
				seSize.Value = (int) OSDFont.Size;
				SetFontStyle(OSDFont);
				// Set last so the caption shows the font and colour just loaded.
				popupContainerFont.EditValue = CurrentFontCaption;
			}
		}

		/// <summary>
		/// Fills both start-layout combos from one filtered list. Position n in either combo maps
		/// to viewers[n], which is what the SelectedIndexChanged handlers rely on.
		/// </summary>
		private void LoadCustomViewer()
		{
			// Handlers are detached while items are added and the saved layouts are preselected.
			// Otherwise every SelectedIndex assignment would be written back to Manager and mark
			// the page as changed.
			comboBoxEditViewLayout.SelectedIndexChanged -= comboBoxEditViewLayout_SelectedIndexChanged;
			comboBoxEditViewLayout2.SelectedIndexChanged -= comboBoxEditViewLayout2_SelectedIndexChanged;

			// Both stay null when the saved ID is 0 or less, and then the loop below preselects
			// nothing for that combo.
			ViewLayout viewLayout = null;

			ViewLayout viewLayout2 = null;

			// An ID of 0 or less means no saved layout, so nothing is preselected.
			if (Manager.ClientConfig.StartingViewerID > 0)
			{
				viewLayout = Manager.DataModel.FindEntityByID<ViewLayout>(Manager.ClientConfig.StartingViewerID);
			}
			if (Manager.ClientConfig.StartingSecondLiveViewerID > 0)
			{
				viewLayout2 = Manager.DataModel.FindEntityByID<ViewLayout>(Manager.ClientConfig.StartingSecondLiveViewerID);
			}
			// A new list replaces the old one, and both combos are cleared, so positions in all
			// three start again from 0.
			viewers = new SortedBindingList<ViewLayout>();
			comboBoxEditViewLayout.Properties.Items.Clear();
			comboBoxEditViewLayout2.Properties.Items.Clear();
			// Counts only layouts that pass the filter, which keeps combo positions equal to
			// viewers positions. Example: for layouts A with an empty description, then B and C, B
			// gets 0 and C gets 1.
			int itemIndex = 0;
			foreach (var item in Manager.DataModel.GetEntityList<ViewLayout>())
			{
				// Layouts with an empty Description, and layouts whose services code ID is 2, are
				// left out of both combos and of viewers.
				if (!(item.Description == string.Empty) && (item.ServicesCode == null || item.ServicesCodeID != 2))
				{
					viewers.Add(item);
					comboBoxEditViewLayout.Properties.Items.Add(item.Description);
					comboBoxEditViewLayout2.Properties.Items.Add(item.Description);
					// If the saved layout was filtered out, no item matches its ID, and the loop
					// selects nothing for that combo.
					if (viewLayout != null && viewLayout.ID == item.ID)
					{
						comboBoxEditViewLayout.SelectedIndex = itemIndex;
					}
					if (viewLayout2 != null && viewLayout2.ID == item.ID)
					{
						comboBoxEditViewLayout2.SelectedIndex = itemIndex;
					}
					itemIndex++;
				}
			}
			comboBoxEditViewLayout.SelectedIndexChanged += comboBoxEditViewLayout_SelectedIndexChanged;
			comboBoxEditViewLayout2.SelectedIndexChanged += comboBoxEditViewLayout2_SelectedIndexChanged;
		}

		/// <summary>
		/// Lists a module only if its file exists and the user has the matching permission. The
		/// status module also needs an administrator and a system that is not a package type.
		/// </summary>
		private void LoadSecondViewerModule()
		{
			// Detached so that clearing the list and preselecting the saved module do not
			// overwrite SecondViewerMoudleType or mark the page as changed.
			comboBoxEditSecondMoudle.SelectedIndexChanged -= comboBoxEditSecondMoudle_SelectedIndexChanged;
			comboBoxEditSecondMoudle.Properties.Items.Clear();
			// itemIndex is the index of the last item added. It starts at -1, so the first module that
			// qualifies gets index 0.
			int itemIndex = -1;
			// The order of these checks fixes the combo order: Search, AlarmManager, Maps,
			// PlatesRecoVerification, DVRSearch, VideoServicesStatus. The enum value itself is the
			// item, so its name is the text shown.
			if ((File.Exists(GlobalProperties.SearchMoudlePath)) && Manager.Connect.User.HasSystemPermission(PermissionsEnum.System_Search))
			{
				itemIndex++;
				comboBoxEditSecondMoudle.Properties.Items.Add(ClientModuleType.Search);
				// The saved type is compared with the enum name. The change handler saves the
				// combo's Text, and that text is the enum item's name.
				if (Manager.ClientConfig.SecondViewerMoudleType == ClientModuleType.Search.ToString())
				{
					comboBoxEditSecondMoudle.SelectedIndex = itemIndex;
				}
			}
			if (File.Exists(GlobalProperties.AlarmManagerMoudlePath) && Manager.Connect.User.HasSystemPermission(PermissionsEnum.System_ViewAlarms))
			{
				itemIndex++;
				comboBoxEditSecondMoudle.Properties.Items.Add(ClientModuleType.AlarmManager);
				if (Manager.ClientConfig.SecondViewerMoudleType == ClientModuleType.AlarmManager.ToString())
				{
					comboBoxEditSecondMoudle.SelectedIndex = itemIndex;
				}
			}
			if (File.Exists(GlobalProperties.MapMoudlePath) && Manager.Connect.User.HasSystemPermission(PermissionsEnum.System_ViewMaps))
			{
				itemIndex++;
				comboBoxEditSecondMoudle.Properties.Items.Add(ClientModuleType.Maps);
				if (Manager.ClientConfig.SecondViewerMoudleType == ClientModuleType.Maps.ToString())
				{
					comboBoxEditSecondMoudle.SelectedIndex = itemIndex;
				}
			}
			if (File.Exists(GlobalProperties.RecognitionMoudlePath) && Manager.Connect.User.HasSystemPermission(PermissionsEnum.System_Recognition))
			{
				itemIndex++;
				comboBoxEditSecondMoudle.Properties.Items.Add(ClientModuleType.PlatesRecoVerification);
				if (Manager.ClientConfig.SecondViewerMoudleType == ClientModuleType.PlatesRecoVerification.ToString())
				{
					comboBoxEditSecondMoudle.SelectedIndex = itemIndex;
				}
			}
			// DVRSearch uses the same System_Search permission as Search, but needs its own module
			// file.
			if ((File.Exists(GlobalProperties.DVRSearchMoudlePath)) && Manager.Connect.User.HasSystemPermission(PermissionsEnum.System_Search))
			{
				itemIndex++;
				comboBoxEditSecondMoudle.Properties.Items.Add(ClientModuleType.DVRSearch);
				if (Manager.ClientConfig.SecondViewerMoudleType == ClientModuleType.DVRSearch.ToString())
				{
					comboBoxEditSecondMoudle.SelectedIndex = itemIndex;
				}
			}
			if (File.Exists(GlobalProperties.VesMoudlePath) && Manager.Connect.User.IsAdministrator && !Manager.DataModel.SystemSettings.General_IsPackageType)
			{
				itemIndex++;
				comboBoxEditSecondMoudle.Properties.Items.Add(ClientModuleType.VideoServicesStatus);
				if (Manager.ClientConfig.SecondViewerMoudleType == ClientModuleType.VideoServicesStatus.ToString())
				{
					comboBoxEditSecondMoudle.SelectedIndex = itemIndex;
				}
			}
			comboBoxEditSecondMoudle.SelectedIndexChanged += comboBoxEditSecondMoudle_SelectedIndexChanged;
		}

		/// <summary>
		/// Tells the manager this page has unsaved changes, except while ignoreChangeValue is set
		/// during the reset to defaults.
		/// </summary>
		private void ChangedValue()
		{
			if (ignoreChangeValue)
			{
				return;
			}
			Manager.OnListChanged(this);
		}

		private void ClosePopup()
		{
			if (popupContainerControlSample.OwnerEdit != null)
			{
				popupContainerControlSample.OwnerEdit.ClosePopup();
			}
		}

		/// <summary>
		/// Detaches from the manager's events. Otherwise the manager would keep this page alive and
		/// keep calling into it after disposal.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			// Manager is null when the page is disposed without LoadData having run, so there is
			// nothing to detach.
			if (Manager != null)
			{
				Manager.CancelChangesFinished -= Manager_CancelChangesFinished;
				Manager.SaveChangesFinished -= Manager_SaveChangesFinished;
			}
		}

		/// <summary>
		/// Must run before the page is used. Every handler and refresh method reads Manager.
		/// </summary>
		public void LoadData(OptionManager optionManager)
		{
			// Subscribed here and removed in BeforeDisposeComponents. A second LoadData call adds
			// a second subscription to each event, and the handlers then run twice for each save
			// or cancel.
			Manager = optionManager;
			Manager.CancelChangesFinished += Manager_CancelChangesFinished;
			Manager.SaveChangesFinished += Manager_SaveChangesFinished;

			// Binding the settings object here fills the data-bound check boxes before the enabled
			// states below are read from them.
			bindingSourceUserSetting.DataSource = optionManager.DataModel.UserSettings;
			// These boxes are not bound. Their CheckedChanged handlers are attached in
			// InitializeComponent, so any assignment here that changes a box also runs its
			// handler.
			m_checkGDI.Checked = optionManager.ClientConfig.UseGDIMode;
			m_checkDisplayToolbar.Checked = optionManager.ClientConfig.UseDisplayToolbar;
			m_chkUseCameraNameColor.Checked = optionManager.ClientConfig.UseCameraNameOSDColor;
			checkEditStartingViewer.Checked = optionManager.ClientConfig.StartingViewer;
			checkEditFullScreen.Checked = optionManager.ClientConfig.StartingViewerFullScreen;
			checkEditSecondViewer.Checked = optionManager.ClientConfig.StartingSecondLiveViewer;
			checkEditSecondMoudle.Checked = optionManager.ClientConfig.SecondViewerMoudle;
			// The device-code options are shown only when the connected server supports device
			// codes.
			m_checkDeviceCode.Visible = optionManager.Connect.Capabilty.IsSupportDeviceCode;
			rdoDeviceCode.Visible = optionManager.Connect.Capabilty.IsSupportDeviceCode;
			rdoCameraCode.Visible = optionManager.Connect.Capabilty.IsSupportDeviceCode;
			// Both the meta-data check box and its popup follow HaveVCALicense.
			var useLicensePlateRecognition = optionManager.DataModel.LicenseManager.HaveVCALicense;
			m_chkUseMetaSet.Visible = useLicensePlateRecognition;
			popupContainerMetaDataRender.Visible = useLicensePlateRecognition;

			// These enabled states are set directly here. The CheckedChanged handlers only keep
			// them up to date afterwards.
			popupContainerFont.Enabled = m_checkUserFont.Checked;
			popupContainerOSD.Enabled = m_checkShowOSD.Checked;
			popupContainerSearchOSD.Enabled = m_checkShowSearchOSD.Checked;
			popupContainerControlMetaRender.Enabled = m_chkUseMetaSet.Checked;

			// Without the plate-recognition permission, all three recognition options stay hidden,
			// whatever the system settings say.
			if (optionManager.Connect.User.HasSystemPermission(PermissionsEnum.System_Recognition))
			{
				checkEditUseRecognition.Visible = optionManager.DataModel.SystemSettings.UsePlatesRecognition;
				checkEditUseRecognition.Checked = optionManager.ClientConfig.UseRecognitionInLiveViewer;

				checkEditLPRServer.Visible = optionManager.DataModel.SystemSettings.General_UseRecognitionServer;
				checkEditLPRServer.Checked = optionManager.ClientConfig.UseLPRServerInLiveViewer;

				checkEditFaceRecognitionServer.Visible = optionManager.DataModel.SystemSettings.General_UseRecognitionServer;
				checkEditFaceRecognitionServer.Checked = optionManager.ClientConfig.UseFaceRecognitionServerInLiveViewer;
			}
			else
			{
				checkEditUseRecognition.Visible = false;
				checkEditLPRServer.Visible = false;
				checkEditFaceRecognitionServer.Visible = false;
			}
			
			// The font scan starts here and finishes on its own. The viewer and module lists below
			// are filled while it runs.
			InitFont();
			LoadCustomViewer();
			LoadSecondViewerModule();
			// Attached after loading, so setting up the page does not trigger this handler.
			checkEditCameraName.CheckedChanged += checkEditCameraName_CheckedChanged;
		}

		/// <summary>
		/// Pushes the saved OSD settings to the video manager. When an OSD is switched off,
		/// OSDKind.None is sent rather than skipping the call, so anything shown earlier is
		/// cleared.
		/// </summary>
		public void UpdateOSDOptions()
		{
			Manager.Connect.VideoManager.EnableOSD(-1, (Manager.DataModel.UserSettings.ShowOSDOption));
			// The same stored colour name is passed in all four SetOSDVisible calls, whether that
			// OSD is on or off.
			if (Manager.DataModel.UserSettings.ShowOSDOption)
			{
				Manager.Connect.VideoManager.SetOSDVisible(OSDDisplayKind.Live, Manager.GetLiveOSDKind,
					Color.FromName(Manager.DataModel.UserSettings.OSDFontColorOption));
			}
			else
			{
				var osdKind = OSDKind.None;
				Manager.Connect.VideoManager.SetOSDVisible(OSDDisplayKind.Live, osdKind, Color.FromName(Manager.DataModel.UserSettings.OSDFontColorOption));
			}
			// The search OSD is set separately from the live OSD. EnableOSD is called only once,
			// with the live setting.
			if (Manager.DataModel.UserSettings.ShowSearchOSDOption)
			{
				Manager.Connect.VideoManager.SetOSDVisible(OSDDisplayKind.Search, Manager.GetSearchOSDKind,
					Color.FromName(Manager.DataModel.UserSettings.OSDFontColorOption));
			}
			else
			{
				var osdKind = OSDKind.None;
				Manager.Connect.VideoManager.SetOSDVisible(OSDDisplayKind.Search, osdKind, Color.FromName(Manager.DataModel.UserSettings.OSDFontColorOption));
			}
			// The user font is used only when that option is on. Otherwise the default font is
			// applied, and only when one is set.
			if (Manager.DataModel.UserSettings.UserFontOption)
			{
				// OSDFont is the page's current font. Manager_SaveChangesFinished reloads it from
				// the settings just before this call.
				Manager.Connect.VideoManager.SetOSDFont(-1, OSDFont);
			}
			else if (Manager.DataModel.UserSettings.DefaultFont != null)
			{
				Manager.Connect.VideoManager.SetOSDFont(-1, Manager.DataModel.UserSettings.DefaultFont);
			}
		}

		private void Manager_SaveChangesFinished(object sender, EventArgs e)
		{
			// The font is refreshed from the saved settings before the OSD is updated, so the
			// video manager receives the stored font.
			UpdateFont();
			UpdateOSDOptions();
		}

		/// <summary>
		/// Restores each option to the manager's original value. Handlers are detached around each
		/// assignment so the revert is not written back to Manager and does not mark the page as
		/// changed.
		/// </summary>
		private void Manager_CancelChangesFinished(object sender, EventArgs e)
		{
			m_checkGDI.CheckedChanged -= m_checkGDI_CheckedChanged;
			m_checkGDI.Checked = Manager.OriginalGDIModeOption;
			m_checkGDI.CheckedChanged += m_checkGDI_CheckedChanged;

			m_chkUseCameraNameColor.CheckedChanged -= m_chkUseCameraNameColor_CheckedChanged;
			m_chkUseCameraNameColor.Checked = Manager.OriginaluseCameraNameOSDColor;
			// The colour button is updated by hand here, because the handler that normally does
			// this is detached.
			btnCameraOSDColor.Enabled = m_chkUseCameraNameColor.Checked;
			m_chkUseCameraNameColor.CheckedChanged += m_chkUseCameraNameColor_CheckedChanged;

			m_checkDisplayToolbar.CheckedChanged -= m_checkDisplayToolbar_CheckedChanged;
			m_checkDisplayToolbar.Checked = Manager.OriginalDisplayToolbar;
			m_checkDisplayToolbar.CheckedChanged += m_checkDisplayToolbar_CheckedChanged;
			checkEditStartingViewer.CheckedChanged -= checkEditStartingViewer_CheckedChanged;
			checkEditStartingViewer.Checked = Manager.OriginalStartingViewer;
			checkEditStartingViewer.CheckedChanged += checkEditStartingViewer_CheckedChanged;
			checkEditFullScreen.CheckedChanged -= checkEditFullScreen_CheckedChanged;
			checkEditFullScreen.Checked = Manager.OriginalStartingViewerFullScreen;
			checkEditFullScreen.CheckedChanged += checkEditFullScreen_CheckedChanged;
			checkEditSecondViewer.CheckedChanged -= checkEditSecondViewer_CheckedChanged;
			checkEditSecondViewer.Checked = Manager.OriginalStartingSecondLiveViewer;
			checkEditSecondViewer.CheckedChanged += checkEditSecondViewer_CheckedChanged;
			checkEditSecondMoudle.CheckedChanged -= checkEditSecondMoudle_CheckedChanged;
			checkEditSecondMoudle.Checked = Manager.OriginalSecondViewerMoudle;
			checkEditSecondMoudle.CheckedChanged += checkEditSecondMoudle_CheckedChanged;
			checkEditUseRecognition.CheckedChanged -= checkEditUseRecognition_CheckedChanged;
			checkEditUseRecognition.Checked = Manager.OriginalUseRecognitionInLiveViewer;
			checkEditUseRecognition.CheckedChanged += checkEditUseRecognition_CheckedChanged;
			checkEditLPRServer.CheckedChanged -= checkEditLPRServer_CheckedChanged;
			checkEditLPRServer.Checked = Manager.OriginalUseLPRServerInLiveViewer;
			checkEditLPRServer.CheckedChanged += checkEditLPRServer_CheckedChanged;
			checkEditFaceRecognitionServer.CheckedChanged -= checkEditFaceRecognitionServer_CheckedChanged;
			checkEditFaceRecognitionServer.Checked = Manager.OriginalUseFaceRecognitionServerInLiveViewer;
			checkEditFaceRecognitionServer.CheckedChanged += checkEditFaceRecognitionServer_CheckedChanged;

			// Restored from the user settings, not from an Original value. The handler is detached
			// because it writes straight into those settings.
			checkEditCameraName.CheckedChanged -= checkEditCameraName_CheckedChanged;
			checkEditCameraName.Checked = Manager.DataModel.UserSettings.ShowCameraNameOption;
			checkEditCameraName.CheckedChanged += checkEditCameraName_CheckedChanged;
			// The combos are rebuilt after the check boxes, so their saved layouts and module are
			// reselected from ClientConfig.
			UpdateFont();
			LoadCustomViewer();
			LoadSecondViewerModule();
		}

		/// <summary>
		/// A size of 0 leaves the caption as it was. The handler detaches itself while it builds
		/// the result, so assigning e.Value cannot raise this event again.
		/// </summary>
		private void popupContainerFont_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			if (seSize.Value == 0)
			{
				return;
			}
			popupContainerFont.QueryResultValue -= popupContainerFont_QueryResultValue;
			var fontStyleByValues = GetFontStyleByValues(clbStyle);
			// Convert.ToSingle turns the spin editor's value into the float size the Font
			// constructor takes.
			OSDFont = new Font(ilbFont.SelectedValue.ToString(), Convert.ToSingle(seSize.Value), fontStyleByValues);
			e.Value = CurrentFontCaption;
			// The colour is saved by its displayed text, and UpdateFont reads it back with
			// Color.FromName.
			Manager.DataModel.UserSettings.OSDFontColorOption = ceOSDColor.Text;
			Manager.DataModel.UserSettings.OSDFontNameOption = ilbFont.SelectedValue.ToString();
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even number,
			// so 9.5 is stored as 10. UpdateFont's cast truncates instead.
			Manager.DataModel.UserSettings.OSDFontSizeOption = Convert.ToInt32(seSize.Value);
			Manager.DataModel.UserSettings.OSDFontStyleOption = fontStyleByValues.ToString();
			popupContainerFont.QueryResultValue += popupContainerFont_QueryResultValue;
		}

		private void ilbFont_DoubleClick(object sender, EventArgs e)
		{
			// The font is committed before the popup is closed, so the caption is up to date when
			// the popup disappears.
			SetCurrentFont();
			ClosePopup();
		}

		/// <summary>
		/// Commits the font selection without changing the colour setting, unlike closing the popup
		/// through QueryResultValue.
		/// </summary>
		private void SetCurrentFont()
		{
			var fontStyleByValues = GetFontStyleByValues(clbStyle);
			OSDFont = new Font(ilbFont.SelectedValue.ToString(), Convert.ToSingle(seSize.Value), fontStyleByValues);
			Manager.DataModel.UserSettings.OSDFontNameOption = ilbFont.SelectedValue.ToString();
			Manager.DataModel.UserSettings.OSDFontSizeOption = Convert.ToInt32(seSize.Value);
			Manager.DataModel.UserSettings.OSDFontStyleOption = fontStyleByValues.ToString();
			popupContainerFont.EditValue = CurrentFontCaption;
		}

		private void ilbFont_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Validate commits any pending spin or colour edit before the popup closes and the
				// result is read.
				popupContainerControlSample.FindForm().Validate();
				ClosePopup();
			}
		}

		private void clbStyle_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the style list behaves the same as Enter in the font list.
			ilbFont_KeyDown(sender, e);
		}

		private void radioShowFps_Properties_SelectedIndexChanged(object sender, EventArgs e)
		{
			ChangedValue();
		}

		private void m_checkGDI_CheckedChanged(object sender, EventArgs e)
		{
			Manager.GDIModeOption = m_checkGDI.Checked;
			ChangedValue();
		}

		private void m_checkDisplayToolbar_CheckedChanged(object sender, EventArgs e)
		{
			Manager.DisplayToolbar = m_checkDisplayToolbar.Checked;
			ChangedValue();
		}

		private void m_chkUseCameraNameColor_CheckedChanged(object sender, EventArgs e)
		{
			// The per-camera colour button is usable only while per-camera colours are switched
			// on.
			btnCameraOSDColor.Enabled = m_chkUseCameraNameColor.Checked;
			Manager.UseCameraNameOSDColor = m_chkUseCameraNameColor.Checked;
			ChangedValue();
		}

		private void checkEditStartingViewer_CheckedChanged(object sender, EventArgs e)
		{
			panelStartingViewer.Visible = checkEditStartingViewer.Checked;
			Manager.StartingViewer = checkEditStartingViewer.Checked;
			ChangedValue();
		}

		private void checkEditFullScreen_CheckedChanged(object sender, EventArgs e)
		{
			Manager.StartingViewerFullScreen = checkEditFullScreen.Checked;
			ChangedValue();
		}

		private void checkEditSecondViewer_CheckedChanged(object sender, EventArgs e)
		{
			// This handler enables and disables the second layout combo. No code in this page
			// toggles the first combo's Enabled.
			comboBoxEditViewLayout2.Enabled = checkEditSecondViewer.Checked;
			Manager.StartingSecondLiveViewer = checkEditSecondViewer.Checked;
			ChangedValue();
		}

		private void checkEditSecondMoudle_CheckedChanged(object sender, EventArgs e)
		{
			panelSecondMoudle.Visible = checkEditSecondMoudle.Checked;
			Manager.SecondViewerMoudle = checkEditSecondMoudle.Checked;
			ChangedValue();
		}

		private void checkEditUseRecognition_CheckedChanged(object sender, EventArgs e)
		{
			Manager.UseRecognitionInLiveViewer = checkEditUseRecognition.Checked;
			ChangedValue();
		}

		private void checkEditLPRServer_CheckedChanged(object sender, EventArgs e)
		{
			Manager.UseLPRServerInLiveViewer = checkEditLPRServer.Checked;
			ChangedValue();
		}

		private void checkEditFaceRecognitionServer_CheckedChanged(object sender, EventArgs e)
		{
			Manager.UseFaceRecognitionServerInLiveViewer = checkEditFaceRecognitionServer.Checked;
			ChangedValue();
		}

		/// <summary>
		/// If SelectedIndex is -1 or outside viewers, the indexer throws. The exception is logged
		/// and the manager keeps its previous ID.
		/// </summary>
		private void comboBoxEditViewLayout_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Manager.StartingViewerID = viewers[comboBoxEditViewLayout.SelectedIndex].ViewLayoutID;
				ChangedValue();
			}
			catch (Exception value)
			{
				LogWriter.WriteLogEntry(value, LogType.Error);
			}
		}

		private void comboBoxEditViewLayout2_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Manager.StartingSecondLiveViewerID = viewers[comboBoxEditViewLayout2.SelectedIndex].ViewLayoutID;
				ChangedValue();
			}
			catch (Exception value)
			{
				LogWriter.WriteLogEntry(value, LogType.Error);
			}
		}

		private void comboBoxEditSecondMoudle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo's Text, which is the module enum's name, is what LoadSecondViewerModule
			// compares against when reloading.
			Manager.SecondViewerMoudleType = comboBoxEditSecondMoudle.Text;
			ChangedValue();
		}

		private void m_checkShowOSD_CheckedChanged(object sender, EventArgs e)
		{
			// Only enables the popup. The show-OSD value itself reaches ShowOSDOption through the
			// data binding.
			popupContainerOSD.Enabled = m_checkShowOSD.Checked;
		}

		private void m_checkShowSearchOSD_CheckedChanged(object sender, EventArgs e)
		{
			popupContainerSearchOSD.Enabled = m_checkShowSearchOSD.Checked;
		}

		private void m_checkUserFont_CheckedChanged(object sender, EventArgs e)
		{
			popupContainerFont.Enabled = m_checkUserFont.Checked;
			// Refreshes the font editors when the option is turned on. Turning it off leaves
			// OSDFont as it was.
			UpdateFont();
		}

		/// <summary>
		/// The designer's size is put back whenever the popup's height collapses to 0.
		/// </summary>
		private void popupContainerControlOSD_SizeChanged(object sender, EventArgs e)
		{
			if (popupContainerControlOSD.Size.Height == 0)
			{
				popupContainerControlOSD.Size = size;
			}
		}

		private void m_btnDefault_Click(object sender, EventArgs e)
		{
			// ignoreChangeValue stays set until the end, so the assignments below, including
			// unchecking the camera-colour option, do not notify the manager one by one.
			ignoreChangeValue = true;
			// Runs first, so every value read below is already the default.
			Manager.SetDefaultSetting();
			ceOSDColor.Color = Color.FromName(Manager.DataModel.UserSettings.OSDFontColorOption);
			OSDFont = Manager.DataModel.UserSettings.CurrentUserFont;
			ilbFont.SelectedValue = OSDFont.Name;
			seSize.Value = (int) OSDFont.Size;
			SetFontStyle(OSDFont);
			popupContainerFont.EditValue = CurrentFontCaption;
			// Only the live OSD popup is re-enabled here. The search and meta-data popups keep
			// their current state.
			popupContainerOSD.Enabled = true;
			m_chkUseCameraNameColor.Checked = false;
			ignoreChangeValue = false;
		}

		private void m_checkDeviceCode_CheckedChanged(object sender, EventArgs e)
		{
			// The radio buttons are enabled or disabled here. Whether they are visible at all is
			// decided once in LoadData from the server capability.
			rdoDeviceCode.Enabled = m_checkDeviceCode.Checked;
			rdoCameraCode.Enabled = m_checkDeviceCode.Checked;
		}

		private void m_checkSearchDeviceCode_CheckedChanged(object sender, EventArgs e)
		{
			// Same pattern as the live OSD, but LoadData applies no capability check to these
			// search controls.
			rdoSearchDeviceCode.Enabled = m_checkSearchDeviceCode.Checked;
			rdoSearchCameraCode.Enabled = m_checkSearchDeviceCode.Checked;
		}

		/// <summary>
		/// Both radio buttons in the group raise CheckedChanged. Only the one being checked writes
		/// the setting, so the unchecked one cannot overwrite it.
		/// </summary>
		private void rdoDeviceCode_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoDeviceCode.Checked)
			{
				return;
			}
			// The radio buttons are not data-bound, so this assignment is the only way this page
			// sets DeviceCodeType.
			Manager.DataModel.UserSettings.DeviceCodeType = VisibleDeviceCodeType.DeviceCode;
		}

		private void rdoCameraCode_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoCameraCode.Checked)
			{
				return;
			}
			Manager.DataModel.UserSettings.DeviceCodeType = VisibleDeviceCodeType.CameraCode;
		}

		private void rdoSearchDeviceCode_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoSearchDeviceCode.Checked)
			{
				return;
			}
			Manager.DataModel.UserSettings.SearchDeviceCodeType = VisibleDeviceCodeType.DeviceCode;
		}

		private void rdoSearchCameraCode_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoSearchCameraCode.Checked)
			{
				return;
			}
			Manager.DataModel.UserSettings.SearchDeviceCodeType = VisibleDeviceCodeType.CameraCode;
		}

		private void m_chkUseMetaSet_CheckedChanged(object sender, EventArgs e)
		{
			popupContainerControlMetaRender.Enabled = m_chkUseMetaSet.Checked;
		}

		private void checkEditCameraName_CheckedChanged(object sender, EventArgs e)
		{
			// Writes straight to the user settings. The data binding on the same box also targets
			// ShowCameraNameOption.
			Manager.DataModel.UserSettings.ShowCameraNameOption = checkEditCameraName.Checked;
		}

		private void btnCameraOSDColor_Click(object sender, EventArgs e)
		{
			// A new dialog is created on each click. LoadData gives it the manager's connection
			// before it is shown.
			FormDeviceOSDColor formDeviceOSDColor = new FormDeviceOSDColor();
			formDeviceOSDColor.StartPosition = FormStartPosition.CenterScreen;
			formDeviceOSDColor.LoadData(Manager.Connect);
			// Device colours reach the manager only when the dialog returns OK. The form is closed
			// in every case.
			if (formDeviceOSDColor.ShowDialog() == DialogResult.OK)
			{
				// GetDeviceColors is read here, before CloseForm below closes the dialog.
				Manager.DeviceOSDColorSettingDatas = formDeviceOSDColor.GetDeviceColors;
				ChangedValue();
			}
			formDeviceOSDColor.CloseForm();
		}

		private void popupContainerMetaDataRender_EditValueChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Event handlers are detached from the manager before the components are disposed.
			BeforeDisposeComponents(disposing);
			// components is set at the start of InitializeComponent, which the constructor always
			// calls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, attaches their handlers and binds most OSD check boxes to user
		/// settings properties through bindingSourceUserSetting. Most bindings write back on each
		/// property change. The show-OSD, show-search-OSD, camera-name, meta-data, user-font and
		/// colour bindings use the default update mode instead. The clbStyle items are added in the
		/// order GetFontStyleByValues expects, and seSize is limited to 6 through 50.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (PageDisplayOption));
			splitContainerControl1 = new SplitContainerControl();
			ilbFont = new ImageListBoxControl();
			label2 = new LabelControl();
			clbStyle = new CheckedListBoxControl();
			label4 = new Label();
			ceOSDColor = new ColorEdit();
			bindingSourceUserSetting = new BindingSource(components);
			label3 = new LabelControl();
			seSize = new SpinEdit();
			label1 = new LabelControl();
			teldaliaGroupBoxFont = new GroupControl();
			teldaliaTableLayoutPanel8 = new TeldaliaTableLayoutPanel();
			m_checkShowOSD = new CheckEdit();
			popupContainerOSD = new PopupContainerEdit();
			popupContainerControlOSD = new PopupContainerControl();
			teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
			teldaliaTableLayoutPanel2 = new TeldaliaTableLayoutPanel();
			checkEditCameraName = new CheckEdit();
			m_checkDeviceCode = new CheckEdit();
			m_checkDate = new CheckEdit();
			rdoDeviceCode = new CheckEdit();
			rdoCameraCode = new CheckEdit();
			teldaliaTableLayoutPanel3 = new TeldaliaTableLayoutPanel();
			m_checkRecordingMode = new CheckEdit();
			m_checkFPS = new CheckEdit();
			m_checkBPS = new CheckEdit();
			m_checkResolution = new CheckEdit();
			m_chkUseCameraNameColor = new CheckEdit();
			m_checkShowSearchOSD = new CheckEdit();
			popupContainerMetaDataRender = new PopupContainerEdit();
			popupContainerControlMetaRender = new PopupContainerControl();
			teldaliaTableLayoutPanel7 = new TeldaliaTableLayoutPanel();
			m_chkObjHeights = new CheckEdit();
			m_chkObjSpeed = new CheckEdit();
			m_chkObjArea = new CheckEdit();
			m_chkNonAlarmed = new CheckEdit();
			m_chkObjZones = new CheckEdit();
			m_chkObjMasking = new CheckEdit();
			m_chkCounters = new CheckEdit();
			m_chkObjClassification = new CheckEdit();
			m_chkMultiColors = new CheckEdit();
			m_chkObjColSig = new CheckEdit();
			popupContainerSearchOSD = new PopupContainerEdit();
			popupContainerControlSearchOSD = new PopupContainerControl();
			teldaliaTableLayoutPanel4 = new TeldaliaTableLayoutPanel();
			teldaliaTableLayoutPanel5 = new TeldaliaTableLayoutPanel();
			m_checkSearchDeviceCode = new CheckEdit();
			m_checkSearchCameraName = new CheckEdit();
			m_checkSearchDate = new CheckEdit();
			rdoSearchDeviceCode = new CheckEdit();
			rdoSearchCameraCode = new CheckEdit();
			teldaliaTableLayoutPanel6 = new TeldaliaTableLayoutPanel();
			m_checkSearchRecordingMode = new CheckEdit();
			m_checkSearchFPS = new CheckEdit();
			m_checkSearchBPS = new CheckEdit();
			m_checkSearchResolution = new CheckEdit();
			m_chkUseMetaSet = new CheckEdit();
			m_checkUserFont = new CheckEdit();
			popupContainerFont = new PopupContainerEdit();
			popupContainerControlSample = new PopupContainerControl();
			panelControl1 = new PanelControl();
			btnCameraOSDColor = new SimpleButton();
			btnDefault = new TeldaliaButton();
			teldaliaGroupBox2 = new GroupControl();
			teldaliaTableLayoutPanel9 = new TeldaliaTableLayoutPanel();
			comboBoxEditSecondMoudle = new ComboBoxEdit();
			checkEditLPRServer = new CheckEdit();
			m_checkDisplayToolbar = new CheckEdit();
			checkEditFaceRecognitionServer = new CheckEdit();
			checkEditSecondViewer = new CheckEdit();
			comboBoxEditViewLayout2 = new ComboBoxEdit();
			checkEditUseRecognition = new CheckEdit();
			checkEditStartingViewer = new CheckEdit();
			comboBoxEditViewLayout = new ComboBoxEdit();
			checkEditFullScreen = new CheckEdit();
			checkEditSecondMoudle = new CheckEdit();
			panelSecondMoudle = new XtraUserControl();
			panelStartingViewer = new XtraUserControl();
			teldaliaGroupBox1 = new GroupControl();
			m_checkGDI = new CheckEdit();
			panelGdiMode = new XtraUserControl();
			label6 = new Label();
			label7 = new Label();
			((ISupportInitialize)splitContainerControl1).BeginInit();
			splitContainerControl1.SuspendLayout();
			((ISupportInitialize)ilbFont).BeginInit();
			((ISupportInitialize)clbStyle).BeginInit();
			((ISupportInitialize)ceOSDColor.Properties).BeginInit();
			((ISupportInitialize)bindingSourceUserSetting).BeginInit();
			((ISupportInitialize)seSize.Properties).BeginInit();
			((ISupportInitialize)teldaliaGroupBoxFont).BeginInit();
			teldaliaGroupBoxFont.SuspendLayout();
			teldaliaTableLayoutPanel8.SuspendLayout();
			((ISupportInitialize)m_checkShowOSD.Properties).BeginInit();
			((ISupportInitialize)popupContainerOSD.Properties).BeginInit();
			((ISupportInitialize)popupContainerControlOSD).BeginInit();
			popupContainerControlOSD.SuspendLayout();
			teldaliaTableLayoutPanel1.SuspendLayout();
			teldaliaTableLayoutPanel2.SuspendLayout();
			((ISupportInitialize)checkEditCameraName.Properties).BeginInit();
			((ISupportInitialize)m_checkDeviceCode.Properties).BeginInit();
			((ISupportInitialize)m_checkDate.Properties).BeginInit();
			((ISupportInitialize)rdoDeviceCode.Properties).BeginInit();
			((ISupportInitialize)rdoCameraCode.Properties).BeginInit();
			teldaliaTableLayoutPanel3.SuspendLayout();
			((ISupportInitialize)m_checkRecordingMode.Properties).BeginInit();
			((ISupportInitialize)m_checkFPS.Properties).BeginInit();
			((ISupportInitialize)m_checkBPS.Properties).BeginInit();
			((ISupportInitialize)m_checkResolution.Properties).BeginInit();
			((ISupportInitialize)m_chkUseCameraNameColor.Properties).BeginInit();
			((ISupportInitialize)m_checkShowSearchOSD.Properties).BeginInit();
			((ISupportInitialize)popupContainerMetaDataRender.Properties).BeginInit();
			((ISupportInitialize)popupContainerControlMetaRender).BeginInit();
			popupContainerControlMetaRender.SuspendLayout();
			teldaliaTableLayoutPanel7.SuspendLayout();
			((ISupportInitialize)m_chkObjHeights.Properties).BeginInit();
			((ISupportInitialize)m_chkObjSpeed.Properties).BeginInit();
			((ISupportInitialize)m_chkObjArea.Properties).BeginInit();
			((ISupportInitialize)m_chkNonAlarmed.Properties).BeginInit();
			((ISupportInitialize)m_chkObjZones.Properties).BeginInit();
			((ISupportInitialize)m_chkObjMasking.Properties).BeginInit();
			((ISupportInitialize)m_chkCounters.Properties).BeginInit();
			((ISupportInitialize)m_chkObjClassification.Properties).BeginInit();
			((ISupportInitialize)m_chkMultiColors.Properties).BeginInit();
			((ISupportInitialize)m_chkObjColSig.Properties).BeginInit();
			((ISupportInitialize)popupContainerSearchOSD.Properties).BeginInit();
			((ISupportInitialize)popupContainerControlSearchOSD).BeginInit();
			popupContainerControlSearchOSD.SuspendLayout();
			teldaliaTableLayoutPanel4.SuspendLayout();
			teldaliaTableLayoutPanel5.SuspendLayout();
			((ISupportInitialize)m_checkSearchDeviceCode.Properties).BeginInit();
			((ISupportInitialize)m_checkSearchCameraName.Properties).BeginInit();
			((ISupportInitialize)m_checkSearchDate.Properties).BeginInit();
			((ISupportInitialize)rdoSearchDeviceCode.Properties).BeginInit();
			((ISupportInitialize)rdoSearchCameraCode.Properties).BeginInit();
			teldaliaTableLayoutPanel6.SuspendLayout();
			((ISupportInitialize)m_checkSearchRecordingMode.Properties).BeginInit();
			((ISupportInitialize)m_checkSearchFPS.Properties).BeginInit();
			((ISupportInitialize)m_checkSearchBPS.Properties).BeginInit();
			((ISupportInitialize)m_checkSearchResolution.Properties).BeginInit();
			((ISupportInitialize)m_chkUseMetaSet.Properties).BeginInit();
			((ISupportInitialize)m_checkUserFont.Properties).BeginInit();
			((ISupportInitialize)popupContainerFont.Properties).BeginInit();
			((ISupportInitialize)popupContainerControlSample).BeginInit();
			popupContainerControlSample.SuspendLayout();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((ISupportInitialize)teldaliaGroupBox2).BeginInit();
			teldaliaGroupBox2.SuspendLayout();
			teldaliaTableLayoutPanel9.SuspendLayout();
			((ISupportInitialize)comboBoxEditSecondMoudle.Properties).BeginInit();
			((ISupportInitialize)checkEditLPRServer.Properties).BeginInit();
			((ISupportInitialize)m_checkDisplayToolbar.Properties).BeginInit();
			((ISupportInitialize)checkEditFaceRecognitionServer.Properties).BeginInit();
			((ISupportInitialize)checkEditSecondViewer.Properties).BeginInit();
			((ISupportInitialize)comboBoxEditViewLayout2.Properties).BeginInit();
			((ISupportInitialize)checkEditUseRecognition.Properties).BeginInit();
			((ISupportInitialize)checkEditStartingViewer.Properties).BeginInit();
			((ISupportInitialize)comboBoxEditViewLayout.Properties).BeginInit();
			((ISupportInitialize)checkEditFullScreen.Properties).BeginInit();
			((ISupportInitialize)checkEditSecondMoudle.Properties).BeginInit();
			((ISupportInitialize)teldaliaGroupBox1).BeginInit();
			teldaliaGroupBox1.SuspendLayout();
			((ISupportInitialize)m_checkGDI.Properties).BeginInit();
			panelGdiMode.SuspendLayout();
			SuspendLayout();
			splitContainerControl1.Appearance.BackColor = (Color) componentResourceManager.GetObject("splitContainerControl1.Appearance.BackColor");
			splitContainerControl1.Appearance.Options.UseBackColor = true;
			componentResourceManager.ApplyResources(splitContainerControl1, "splitContainerControl1");
			splitContainerControl1.FixedPanel = SplitFixedPanel.Panel2;
			splitContainerControl1.Name = "splitContainerControl1";
			splitContainerControl1.Panel1.Controls.Add(ilbFont);
			splitContainerControl1.Panel1.Controls.Add(label2);
			componentResourceManager.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			splitContainerControl1.Panel2.Controls.Add(clbStyle);
			splitContainerControl1.Panel2.Controls.Add(label4);
			splitContainerControl1.Panel2.Controls.Add(ceOSDColor);
			splitContainerControl1.Panel2.Controls.Add(label3);
			splitContainerControl1.Panel2.Controls.Add(seSize);
			splitContainerControl1.Panel2.Controls.Add(label1);
			componentResourceManager.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			splitContainerControl1.SplitterPosition = 107;
			componentResourceManager.ApplyResources(ilbFont, "ilbFont");
			ilbFont.ItemHeight = 16;
			ilbFont.Name = "ilbFont";
			ilbFont.DoubleClick += ilbFont_DoubleClick;
			ilbFont.KeyDown += ilbFont_KeyDown;
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			clbStyle.CheckOnClick = true;
			componentResourceManager.ApplyResources(clbStyle, "clbStyle");
			clbStyle.ItemHeight = 16;
			clbStyle.Items.AddRange(new CheckedListBoxItem[]
			{
				new CheckedListBoxItem(componentResourceManager.GetString("clbStyle.Items")),
				new CheckedListBoxItem(componentResourceManager.GetString("clbStyle.Items1")),
				new CheckedListBoxItem(componentResourceManager.GetString("clbStyle.Items2")),
				new CheckedListBoxItem(componentResourceManager.GetString("clbStyle.Items3"))
			});
			clbStyle.Name = "clbStyle";
			componentResourceManager.ApplyResources(label4, "label4");
			label4.Name = "label4";
			ceOSDColor.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "OSDFontColorOption", true));
			componentResourceManager.ApplyResources(ceOSDColor, "ceOSDColor");
			ceOSDColor.Name = "ceOSDColor";
			ceOSDColor.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("ceOSDColor.Properties.Buttons"))
			});
			ceOSDColor.Properties.ShowColorDialog = false;
			ceOSDColor.Properties.ShowCustomColors = false;
			ceOSDColor.Properties.ShowSystemColors = false;
			bindingSourceUserSetting.AllowNew = false;
			bindingSourceUserSetting.DataSource = typeof (UserSettingsManager);
			componentResourceManager.ApplyResources(label3, "label3");
			label3.Name = "label3";
			componentResourceManager.ApplyResources(seSize, "seSize");
			seSize.Name = "seSize";
			seSize.Properties.Buttons.AddRange(new[]
			{
				new EditorButton()
			});
			seSize.Properties.MaxValue = 50;
			seSize.Properties.MinValue = 6;
			seSize.Properties.ValidateOnEnterKey = true;
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager.ApplyResources(teldaliaGroupBoxFont, "teldaliaGroupBoxFont");
			teldaliaGroupBoxFont.AppearanceCaption.Font = (Font) componentResourceManager.GetObject("teldaliaGroupBoxFont.AppearanceCaption.Font");
			teldaliaGroupBoxFont.AppearanceCaption.Options.UseFont = true;
			teldaliaGroupBoxFont.Controls.Add(teldaliaTableLayoutPanel8);
			teldaliaGroupBoxFont.Name = "teldaliaGroupBoxFont";
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel8, "teldaliaTableLayoutPanel8");
			teldaliaTableLayoutPanel8.Controls.Add(m_checkShowOSD, 0, 0);
			teldaliaTableLayoutPanel8.Controls.Add(popupContainerOSD, 1, 0);
			teldaliaTableLayoutPanel8.Controls.Add(m_chkUseCameraNameColor, 0, 4);
			teldaliaTableLayoutPanel8.Controls.Add(m_checkShowSearchOSD, 0, 1);
			teldaliaTableLayoutPanel8.Controls.Add(popupContainerMetaDataRender, 1, 3);
			teldaliaTableLayoutPanel8.Controls.Add(popupContainerSearchOSD, 1, 1);
			teldaliaTableLayoutPanel8.Controls.Add(m_chkUseMetaSet, 0, 3);
			teldaliaTableLayoutPanel8.Controls.Add(m_checkUserFont, 0, 2);
			teldaliaTableLayoutPanel8.Controls.Add(popupContainerFont, 1, 2);
			teldaliaTableLayoutPanel8.Controls.Add(panelControl1, 1, 4);
			teldaliaTableLayoutPanel8.Name = "teldaliaTableLayoutPanel8";
			componentResourceManager.ApplyResources(m_checkShowOSD, "m_checkShowOSD");
			m_checkShowOSD.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowOSDOption", true));
			m_checkShowOSD.Name = "m_checkShowOSD";
			m_checkShowOSD.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkShowOSD.Properties.Appearance.Font");
			m_checkShowOSD.Properties.Appearance.Options.UseFont = true;
			m_checkShowOSD.Properties.Caption = componentResourceManager.GetString("m_checkShowOSD.Properties.Caption");
			m_checkShowOSD.CheckedChanged += m_checkShowOSD_CheckedChanged;
			componentResourceManager.ApplyResources(popupContainerOSD, "popupContainerOSD");
			popupContainerOSD.Name = "popupContainerOSD";
			popupContainerOSD.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("popupContainerOSD.Properties.Appearance.Font");
			popupContainerOSD.Properties.Appearance.Options.UseFont = true;
			popupContainerOSD.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("popupContainerOSD.Properties.Buttons"))
			});
			popupContainerOSD.Properties.PopupControl = popupContainerControlOSD;
			popupContainerOSD.Properties.ValidateOnEnterKey = true;
			popupContainerControlOSD.BorderStyle = BorderStyles.Flat;
			popupContainerControlOSD.Controls.Add(teldaliaTableLayoutPanel1);
			componentResourceManager.ApplyResources(popupContainerControlOSD, "popupContainerControlOSD");
			popupContainerControlOSD.Name = "popupContainerControlOSD";
			popupContainerControlOSD.SizeChanged += popupContainerControlOSD_SizeChanged;
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
			teldaliaTableLayoutPanel1.Controls.Add(teldaliaTableLayoutPanel2, 0, 0);
			teldaliaTableLayoutPanel1.Controls.Add(teldaliaTableLayoutPanel3, 1, 0);
			teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
			teldaliaTableLayoutPanel2.Controls.Add(checkEditCameraName, 0, 0);
			teldaliaTableLayoutPanel2.Controls.Add(m_checkDeviceCode, 0, 1);
			teldaliaTableLayoutPanel2.Controls.Add(m_checkDate, 0, 4);
			teldaliaTableLayoutPanel2.Controls.Add(rdoDeviceCode, 0, 2);
			teldaliaTableLayoutPanel2.Controls.Add(rdoCameraCode, 0, 3);
			teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
			checkEditCameraName.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowCameraNameOption", true));
			componentResourceManager.ApplyResources(checkEditCameraName, "checkEditCameraName");
			checkEditCameraName.Name = "checkEditCameraName";
			checkEditCameraName.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("checkEditCameraName.Properties.Appearance.Font");
			checkEditCameraName.Properties.Appearance.Options.UseFont = true;
			checkEditCameraName.Properties.Caption = componentResourceManager.GetString("checkEditCameraName.Properties.Caption");
			m_checkDeviceCode.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowDeviceCodeOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkDeviceCode, "m_checkDeviceCode");
			m_checkDeviceCode.Name = "m_checkDeviceCode";
			m_checkDeviceCode.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkDeviceCode.Properties.Appearance.Font");
			m_checkDeviceCode.Properties.Appearance.Options.UseFont = true;
			m_checkDeviceCode.Properties.Caption = componentResourceManager.GetString("m_checkDeviceCode.Properties.Caption");
			m_checkDeviceCode.CheckedChanged += m_checkDeviceCode_CheckedChanged;
			m_checkDate.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowDateTimeOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkDate, "m_checkDate");
			m_checkDate.Name = "m_checkDate";
			m_checkDate.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkDate.Properties.Appearance.Font");
			m_checkDate.Properties.Appearance.Options.UseFont = true;
			m_checkDate.Properties.Caption = componentResourceManager.GetString("m_checkDate.Properties.Caption");
			componentResourceManager.ApplyResources(rdoDeviceCode, "rdoDeviceCode");
			rdoDeviceCode.Name = "rdoDeviceCode";
			rdoDeviceCode.Properties.Caption = componentResourceManager.GetString("rdoDeviceCode.Properties.Caption");
			rdoDeviceCode.Properties.CheckStyle = CheckStyles.Radio;
			rdoDeviceCode.Properties.RadioGroupIndex = 0;
			rdoDeviceCode.CheckedChanged += rdoDeviceCode_CheckedChanged;
			componentResourceManager.ApplyResources(rdoCameraCode, "rdoCameraCode");
			rdoCameraCode.Name = "rdoCameraCode";
			rdoCameraCode.Properties.Caption = componentResourceManager.GetString("rdoCameraCode.Properties.Caption");
			rdoCameraCode.Properties.CheckStyle = CheckStyles.Radio;
			rdoCameraCode.Properties.RadioGroupIndex = 0;
			rdoCameraCode.TabStop = false;
			rdoCameraCode.CheckedChanged += rdoCameraCode_CheckedChanged;
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
			teldaliaTableLayoutPanel3.Controls.Add(m_checkRecordingMode, 0, 0);
			teldaliaTableLayoutPanel3.Controls.Add(m_checkFPS, 0, 3);
			teldaliaTableLayoutPanel3.Controls.Add(m_checkBPS, 0, 2);
			teldaliaTableLayoutPanel3.Controls.Add(m_checkResolution, 0, 1);
			teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
			m_checkRecordingMode.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowRecordingModeOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkRecordingMode, "m_checkRecordingMode");
			m_checkRecordingMode.Name = "m_checkRecordingMode";
			m_checkRecordingMode.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkRecordingMode.Properties.Appearance.Font");
			m_checkRecordingMode.Properties.Appearance.Options.UseFont = true;
			m_checkRecordingMode.Properties.Caption = componentResourceManager.GetString("m_checkRecordingMode.Properties.Caption");
			m_checkFPS.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowFPSOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkFPS, "m_checkFPS");
			m_checkFPS.Name = "m_checkFPS";
			m_checkFPS.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkFPS.Properties.Appearance.Font");
			m_checkFPS.Properties.Appearance.Options.UseFont = true;
			m_checkFPS.Properties.Caption = componentResourceManager.GetString("m_checkFPS.Properties.Caption");
			m_checkBPS.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowBPSOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkBPS, "m_checkBPS");
			m_checkBPS.Name = "m_checkBPS";
			m_checkBPS.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkBPS.Properties.Appearance.Font");
			m_checkBPS.Properties.Appearance.Options.UseFont = true;
			m_checkBPS.Properties.Caption = componentResourceManager.GetString("m_checkBPS.Properties.Caption");
			m_checkResolution.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowResolutionOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkResolution, "m_checkResolution");
			m_checkResolution.Name = "m_checkResolution";
			m_checkResolution.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkResolution.Properties.Appearance.Font");
			m_checkResolution.Properties.Appearance.Options.UseFont = true;
			m_checkResolution.Properties.Caption = componentResourceManager.GetString("m_checkResolution.Properties.Caption");
			componentResourceManager.ApplyResources(m_chkUseCameraNameColor, "m_chkUseCameraNameColor");
			m_chkUseCameraNameColor.Name = "m_chkUseCameraNameColor";
			m_chkUseCameraNameColor.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkUseCameraNameColor.Properties.Appearance.Font");
			m_chkUseCameraNameColor.Properties.Appearance.Options.UseFont = true;
			m_chkUseCameraNameColor.Properties.Caption = componentResourceManager.GetString("m_chkUseCameraNameColor.Properties.Caption");
			m_chkUseCameraNameColor.CheckedChanged += m_chkUseCameraNameColor_CheckedChanged;
			componentResourceManager.ApplyResources(m_checkShowSearchOSD, "m_checkShowSearchOSD");
			m_checkShowSearchOSD.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchOSDOption", true));
			m_checkShowSearchOSD.Name = "m_checkShowSearchOSD";
			m_checkShowSearchOSD.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkShowSearchOSD.Properties.Appearance.Font");
			m_checkShowSearchOSD.Properties.Appearance.Options.UseFont = true;
			m_checkShowSearchOSD.Properties.Caption = componentResourceManager.GetString("m_checkShowSearchOSD.Properties.Caption");
			m_checkShowSearchOSD.CheckedChanged += m_checkShowSearchOSD_CheckedChanged;
			componentResourceManager.ApplyResources(popupContainerMetaDataRender, "popupContainerMetaDataRender");
			popupContainerMetaDataRender.Name = "popupContainerMetaDataRender";
			popupContainerMetaDataRender.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("popupContainerMetaDataRender.Properties.Appearance.Font");
			popupContainerMetaDataRender.Properties.Appearance.Options.UseFont = true;
			popupContainerMetaDataRender.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("popupContainerMetaDataRender.Properties.Buttons"))
			});
			popupContainerMetaDataRender.Properties.CloseOnLostFocus = false;
			popupContainerMetaDataRender.Properties.CloseOnOuterMouseClick = false;
			popupContainerMetaDataRender.Properties.PopupControl = popupContainerControlMetaRender;
			popupContainerMetaDataRender.EditValueChanged += popupContainerMetaDataRender_EditValueChanged;
			popupContainerControlMetaRender.Controls.Add(teldaliaTableLayoutPanel7);
			componentResourceManager.ApplyResources(popupContainerControlMetaRender, "popupContainerControlMetaRender");
			popupContainerControlMetaRender.Name = "popupContainerControlMetaRender";
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel7, "teldaliaTableLayoutPanel7");
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjHeights, 0, 1);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjSpeed, 0, 2);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjArea, 0, 0);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkNonAlarmed, 1, 3);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjZones, 1, 2);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjMasking, 0, 3);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkCounters, 1, 1);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjClassification, 1, 0);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkMultiColors, 1, 4);
			teldaliaTableLayoutPanel7.Controls.Add(m_chkObjColSig, 0, 4);
			teldaliaTableLayoutPanel7.Name = "teldaliaTableLayoutPanel7";
			m_chkObjHeights.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaHeights", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjHeights, "m_chkObjHeights");
			m_chkObjHeights.Name = "m_chkObjHeights";
			m_chkObjHeights.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjHeights.Properties.Appearance.Font");
			m_chkObjHeights.Properties.Appearance.Options.UseFont = true;
			m_chkObjHeights.Properties.Caption = componentResourceManager.GetString("m_chkObjHeights.Properties.Caption");
			m_chkObjSpeed.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaSpeed", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjSpeed, "m_chkObjSpeed");
			m_chkObjSpeed.Name = "m_chkObjSpeed";
			m_chkObjSpeed.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjSpeed.Properties.Appearance.Font");
			m_chkObjSpeed.Properties.Appearance.Options.UseFont = true;
			m_chkObjSpeed.Properties.Caption = componentResourceManager.GetString("m_chkObjSpeed.Properties.Caption");
			m_chkObjArea.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaArea", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjArea, "m_chkObjArea");
			m_chkObjArea.Name = "m_chkObjArea";
			m_chkObjArea.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjArea.Properties.Appearance.Font");
			m_chkObjArea.Properties.Appearance.Options.UseFont = true;
			m_chkObjArea.Properties.Caption = componentResourceManager.GetString("m_chkObjArea.Properties.Caption");
			m_chkNonAlarmed.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaNonAlarmed", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkNonAlarmed, "m_chkNonAlarmed");
			m_chkNonAlarmed.Name = "m_chkNonAlarmed";
			m_chkNonAlarmed.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkNonAlarmed.Properties.Appearance.Font");
			m_chkNonAlarmed.Properties.Appearance.Options.UseFont = true;
			m_chkNonAlarmed.Properties.Caption = componentResourceManager.GetString("m_chkNonAlarmed.Properties.Caption");
			m_chkObjZones.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaZones", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjZones, "m_chkObjZones");
			m_chkObjZones.Name = "m_chkObjZones";
			m_chkObjZones.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjZones.Properties.Appearance.Font");
			m_chkObjZones.Properties.Appearance.Options.UseFont = true;
			m_chkObjZones.Properties.Caption = componentResourceManager.GetString("m_chkObjZones.Properties.Caption");
			m_chkObjMasking.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaMasking", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjMasking, "m_chkObjMasking");
			m_chkObjMasking.Name = "m_chkObjMasking";
			m_chkObjMasking.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjMasking.Properties.Appearance.Font");
			m_chkObjMasking.Properties.Appearance.Options.UseFont = true;
			m_chkObjMasking.Properties.Caption = componentResourceManager.GetString("m_chkObjMasking.Properties.Caption");
			m_chkCounters.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaCounters", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkCounters, "m_chkCounters");
			m_chkCounters.Name = "m_chkCounters";
			m_chkCounters.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkCounters.Properties.Appearance.Font");
			m_chkCounters.Properties.Appearance.Options.UseFont = true;
			m_chkCounters.Properties.Caption = componentResourceManager.GetString("m_chkCounters.Properties.Caption");
			m_chkObjClassification.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaClassification", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjClassification, "m_chkObjClassification");
			m_chkObjClassification.Name = "m_chkObjClassification";
			m_chkObjClassification.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjClassification.Properties.Appearance.Font");
			m_chkObjClassification.Properties.Appearance.Options.UseFont = true;
			m_chkObjClassification.Properties.Caption = componentResourceManager.GetString("m_chkObjClassification.Properties.Caption");
			m_chkMultiColors.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaMultipleColors", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkMultiColors, "m_chkMultiColors");
			m_chkMultiColors.Name = "m_chkMultiColors";
			m_chkMultiColors.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkMultiColors.Properties.Appearance.Font");
			m_chkMultiColors.Properties.Appearance.Options.UseFont = true;
			m_chkMultiColors.Properties.Caption = componentResourceManager.GetString("m_chkMultiColors.Properties.Caption");
			m_chkObjColSig.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaColSig", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_chkObjColSig, "m_chkObjColSig");
			m_chkObjColSig.Name = "m_chkObjColSig";
			m_chkObjColSig.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkObjColSig.Properties.Appearance.Font");
			m_chkObjColSig.Properties.Appearance.Options.UseFont = true;
			m_chkObjColSig.Properties.Caption = componentResourceManager.GetString("m_chkObjColSig.Properties.Caption");
			componentResourceManager.ApplyResources(popupContainerSearchOSD, "popupContainerSearchOSD");
			popupContainerSearchOSD.Name = "popupContainerSearchOSD";
			popupContainerSearchOSD.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("popupContainerSearchOSD.Properties.Appearance.Font");
			popupContainerSearchOSD.Properties.Appearance.Options.UseFont = true;
			popupContainerSearchOSD.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("popupContainerSearchOSD.Properties.Buttons"))
			});
			popupContainerSearchOSD.Properties.PopupControl = popupContainerControlSearchOSD;
			popupContainerSearchOSD.Properties.ValidateOnEnterKey = true;
			popupContainerControlSearchOSD.BorderStyle = BorderStyles.Flat;
			popupContainerControlSearchOSD.Controls.Add(teldaliaTableLayoutPanel4);
			componentResourceManager.ApplyResources(popupContainerControlSearchOSD, "popupContainerControlSearchOSD");
			popupContainerControlSearchOSD.Name = "popupContainerControlSearchOSD";
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel4, "teldaliaTableLayoutPanel4");
			teldaliaTableLayoutPanel4.Controls.Add(teldaliaTableLayoutPanel5, 0, 0);
			teldaliaTableLayoutPanel4.Controls.Add(teldaliaTableLayoutPanel6, 1, 0);
			teldaliaTableLayoutPanel4.Name = "teldaliaTableLayoutPanel4";
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel5, "teldaliaTableLayoutPanel5");
			teldaliaTableLayoutPanel5.Controls.Add(m_checkSearchDeviceCode, 0, 1);
			teldaliaTableLayoutPanel5.Controls.Add(m_checkSearchCameraName, 0, 0);
			teldaliaTableLayoutPanel5.Controls.Add(m_checkSearchDate, 0, 4);
			teldaliaTableLayoutPanel5.Controls.Add(rdoSearchDeviceCode, 0, 2);
			teldaliaTableLayoutPanel5.Controls.Add(rdoSearchCameraCode, 0, 3);
			teldaliaTableLayoutPanel5.Name = "teldaliaTableLayoutPanel5";
			m_checkSearchDeviceCode.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchDeviceCodeOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchDeviceCode, "m_checkSearchDeviceCode");
			m_checkSearchDeviceCode.Name = "m_checkSearchDeviceCode";
			m_checkSearchDeviceCode.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchDeviceCode.Properties.Appearance.Font");
			m_checkSearchDeviceCode.Properties.Appearance.Options.UseFont = true;
			m_checkSearchDeviceCode.Properties.Caption = componentResourceManager.GetString("m_checkSearchDeviceCode.Properties.Caption");
			m_checkSearchDeviceCode.CheckedChanged += m_checkSearchDeviceCode_CheckedChanged;
			m_checkSearchCameraName.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchCameraNameOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchCameraName, "m_checkSearchCameraName");
			m_checkSearchCameraName.Name = "m_checkSearchCameraName";
			m_checkSearchCameraName.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchCameraName.Properties.Appearance.Font");
			m_checkSearchCameraName.Properties.Appearance.Options.UseFont = true;
			m_checkSearchCameraName.Properties.Caption = componentResourceManager.GetString("m_checkSearchCameraName.Properties.Caption");
			m_checkSearchDate.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchDateTimeOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchDate, "m_checkSearchDate");
			m_checkSearchDate.Name = "m_checkSearchDate";
			m_checkSearchDate.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchDate.Properties.Appearance.Font");
			m_checkSearchDate.Properties.Appearance.Options.UseFont = true;
			m_checkSearchDate.Properties.Caption = componentResourceManager.GetString("m_checkSearchDate.Properties.Caption");
			componentResourceManager.ApplyResources(rdoSearchDeviceCode, "rdoSearchDeviceCode");
			rdoSearchDeviceCode.Name = "rdoSearchDeviceCode";
			rdoSearchDeviceCode.Properties.Caption = componentResourceManager.GetString("rdoSearchDeviceCode.Properties.Caption");
			rdoSearchDeviceCode.Properties.CheckStyle = CheckStyles.Radio;
			rdoSearchDeviceCode.Properties.RadioGroupIndex = 0;
			rdoSearchDeviceCode.CheckedChanged += rdoSearchDeviceCode_CheckedChanged;
			componentResourceManager.ApplyResources(rdoSearchCameraCode, "rdoSearchCameraCode");
			rdoSearchCameraCode.Name = "rdoSearchCameraCode";
			rdoSearchCameraCode.Properties.Caption = componentResourceManager.GetString("rdoSearchCameraCode.Properties.Caption");
			rdoSearchCameraCode.Properties.CheckStyle = CheckStyles.Radio;
			rdoSearchCameraCode.Properties.RadioGroupIndex = 0;
			rdoSearchCameraCode.TabStop = false;
			rdoSearchCameraCode.CheckedChanged += rdoSearchCameraCode_CheckedChanged;
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel6, "teldaliaTableLayoutPanel6");
			teldaliaTableLayoutPanel6.Controls.Add(m_checkSearchRecordingMode, 0, 0);
			teldaliaTableLayoutPanel6.Controls.Add(m_checkSearchFPS, 0, 3);
			teldaliaTableLayoutPanel6.Controls.Add(m_checkSearchBPS, 0, 2);
			teldaliaTableLayoutPanel6.Controls.Add(m_checkSearchResolution, 0, 1);
			teldaliaTableLayoutPanel6.Name = "teldaliaTableLayoutPanel6";
			m_checkSearchRecordingMode.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchRecordingModeOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchRecordingMode, "m_checkSearchRecordingMode");
			m_checkSearchRecordingMode.Name = "m_checkSearchRecordingMode";
			m_checkSearchRecordingMode.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchRecordingMode.Properties.Appearance.Font");
			m_checkSearchRecordingMode.Properties.Appearance.Options.UseFont = true;
			m_checkSearchRecordingMode.Properties.Caption = componentResourceManager.GetString("m_checkSearchRecordingMode.Properties.Caption");
			m_checkSearchFPS.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchFPSOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchFPS, "m_checkSearchFPS");
			m_checkSearchFPS.Name = "m_checkSearchFPS";
			m_checkSearchFPS.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchFPS.Properties.Appearance.Font");
			m_checkSearchFPS.Properties.Appearance.Options.UseFont = true;
			m_checkSearchFPS.Properties.Caption = componentResourceManager.GetString("m_checkSearchFPS.Properties.Caption");
			m_checkSearchBPS.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchBPSOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchBPS, "m_checkSearchBPS");
			m_checkSearchBPS.Name = "m_checkSearchBPS";
			m_checkSearchBPS.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchBPS.Properties.Appearance.Font");
			m_checkSearchBPS.Properties.Appearance.Options.UseFont = true;
			m_checkSearchBPS.Properties.Caption = componentResourceManager.GetString("m_checkSearchBPS.Properties.Caption");
			m_checkSearchResolution.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowSearchResolutionOption", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(m_checkSearchResolution, "m_checkSearchResolution");
			m_checkSearchResolution.Name = "m_checkSearchResolution";
			m_checkSearchResolution.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkSearchResolution.Properties.Appearance.Font");
			m_checkSearchResolution.Properties.Appearance.Options.UseFont = true;
			m_checkSearchResolution.Properties.Caption = componentResourceManager.GetString("m_checkSearchResolution.Properties.Caption");
			componentResourceManager.ApplyResources(m_chkUseMetaSet, "m_chkUseMetaSet");
			m_chkUseMetaSet.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "ShowMetaUse", true));
			m_chkUseMetaSet.Name = "m_chkUseMetaSet";
			m_chkUseMetaSet.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_chkUseMetaSet.Properties.Appearance.Font");
			m_chkUseMetaSet.Properties.Appearance.Options.UseFont = true;
			m_chkUseMetaSet.Properties.Caption = componentResourceManager.GetString("m_chkUseMetaSet.Properties.Caption");
			m_chkUseMetaSet.CheckedChanged += m_chkUseMetaSet_CheckedChanged;
			componentResourceManager.ApplyResources(m_checkUserFont, "m_checkUserFont");
			m_checkUserFont.DataBindings.Add(new Binding("EditValue", bindingSourceUserSetting, "UserFontOption", true));
			m_checkUserFont.Name = "m_checkUserFont";
			m_checkUserFont.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("m_checkUserFont.Properties.Appearance.Font");
			m_checkUserFont.Properties.Appearance.Options.UseFont = true;
			m_checkUserFont.Properties.Caption = componentResourceManager.GetString("m_checkUserFont.Properties.Caption");
			m_checkUserFont.CheckedChanged += m_checkUserFont_CheckedChanged;
			componentResourceManager.ApplyResources(popupContainerFont, "popupContainerFont");
			popupContainerFont.Name = "popupContainerFont";
			popupContainerFont.Properties.Appearance.Font = (Font) componentResourceManager.GetObject("popupContainerFont.Properties.Appearance.Font");
			popupContainerFont.Properties.Appearance.Options.UseFont = true;
			popupContainerFont.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("popupContainerFont.Properties.Buttons"))
			});
			popupContainerFont.Properties.CloseOnLostFocus = false;
			popupContainerFont.Properties.CloseOnOuterMouseClick = false;
			popupContainerFont.Properties.PopupControl = popupContainerControlSample;
			popupContainerFont.QueryResultValue += popupContainerFont_QueryResultValue;
			popupContainerControlSample.BorderStyle = BorderStyles.Flat;
			popupContainerControlSample.Controls.Add(splitContainerControl1);
			componentResourceManager.ApplyResources(popupContainerControlSample, "popupContainerControlSample");
			popupContainerControlSample.Name = "popupContainerControlSample";
			componentResourceManager.ApplyResources(panelControl1, "panelControl1");
			panelControl1.BorderStyle = BorderStyles.NoBorder;
			panelControl1.Controls.Add(btnCameraOSDColor);
			panelControl1.Controls.Add(btnDefault);
			panelControl1.Name = "panelControl1";
			componentResourceManager.ApplyResources(btnCameraOSDColor, "btnCameraOSDColor");
			btnCameraOSDColor.Name = "btnCameraOSDColor";
			btnCameraOSDColor.Click += btnCameraOSDColor_Click;
			componentResourceManager.ApplyResources(btnDefault, "btnDefault");
			btnDefault.ButtonImage = null;
			btnDefault.ButtonImage_Click = null;
			btnDefault.ButtonImage_Disabled = null;
			btnDefault.ButtonImage_Over = null;
			btnDefault.ButtonImage_Region = null;
			btnDefault.Name = "btnDefault";
			btnDefault.Click += m_btnDefault_Click;
			componentResourceManager.ApplyResources(teldaliaGroupBox2, "teldaliaGroupBox2");
			teldaliaGroupBox2.AppearanceCaption.Font = (Font) componentResourceManager.GetObject("teldaliaGroupBox2.AppearanceCaption.Font");
			teldaliaGroupBox2.AppearanceCaption.Options.UseFont = true;
			teldaliaGroupBox2.Controls.Add(teldaliaTableLayoutPanel9);
			teldaliaGroupBox2.Controls.Add(panelSecondMoudle);
			teldaliaGroupBox2.Controls.Add(panelStartingViewer);
			teldaliaGroupBox2.Name = "teldaliaGroupBox2";
			componentResourceManager.ApplyResources(teldaliaTableLayoutPanel9, "teldaliaTableLayoutPanel9");
			teldaliaTableLayoutPanel9.Controls.Add(comboBoxEditSecondMoudle, 1, 2);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditLPRServer, 0, 4);
			teldaliaTableLayoutPanel9.Controls.Add(m_checkDisplayToolbar, 1, 4);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditFaceRecognitionServer, 1, 3);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditSecondViewer, 2, 1);
			teldaliaTableLayoutPanel9.Controls.Add(comboBoxEditViewLayout2, 1, 1);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditUseRecognition, 0, 3);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditStartingViewer, 0, 0);
			teldaliaTableLayoutPanel9.Controls.Add(comboBoxEditViewLayout, 1, 0);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditFullScreen, 2, 0);
			teldaliaTableLayoutPanel9.Controls.Add(checkEditSecondMoudle, 0, 2);
			teldaliaTableLayoutPanel9.Name = "teldaliaTableLayoutPanel9";
			componentResourceManager.ApplyResources(comboBoxEditSecondMoudle, "comboBoxEditSecondMoudle");
			comboBoxEditSecondMoudle.Name = "comboBoxEditSecondMoudle";
			comboBoxEditSecondMoudle.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("comboBoxEditSecondMoudle.Properties.Buttons"))
			});
			comboBoxEditSecondMoudle.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			comboBoxEditSecondMoudle.SelectedIndexChanged += comboBoxEditSecondMoudle_SelectedIndexChanged;
			componentResourceManager.ApplyResources(checkEditLPRServer, "checkEditLPRServer");
			checkEditLPRServer.Name = "checkEditLPRServer";
			checkEditLPRServer.Properties.Appearance.Options.UseFont = true;
			checkEditLPRServer.Properties.Caption = componentResourceManager.GetString("checkEditLPRServer.Properties.Caption");
			checkEditLPRServer.CheckedChanged += checkEditLPRServer_CheckedChanged;
			componentResourceManager.ApplyResources(m_checkDisplayToolbar, "m_checkDisplayToolbar");
			teldaliaTableLayoutPanel9.SetColumnSpan(m_checkDisplayToolbar, 2);
			m_checkDisplayToolbar.Name = "m_checkDisplayToolbar";
			m_checkDisplayToolbar.Properties.Appearance.Options.UseFont = true;
			m_checkDisplayToolbar.Properties.Caption = componentResourceManager.GetString("m_checkDisplayToolbar.Properties.Caption");
			m_checkDisplayToolbar.CheckedChanged += m_checkDisplayToolbar_CheckedChanged;
			componentResourceManager.ApplyResources(checkEditFaceRecognitionServer, "checkEditFaceRecognitionServer");
			teldaliaTableLayoutPanel9.SetColumnSpan(checkEditFaceRecognitionServer, 2);
			checkEditFaceRecognitionServer.Name = "checkEditFaceRecognitionServer";
			checkEditFaceRecognitionServer.Properties.Appearance.Options.UseFont = true;
			checkEditFaceRecognitionServer.Properties.Caption = componentResourceManager.GetString("checkEditFaceRecognitionServer.Properties.Caption");
			checkEditFaceRecognitionServer.CheckedChanged += checkEditFaceRecognitionServer_CheckedChanged;
			componentResourceManager.ApplyResources(checkEditSecondViewer, "checkEditSecondViewer");
			checkEditSecondViewer.Name = "checkEditSecondViewer";
			checkEditSecondViewer.Properties.Appearance.Options.UseFont = true;
			checkEditSecondViewer.Properties.Caption = componentResourceManager.GetString("checkEditSecondViewer.Properties.Caption");
			checkEditSecondViewer.CheckedChanged += checkEditSecondViewer_CheckedChanged;
			componentResourceManager.ApplyResources(comboBoxEditViewLayout2, "comboBoxEditViewLayout2");
			comboBoxEditViewLayout2.Name = "comboBoxEditViewLayout2";
			comboBoxEditViewLayout2.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("comboBoxEditViewLayout2.Properties.Buttons"))
			});
			comboBoxEditViewLayout2.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			comboBoxEditViewLayout2.SelectedIndexChanged += comboBoxEditViewLayout2_SelectedIndexChanged;
			componentResourceManager.ApplyResources(checkEditUseRecognition, "checkEditUseRecognition");
			checkEditUseRecognition.Name = "checkEditUseRecognition";
			checkEditUseRecognition.Properties.Appearance.Options.UseFont = true;
			checkEditUseRecognition.Properties.Caption = componentResourceManager.GetString("checkEditUseRecognition.Properties.Caption");
			checkEditUseRecognition.CheckedChanged += checkEditUseRecognition_CheckedChanged;
			componentResourceManager.ApplyResources(checkEditStartingViewer, "checkEditStartingViewer");
			checkEditStartingViewer.Name = "checkEditStartingViewer";
			checkEditStartingViewer.Properties.Appearance.Options.UseFont = true;
			checkEditStartingViewer.Properties.Caption = componentResourceManager.GetString("checkEditStartingViewer.Properties.Caption");
			checkEditStartingViewer.CheckedChanged += checkEditStartingViewer_CheckedChanged;
			componentResourceManager.ApplyResources(comboBoxEditViewLayout, "comboBoxEditViewLayout");
			comboBoxEditViewLayout.Name = "comboBoxEditViewLayout";
			comboBoxEditViewLayout.Properties.Buttons.AddRange(new[]
			{
				new EditorButton((ButtonPredefines) componentResourceManager.GetObject("comboBoxEditViewLayout.Properties.Buttons"))
			});
			comboBoxEditViewLayout.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			comboBoxEditViewLayout.SelectedIndexChanged += comboBoxEditViewLayout_SelectedIndexChanged;
			componentResourceManager.ApplyResources(checkEditFullScreen, "checkEditFullScreen");
			checkEditFullScreen.Name = "checkEditFullScreen";
			checkEditFullScreen.Properties.Appearance.Options.UseFont = true;
			checkEditFullScreen.Properties.Caption = componentResourceManager.GetString("checkEditFullScreen.Properties.Caption");
			checkEditFullScreen.CheckedChanged += checkEditFullScreen_CheckedChanged;
			componentResourceManager.ApplyResources(checkEditSecondMoudle, "checkEditSecondMoudle");
			checkEditSecondMoudle.Name = "checkEditSecondMoudle";
			checkEditSecondMoudle.Properties.Appearance.Options.UseFont = true;
			checkEditSecondMoudle.Properties.Caption = componentResourceManager.GetString("checkEditSecondMoudle.Properties.Caption");
			checkEditSecondMoudle.CheckedChanged += checkEditSecondMoudle_CheckedChanged;
			componentResourceManager.ApplyResources(panelSecondMoudle, "panelSecondMoudle");
			panelSecondMoudle.Name = "panelSecondMoudle";
			componentResourceManager.ApplyResources(panelStartingViewer, "panelStartingViewer");
			panelStartingViewer.Name = "panelStartingViewer";
			componentResourceManager.ApplyResources(teldaliaGroupBox1, "teldaliaGroupBox1");
			teldaliaGroupBox1.AppearanceCaption.Font = (Font) componentResourceManager.GetObject("teldaliaGroupBox1.AppearanceCaption.Font");
			teldaliaGroupBox1.AppearanceCaption.Options.UseFont = true;
			teldaliaGroupBox1.Controls.Add(m_checkGDI);
			teldaliaGroupBox1.Controls.Add(panelGdiMode);
			teldaliaGroupBox1.Name = "teldaliaGroupBox1";
			componentResourceManager.ApplyResources(m_checkGDI, "m_checkGDI");
			m_checkGDI.Name = "m_checkGDI";
			m_checkGDI.Properties.Appearance.Options.UseFont = true;
			m_checkGDI.Properties.Caption = componentResourceManager.GetString("m_checkGDI.Properties.Caption");
			m_checkGDI.CheckedChanged += m_checkGDI_CheckedChanged;
			componentResourceManager.ApplyResources(panelGdiMode, "panelGdiMode");
			panelGdiMode.Controls.Add(label6);
			panelGdiMode.Controls.Add(label7);
			panelGdiMode.Name = "panelGdiMode";
			componentResourceManager.ApplyResources(label6, "label6");
			label6.ForeColor = Color.Firebrick;
			label6.Name = "label6";
			componentResourceManager.ApplyResources(label7, "label7");
			label7.ForeColor = Color.Firebrick;
			label7.Name = "label7";
			Appearance.Options.UseFont = true;
			Controls.Add(popupContainerControlSearchOSD);
			Controls.Add(popupContainerControlMetaRender);
			Controls.Add(teldaliaGroupBoxFont);
			Controls.Add(popupContainerControlOSD);
			Controls.Add(popupContainerControlSample);
			Controls.Add(teldaliaGroupBox2);
			Controls.Add(teldaliaGroupBox1);
			Name = "PageDisplayOption";
			componentResourceManager.ApplyResources(this, "$this");
			((ISupportInitialize)splitContainerControl1).EndInit();
			splitContainerControl1.ResumeLayout(false);
			((ISupportInitialize)ilbFont).EndInit();
			((ISupportInitialize)clbStyle).EndInit();
			((ISupportInitialize)ceOSDColor.Properties).EndInit();
			((ISupportInitialize)bindingSourceUserSetting).EndInit();
			((ISupportInitialize)seSize.Properties).EndInit();
			((ISupportInitialize)teldaliaGroupBoxFont).EndInit();
			teldaliaGroupBoxFont.ResumeLayout(false);
			teldaliaGroupBoxFont.PerformLayout();
			teldaliaTableLayoutPanel8.ResumeLayout(false);
			((ISupportInitialize)m_checkShowOSD.Properties).EndInit();
			((ISupportInitialize)popupContainerOSD.Properties).EndInit();
			((ISupportInitialize)popupContainerControlOSD).EndInit();
			popupContainerControlOSD.ResumeLayout(false);
			teldaliaTableLayoutPanel1.ResumeLayout(false);
			teldaliaTableLayoutPanel2.ResumeLayout(false);
			((ISupportInitialize)checkEditCameraName.Properties).EndInit();
			((ISupportInitialize)m_checkDeviceCode.Properties).EndInit();
			((ISupportInitialize)m_checkDate.Properties).EndInit();
			((ISupportInitialize)rdoDeviceCode.Properties).EndInit();
			((ISupportInitialize)rdoCameraCode.Properties).EndInit();
			teldaliaTableLayoutPanel3.ResumeLayout(false);
			((ISupportInitialize)m_checkRecordingMode.Properties).EndInit();
			((ISupportInitialize)m_checkFPS.Properties).EndInit();
			((ISupportInitialize)m_checkBPS.Properties).EndInit();
			((ISupportInitialize)m_checkResolution.Properties).EndInit();
			((ISupportInitialize)m_chkUseCameraNameColor.Properties).EndInit();
			((ISupportInitialize)m_checkShowSearchOSD.Properties).EndInit();
			((ISupportInitialize)popupContainerMetaDataRender.Properties).EndInit();
			((ISupportInitialize)popupContainerControlMetaRender).EndInit();
			popupContainerControlMetaRender.ResumeLayout(false);
			teldaliaTableLayoutPanel7.ResumeLayout(false);
			((ISupportInitialize)m_chkObjHeights.Properties).EndInit();
			((ISupportInitialize)m_chkObjSpeed.Properties).EndInit();
			((ISupportInitialize)m_chkObjArea.Properties).EndInit();
			((ISupportInitialize)m_chkNonAlarmed.Properties).EndInit();
			((ISupportInitialize)m_chkObjZones.Properties).EndInit();
			((ISupportInitialize)m_chkObjMasking.Properties).EndInit();
			((ISupportInitialize)m_chkCounters.Properties).EndInit();
			((ISupportInitialize)m_chkObjClassification.Properties).EndInit();
			((ISupportInitialize)m_chkMultiColors.Properties).EndInit();
			((ISupportInitialize)m_chkObjColSig.Properties).EndInit();
			((ISupportInitialize)popupContainerSearchOSD.Properties).EndInit();
			((ISupportInitialize)popupContainerControlSearchOSD).EndInit();
			popupContainerControlSearchOSD.ResumeLayout(false);
			teldaliaTableLayoutPanel4.ResumeLayout(false);
			teldaliaTableLayoutPanel5.ResumeLayout(false);
			((ISupportInitialize)m_checkSearchDeviceCode.Properties).EndInit();
			((ISupportInitialize)m_checkSearchCameraName.Properties).EndInit();
			((ISupportInitialize)m_checkSearchDate.Properties).EndInit();
			((ISupportInitialize)rdoSearchDeviceCode.Properties).EndInit();
			((ISupportInitialize)rdoSearchCameraCode.Properties).EndInit();
			teldaliaTableLayoutPanel6.ResumeLayout(false);
			((ISupportInitialize)m_checkSearchRecordingMode.Properties).EndInit();
			((ISupportInitialize)m_checkSearchFPS.Properties).EndInit();
			((ISupportInitialize)m_checkSearchBPS.Properties).EndInit();
			((ISupportInitialize)m_checkSearchResolution.Properties).EndInit();
			((ISupportInitialize)m_chkUseMetaSet.Properties).EndInit();
			((ISupportInitialize)m_checkUserFont.Properties).EndInit();
			((ISupportInitialize)popupContainerFont.Properties).EndInit();
			((ISupportInitialize)popupContainerControlSample).EndInit();
			popupContainerControlSample.ResumeLayout(false);
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((ISupportInitialize)teldaliaGroupBox2).EndInit();
			teldaliaGroupBox2.ResumeLayout(false);
			teldaliaGroupBox2.PerformLayout();
			teldaliaTableLayoutPanel9.ResumeLayout(false);
			((ISupportInitialize)comboBoxEditSecondMoudle.Properties).EndInit();
			((ISupportInitialize)checkEditLPRServer.Properties).EndInit();
			((ISupportInitialize)m_checkDisplayToolbar.Properties).EndInit();
			((ISupportInitialize)checkEditFaceRecognitionServer.Properties).EndInit();
			((ISupportInitialize)checkEditSecondViewer.Properties).EndInit();
			((ISupportInitialize)comboBoxEditViewLayout2.Properties).EndInit();
			((ISupportInitialize)checkEditUseRecognition.Properties).EndInit();
			((ISupportInitialize)checkEditStartingViewer.Properties).EndInit();
			((ISupportInitialize)comboBoxEditViewLayout.Properties).EndInit();
			((ISupportInitialize)checkEditFullScreen.Properties).EndInit();
			((ISupportInitialize)checkEditSecondMoudle.Properties).EndInit();
			((ISupportInitialize)teldaliaGroupBox1).EndInit();
			teldaliaGroupBox1.ResumeLayout(false);
			((ISupportInitialize)m_checkGDI.Properties).EndInit();
			panelGdiMode.ResumeLayout(false);
			panelGdiMode.PerformLayout();
			ResumeLayout(false);
		}
	}
}
