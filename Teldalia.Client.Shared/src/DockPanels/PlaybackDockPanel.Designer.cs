using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;

namespace Teldalia.Client.Shared.DockPanels
{
	public class PlaybackDockPanel : DevExpress.XtraEditors.XtraUserControl
	{
		#region Controls

		private Teldalia.Client.Shared.Interfaces.PresentationModel.IPmodPlayback itfPlayBack;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panAlarmPlayback;
		private TeldaliaButton btnPlayBackPlusMinute;
		private TeldaliaButton btnPlayBackPlusHour;
		private TeldaliaButton btnPlayBackMinusMinute;
		private TeldaliaButton btnPlayBackMinusHour;
		private DevExpress.XtraEditors.ComboBoxEdit comboPlayBackAudio;
		private DevExpress.XtraEditors.TextEdit textEditBookMarkMemo;
		private DevExpress.XtraEditors.TextEdit textEditBookMarkTitle;
		private DevExpress.XtraEditors.TextEdit textEditMinute;
		private DevExpress.XtraEditors.TextEdit textEditHour;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private TeldaliaButton btnPlayBackAdvancedSearch;
		private TeldaliaButton btnPlayBackExportClip;
		private TeldaliaButton btnAudioBackExportImage;
		private TeldaliaButton btnPlayBackSyncAudio;
		private TeldaliaButton btnPlayBackFolder;
		private TeldaliaButton btnPlayBackReset;
		private TeldaliaButton btnPlayBackSave;
		private TeldaliaButton btnPlayBackStart;
		private TeldaliaButton btnPlayBackRole;
		private TeldaliaButton btnPlayBackDel;
		private TeldaliaButton btnPlayBackNext;
		private TeldaliaButton btnPlayBackPre;
		private TeldaliaButton btnPlayBackStop;
		private TeldaliaButton btnPlayBackPlay;
		private TeldaliaButton btnPlayBackReverse;
		private TeldaliaSlider teldaliaSlider;
		private SearchView displayPlayback;
		private DevExpress.XtraEditors.DateEdit dateEdit; 
		#endregion

		#region Constructor
		public PlaybackDockPanel()
		{
			InitializeComponent();
		}
		#endregion

		#region Serial Binding Object
		/// <summary>
		/// 外部绑定器总入口
		/// </summary>
		protected Teldalia.Client.Shared.Interfaces.PresentationModel.IPmodPlayback PresentationModel
		{
			get { return itfPlayBack; }
			set { itfPlayBack = value; }
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// 播放
		/// </summary>
		private void btnPlayBackPlay_Click(object sender, System.EventArgs e)
		{
          
		} 
		/// <summary>
		/// 停止
		/// </summary>
		private void btnPlayBackStop_Click(object sender, System.EventArgs e)
		{
           

		} 
		/// <summary>
		/// 倒放
		/// </summary>
		private void btnPlayBackReverse_Click(object sender, System.EventArgs e)
		{
          
		}
		/// <summary>
		/// 上个画面
		/// </summary>
		private void btnPlayBackPre_Click(object sender, System.EventArgs e)
		{
           
		}
		/// <summary>
		/// 下个画面
		/// </summary>
		private void btnPlayBackNext_Click(object sender, System.EventArgs e)
		{
           
			
		} 
		/// <summary>
		/// 小时－
		/// </summary>
		private void btnPlayBackMinusHour_Click(object sender, System.EventArgs e)
		{
            
		} 
		/// <summary>
		/// 小时+
		/// </summary>
		private void btnPlayBackPlusHour_Click(object sender, System.EventArgs e)
		{
           
		} 
		/// <summary>
		/// 分－
		/// </summary>
		private void btnPlayBackMinusMinute_Click(object sender, System.EventArgs e)
		{
          
		}
		/// <summary>
		/// 分+
		/// </summary>
		private void btnPlayBackPlusMinute_Click(object sender, System.EventArgs e)
		{
           
		} 
		/// <summary>
		/// 启动某书签
		/// </summary>
		private void btnPlayBackStart_Click(object sender, System.EventArgs e)
		{
          
		} 
		/// <summary>
		/// 保存当前书签
		/// </summary>
		private void btnPlayBackSave_Click(object sender, System.EventArgs e)
		{
            
		} 
		/// <summary>
		/// 保存截图到文件夹
		/// </summary>
		private void btnPlayBackFolder_Click(object sender, System.EventArgs e)
		{
           
		}
		/// <summary>
		/// 重置当前页面
		/// </summary>
		private void btnPlayBackReset_Click(object sender, System.EventArgs e)
		{
          
		} 
		/// <summary>
		/// 点击某书签,触发播放
		/// </summary>
		private void pageOpenBookMark_SelectcedBookmark()
		{
           
		}
		/// <summary>
		/// 同步
		/// </summary>
		private void btnPlayBackSyncAudio_Click(object sender, System.EventArgs e)
		{
           
		}
		/// <summary>
		/// 截图
		/// </summary>
		private void btnAudioBackExportImage_Click(object sender, System.EventArgs e)
		{
            
		}
		/// <summary>
		/// 导出视频片段
		/// </summary>
		private void btnPlayBackExportClip_Click(object sender, System.EventArgs e)
		{
            
		}
		/// <summary>
		/// 高级搜索
		/// </summary>
		private void btnPlayBackAdvancedSearch_Click(object sender, System.EventArgs e)
		{
           
		}
		#endregion

		#region teldaliaSlider_ValueChanged
		private void teldaliaSlider_ValueChanged(object sender, System.EventArgs e)
		{
           
		}
		#endregion

		private void simpleButtonTest_Click()
		{
			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackDockPanel));
			this.panAlarmPlayback = new System.Windows.Forms.Panel();
			this.dateEdit = new Teldalia.Client.Shared.Controls.CustomDateEdit();
			this.displayPlayback = new Teldalia.Client.Shared.Controls.DisplayControl.SearchView();
			this.teldaliaSlider = new Teldalia.Client.Shared.Controls.TeldaliaSlider();
			this.btnPlayBackPlusMinute = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackPlusHour = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackMinusMinute = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackMinusHour = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.comboPlayBackAudio = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditBookMarkMemo = new DevExpress.XtraEditors.TextEdit();
			this.textEditBookMarkTitle = new DevExpress.XtraEditors.TextEdit();
			this.textEditMinute = new DevExpress.XtraEditors.TextEdit();
			this.textEditHour = new DevExpress.XtraEditors.TextEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.btnPlayBackAdvancedSearch = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackExportClip = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnAudioBackExportImage = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackSyncAudio = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackFolder = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackReset = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackSave = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackStart = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackRole = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackDel = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackNext = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackPre = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackStop = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackPlay = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPlayBackReverse = new Teldalia.Client.Shared.Controls.TeldaliaButton(); 
			this.panAlarmPlayback.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPlayBackAudio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBookMarkMemo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBookMarkTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMinute.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHour.Properties)).BeginInit();
			this.SuspendLayout();

		#region === 导航条======================================================================
			
			// 
			// panAlarmPlayback
			// 
			this.panAlarmPlayback.AccessibleDescription = null;
			this.panAlarmPlayback.AccessibleName = null;
			resources.ApplyResources(this.panAlarmPlayback, "panAlarmPlayback");
			this.panAlarmPlayback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(190)))), ((int)(((byte)(192)))));
			this.panAlarmPlayback.Controls.Add(this.dateEdit);
			this.panAlarmPlayback.Controls.Add(this.displayPlayback);
			this.panAlarmPlayback.Controls.Add(this.teldaliaSlider);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackPlusMinute);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackPlusHour);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackMinusMinute);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackMinusHour);
			this.panAlarmPlayback.Controls.Add(this.comboPlayBackAudio);
			this.panAlarmPlayback.Controls.Add(this.textEditBookMarkMemo);
			this.panAlarmPlayback.Controls.Add(this.textEditBookMarkTitle);
			this.panAlarmPlayback.Controls.Add(this.textEditMinute);
			this.panAlarmPlayback.Controls.Add(this.textEditHour);
			this.panAlarmPlayback.Controls.Add(this.label28);
			this.panAlarmPlayback.Controls.Add(this.label27);
			this.panAlarmPlayback.Controls.Add(this.label26);
			this.panAlarmPlayback.Controls.Add(this.label25);
			this.panAlarmPlayback.Controls.Add(this.label24);
			this.panAlarmPlayback.Controls.Add(this.label23);
			this.panAlarmPlayback.Controls.Add(this.label22);
			this.panAlarmPlayback.Controls.Add(this.label21);
			this.panAlarmPlayback.Controls.Add(this.label20);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackAdvancedSearch);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackExportClip);
			this.panAlarmPlayback.Controls.Add(this.btnAudioBackExportImage);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackSyncAudio);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackFolder);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackReset);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackSave);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackStart);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackRole);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackDel);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackNext);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackPre);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackStop);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackPlay);
			this.panAlarmPlayback.Controls.Add(this.btnPlayBackReverse);
			this.panAlarmPlayback.Font = null;
			this.panAlarmPlayback.Name = "panAlarmPlayback";

			// 
			// dateEdit
			// 
			resources.ApplyResources(this.dateEdit, "dateEdit");
			this.dateEdit.BackgroundImage = null;
			this.dateEdit.EditValue = null;
			this.dateEdit.Name = "dateEdit";
			
			// 
			// dateEdit.Properties
			// 
			this.dateEdit.Properties.AccessibleDescription = null;
			this.dateEdit.Properties.AccessibleName = null;
			this.dateEdit.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit.Properties.AutoHeight")));
			this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit.Properties.Buttons"))))});
			this.dateEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEdit.Properties.Mask.AutoComplete")));
			this.dateEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEdit.Properties.Mask.BeepOnError")));
			this.dateEdit.Properties.Mask.EditMask = resources.GetString("dateEdit.Properties.Mask.EditMask");
			this.dateEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEdit.Properties.Mask.IgnoreMaskBlank")));
			this.dateEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEdit.Properties.Mask.MaskType")));
			this.dateEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEdit.Properties.Mask.PlaceHolder")));
			this.dateEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEdit.Properties.Mask.SaveLiteral")));
			this.dateEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEdit.Properties.Mask.ShowPlaceHolders")));
			this.dateEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			// 
			// dateEdit.Properties.VistaTimeProperties
			// 
			this.dateEdit.Properties.VistaTimeProperties.AccessibleDescription = null;
			this.dateEdit.Properties.VistaTimeProperties.AccessibleName = null;
			this.dateEdit.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.AutoHeight")));
			this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.AutoComplete")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.BeepOnError")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dateEdit.Properties.VistaTimeProperties.Mask.EditMask");
			this.dateEdit.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.MaskType")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.PlaceHolder")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.SaveLiteral")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
			this.dateEdit.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEdit.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));

			//
			// displayPlayback
			//
			this.displayPlayback.AccessibleDescription = null;
			this.displayPlayback.AccessibleName = null;
			this.displayPlayback.AllowDrag = true;
			this.displayPlayback.AllowStretching = true;
			resources.ApplyResources(this.displayPlayback, "displayPlayback");
			this.displayPlayback.BackColor = System.Drawing.Color.Gainsboro;
			this.displayPlayback.BackgroundImage = null;
			this.displayPlayback.BaseSize = 1;
			this.displayPlayback.CurrentPage = 1;
			this.displayPlayback.Font = null;
			this.displayPlayback.HiddenBackgroundImage = Teldalia.Client.Shared.Controls.DisplayControl.VideoManagerBackgroundImage.Normal;
			this.displayPlayback.IsLocked = false;
			this.displayPlayback.LayoutString = "1;";
			this.displayPlayback.MaximumChannel = 128;
			this.displayPlayback.Name = "displayPlayback";
			this.displayPlayback.NormalBackgroundImage = Teldalia.Client.Shared.Controls.DisplayControl.VideoManagerBackgroundImage.Normal;
			this.displayPlayback.NoSignalBackgroundImage = Teldalia.Client.Shared.Controls.DisplayControl.VideoManagerBackgroundImage.Normal;
			this.displayPlayback.PopupHandler = null;
			this.displayPlayback.SelectedTile = null;
			// 
			// teldaliaSlider
			// 
			this.teldaliaSlider.AccessibleDescription = null;
			this.teldaliaSlider.AccessibleName = null;
            resources.ApplyResources(this.teldaliaSlider, "teldaliaSlider");
			this.teldaliaSlider.BackColor = System.Drawing.Color.Transparent;
			this.teldaliaSlider.BackgroundImage = null;
			this.teldaliaSlider.Font = null;
			this.teldaliaSlider.Name = "teldaliaSlider";
			this.teldaliaSlider.SliderBarImageDisabled = null;
			this.teldaliaSlider.SliderBarImageDown = ((System.Drawing.Image)(resources.GetObject("teldaliaSlider.SliderBarImageDown")));
			this.teldaliaSlider.SliderBarImageNormal = ((System.Drawing.Image)(resources.GetObject("teldaliaSlider.SliderBarImageNormal")));
			this.teldaliaSlider.SliderBarImageOver = ((System.Drawing.Image)(resources.GetObject("teldaliaSlider.SliderBarImageOver")));
			this.teldaliaSlider.StartPositionOnImage = new System.Drawing.Point(0, 0);
			this.teldaliaSlider.Value = 0;
			this.teldaliaSlider.WidthOnImage = 0;
			this.teldaliaSlider.ValueChanged += new System.EventHandler(this.teldaliaSlider_ValueChanged);
			// 
			// btnPlayBackPlusMinute
			// 
			this.btnPlayBackPlusMinute.AccessibleDescription = null;
			this.btnPlayBackPlusMinute.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackPlusMinute, "btnPlayBackPlusMinute");
			this.btnPlayBackPlusMinute.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackPlusMinute.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackPlusMinute.Appearance.Options.UseFont = true;
			this.btnPlayBackPlusMinute.Appearance.Options.UseForeColor = true;
			this.btnPlayBackPlusMinute.AutoSizeToImage = false;
			this.btnPlayBackPlusMinute.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPlusMinute.ButtonImage")));
			this.btnPlayBackPlusMinute.ButtonImage_Click = null;
			this.btnPlayBackPlusMinute.ButtonImage_Disabled = null;
			this.btnPlayBackPlusMinute.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPlusMinute.ButtonImage_Over")));
			this.btnPlayBackPlusMinute.ButtonImage_Region = null;
			this.btnPlayBackPlusMinute.Name = "btnPlayBackPlusMinute";
			this.btnPlayBackPlusMinute.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackPlusMinute.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackPlusMinute.Click += new System.EventHandler(this.btnPlayBackPlusMinute_Click);
			// 
			// btnPlayBackPlusHour
			// 
			this.btnPlayBackPlusHour.AccessibleDescription = null;
			this.btnPlayBackPlusHour.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackPlusHour, "btnPlayBackPlusHour");
			this.btnPlayBackPlusHour.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackPlusHour.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackPlusHour.Appearance.Options.UseFont = true;
			this.btnPlayBackPlusHour.Appearance.Options.UseForeColor = true;
			this.btnPlayBackPlusHour.AutoSizeToImage = false;
			this.btnPlayBackPlusHour.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPlusHour.ButtonImage")));
			this.btnPlayBackPlusHour.ButtonImage_Click = null;
			this.btnPlayBackPlusHour.ButtonImage_Disabled = null;
			this.btnPlayBackPlusHour.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPlusHour.ButtonImage_Over")));
			this.btnPlayBackPlusHour.ButtonImage_Region = null;
			this.btnPlayBackPlusHour.Name = "btnPlayBackPlusHour";
			this.btnPlayBackPlusHour.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackPlusHour.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackPlusHour.Click += new System.EventHandler(this.btnPlayBackPlusHour_Click);
			// 
			// btnPlayBackMinusMinute
			// 
			this.btnPlayBackMinusMinute.AccessibleDescription = null;
			this.btnPlayBackMinusMinute.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackMinusMinute, "btnPlayBackMinusMinute");
			this.btnPlayBackMinusMinute.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackMinusMinute.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackMinusMinute.Appearance.Options.UseFont = true;
			this.btnPlayBackMinusMinute.Appearance.Options.UseForeColor = true;
			this.btnPlayBackMinusMinute.AutoSizeToImage = false;
			this.btnPlayBackMinusMinute.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackMinusMinute.ButtonImage")));
			this.btnPlayBackMinusMinute.ButtonImage_Click = null;
			this.btnPlayBackMinusMinute.ButtonImage_Disabled = null;
			this.btnPlayBackMinusMinute.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackMinusMinute.ButtonImage_Over")));
			this.btnPlayBackMinusMinute.ButtonImage_Region = null;
			this.btnPlayBackMinusMinute.Name = "btnPlayBackMinusMinute";
			this.btnPlayBackMinusMinute.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackMinusMinute.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackMinusMinute.Click += new System.EventHandler(this.btnPlayBackMinusMinute_Click);
			// 
			// btnPlayBackMinusHour
			// 
			this.btnPlayBackMinusHour.AccessibleDescription = null;
			this.btnPlayBackMinusHour.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackMinusHour, "btnPlayBackMinusHour");
			this.btnPlayBackMinusHour.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackMinusHour.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackMinusHour.Appearance.Options.UseFont = true;
			this.btnPlayBackMinusHour.Appearance.Options.UseForeColor = true;
			this.btnPlayBackMinusHour.AutoSizeToImage = false;
			this.btnPlayBackMinusHour.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackMinusHour.ButtonImage")));
			this.btnPlayBackMinusHour.ButtonImage_Click = null;
			this.btnPlayBackMinusHour.ButtonImage_Disabled = null;
			this.btnPlayBackMinusHour.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackMinusHour.ButtonImage_Over")));
			this.btnPlayBackMinusHour.ButtonImage_Region = null;
			this.btnPlayBackMinusHour.Name = "btnPlayBackMinusHour";
			this.btnPlayBackMinusHour.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackMinusHour.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackMinusHour.Click += new System.EventHandler(this.btnPlayBackMinusHour_Click);
			// 
			// comboPlayBackAudio
			// 
            resources.ApplyResources(this.comboPlayBackAudio, "comboPlayBackAudio");
			this.comboPlayBackAudio.BackgroundImage = null;
			this.comboPlayBackAudio.Name = "comboPlayBackAudio";
			
            // 
			// comboPlayBackAudio.Properties
			// 
			this.comboPlayBackAudio.Properties.AccessibleDescription = null;
			this.comboPlayBackAudio.Properties.AccessibleName = null;
			this.comboPlayBackAudio.Properties.AutoHeight = ((bool)(resources.GetObject("comboPlayBackAudio.Properties.AutoHeight")));
			this.comboPlayBackAudio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboPlayBackAudio.Properties.Buttons"))))});
			this.comboPlayBackAudio.Properties.Items.AddRange(new object[] {
            resources.GetString("comboPlayBackAudio.Properties.Items"),
            resources.GetString("comboPlayBackAudio.Properties.Items1"),
            resources.GetString("comboPlayBackAudio.Properties.Items2"),
            resources.GetString("comboPlayBackAudio.Properties.Items3"),
            resources.GetString("comboPlayBackAudio.Properties.Items4"),
            resources.GetString("comboPlayBackAudio.Properties.Items5")});
			this.comboPlayBackAudio.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("comboPlayBackAudio.Properties.Mask.AutoComplete")));
			this.comboPlayBackAudio.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("comboPlayBackAudio.Properties.Mask.BeepOnError")));
			this.comboPlayBackAudio.Properties.Mask.EditMask = resources.GetString("comboPlayBackAudio.Properties.Mask.EditMask");
			this.comboPlayBackAudio.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("comboPlayBackAudio.Properties.Mask.IgnoreMaskBlank")));
			this.comboPlayBackAudio.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("comboPlayBackAudio.Properties.Mask.MaskType")));
			this.comboPlayBackAudio.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("comboPlayBackAudio.Properties.Mask.PlaceHolder")));
			this.comboPlayBackAudio.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("comboPlayBackAudio.Properties.Mask.SaveLiteral")));
			this.comboPlayBackAudio.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("comboPlayBackAudio.Properties.Mask.ShowPlaceHolders")));
			this.comboPlayBackAudio.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("comboPlayBackAudio.Properties.Mask.UseMaskAsDisplayFormat")));
			this.comboPlayBackAudio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// textEditBookMarkMemo
			// 
            resources.ApplyResources(this.textEditBookMarkMemo, "textEditBookMarkMemo");
			this.textEditBookMarkMemo.BackgroundImage = null;
			this.textEditBookMarkMemo.EditValue = null;
			this.textEditBookMarkMemo.Name = "textEditBookMarkMemo";
			
            // 
			// textEditBookMarkMemo.Properties
			// 
			this.textEditBookMarkMemo.Properties.AccessibleDescription = null;
			this.textEditBookMarkMemo.Properties.AccessibleName = null;
			this.textEditBookMarkMemo.Properties.AutoHeight = ((bool)(resources.GetObject("textEditBookMarkMemo.Properties.AutoHeight")));
			this.textEditBookMarkMemo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.AutoComplete")));
			this.textEditBookMarkMemo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.BeepOnError")));
			this.textEditBookMarkMemo.Properties.Mask.EditMask = resources.GetString("textEditBookMarkMemo.Properties.Mask.EditMask");
			this.textEditBookMarkMemo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.IgnoreMaskBlank")));
			this.textEditBookMarkMemo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.MaskType")));
			this.textEditBookMarkMemo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.PlaceHolder")));
			this.textEditBookMarkMemo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.SaveLiteral")));
			this.textEditBookMarkMemo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.ShowPlaceHolders")));
			this.textEditBookMarkMemo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditBookMarkMemo.Properties.Mask.UseMaskAsDisplayFormat")));
			// 
			// textEditBookMarkTitle
			// 
            resources.ApplyResources(this.textEditBookMarkTitle, "textEditBookMarkTitle");
			this.textEditBookMarkTitle.BackgroundImage = null;
			this.textEditBookMarkTitle.EditValue = null;
			this.textEditBookMarkTitle.Name = "textEditBookMarkTitle";
			
            // 
			// textEditBookMarkTitle.Properties
			// 
			this.textEditBookMarkTitle.Properties.AccessibleDescription = null;
			this.textEditBookMarkTitle.Properties.AccessibleName = null;
			this.textEditBookMarkTitle.Properties.AutoHeight = ((bool)(resources.GetObject("textEditBookMarkTitle.Properties.AutoHeight")));
			this.textEditBookMarkTitle.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.AutoComplete")));
			this.textEditBookMarkTitle.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.BeepOnError")));
			this.textEditBookMarkTitle.Properties.Mask.EditMask = resources.GetString("textEditBookMarkTitle.Properties.Mask.EditMask");
			this.textEditBookMarkTitle.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.IgnoreMaskBlank")));
			this.textEditBookMarkTitle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.MaskType")));
			this.textEditBookMarkTitle.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.PlaceHolder")));
			this.textEditBookMarkTitle.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.SaveLiteral")));
			this.textEditBookMarkTitle.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.ShowPlaceHolders")));
			this.textEditBookMarkTitle.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditBookMarkTitle.Properties.Mask.UseMaskAsDisplayFormat")));
			// 
			// textEditMinute
			// 
            resources.ApplyResources(this.textEditMinute, "textEditMinute");
			this.textEditMinute.BackgroundImage = null;
			this.textEditMinute.EditValue = null;
			this.textEditMinute.Name = "textEditMinute";
			
            // 
			// textEditMinute.Properties
			// 
			this.textEditMinute.Properties.AccessibleDescription = null;
			this.textEditMinute.Properties.AccessibleName = null;
			this.textEditMinute.Properties.AutoHeight = ((bool)(resources.GetObject("textEditMinute.Properties.AutoHeight")));
			this.textEditMinute.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditMinute.Properties.Mask.AutoComplete")));
			this.textEditMinute.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditMinute.Properties.Mask.BeepOnError")));
			this.textEditMinute.Properties.Mask.EditMask = resources.GetString("textEditMinute.Properties.Mask.EditMask");
			this.textEditMinute.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditMinute.Properties.Mask.IgnoreMaskBlank")));
			this.textEditMinute.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditMinute.Properties.Mask.MaskType")));
			this.textEditMinute.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditMinute.Properties.Mask.PlaceHolder")));
			this.textEditMinute.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditMinute.Properties.Mask.SaveLiteral")));
			this.textEditMinute.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditMinute.Properties.Mask.ShowPlaceHolders")));
			this.textEditMinute.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditMinute.Properties.Mask.UseMaskAsDisplayFormat")));
			// 
			// textEditHour
			// 
            resources.ApplyResources(this.textEditHour, "textEditHour");
			this.textEditHour.BackgroundImage = null;
			this.textEditHour.EditValue = null;
			this.textEditHour.Name = "textEditHour";
			
            // 
			// textEditHour.Properties
			// 
			this.textEditHour.Properties.AccessibleDescription = null;
			this.textEditHour.Properties.AccessibleName = null;
			this.textEditHour.Properties.AutoHeight = ((bool)(resources.GetObject("textEditHour.Properties.AutoHeight")));
			this.textEditHour.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditHour.Properties.Mask.AutoComplete")));
			this.textEditHour.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditHour.Properties.Mask.BeepOnError")));
			this.textEditHour.Properties.Mask.EditMask = resources.GetString("textEditHour.Properties.Mask.EditMask");
			this.textEditHour.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditHour.Properties.Mask.IgnoreMaskBlank")));
			this.textEditHour.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditHour.Properties.Mask.MaskType")));
			this.textEditHour.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditHour.Properties.Mask.PlaceHolder")));
			this.textEditHour.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditHour.Properties.Mask.SaveLiteral")));
			this.textEditHour.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditHour.Properties.Mask.ShowPlaceHolders")));
			this.textEditHour.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditHour.Properties.Mask.UseMaskAsDisplayFormat")));
			// 
			// label28
			// 
			this.label28.AccessibleDescription = null;
			this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Name = "label28";
			// 
			// label27
			// 
			this.label27.AccessibleDescription = null;
			this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Name = "label27";
			// 
			// label26
			// 
			this.label26.AccessibleDescription = null;
			this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Name = "label26";
			// 
			// label25
			// 
			this.label25.AccessibleDescription = null;
			this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.ForeColor = System.Drawing.Color.White;
			this.label25.Name = "label25";
			// 
			// label24
			// 
			this.label24.AccessibleDescription = null;
			this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.ForeColor = System.Drawing.Color.White;
			this.label24.Name = "label24";
			// 
			// label23
			// 
			this.label23.AccessibleDescription = null;
			this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.ForeColor = System.Drawing.Color.White;
			this.label23.Name = "label23";
			// 
			// label22
			// 
			this.label22.AccessibleDescription = null;
			this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.ForeColor = System.Drawing.Color.White;
			this.label22.Name = "label22";
			// 
			// label21
			// 
			this.label21.AccessibleDescription = null;
			this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.ForeColor = System.Drawing.Color.White;
			this.label21.Name = "label21";
			// 
			// label20
			// 
			this.label20.AccessibleDescription = null;
			this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.ForeColor = System.Drawing.Color.White;
			this.label20.Name = "label20";
			// 
			// btnPlayBackAdvancedSearch
			// 
			this.btnPlayBackAdvancedSearch.AccessibleDescription = null;
			this.btnPlayBackAdvancedSearch.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackAdvancedSearch, "btnPlayBackAdvancedSearch");
			this.btnPlayBackAdvancedSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackAdvancedSearch.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackAdvancedSearch.Appearance.Options.UseFont = true;
			this.btnPlayBackAdvancedSearch.Appearance.Options.UseForeColor = true;
			this.btnPlayBackAdvancedSearch.AutoSizeToImage = false;
			this.btnPlayBackAdvancedSearch.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackAdvancedSearch.ButtonImage")));
			this.btnPlayBackAdvancedSearch.ButtonImage_Click = null;
			this.btnPlayBackAdvancedSearch.ButtonImage_Disabled = null;
			this.btnPlayBackAdvancedSearch.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackAdvancedSearch.ButtonImage_Over")));
			this.btnPlayBackAdvancedSearch.ButtonImage_Region = null;
			this.btnPlayBackAdvancedSearch.Name = "btnPlayBackAdvancedSearch";
			this.btnPlayBackAdvancedSearch.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackAdvancedSearch.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackAdvancedSearch.Click += new System.EventHandler(this.btnPlayBackAdvancedSearch_Click);
			// 
			// btnPlayBackExportClip
			// 
			this.btnPlayBackExportClip.AccessibleDescription = null;
			this.btnPlayBackExportClip.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackExportClip, "btnPlayBackExportClip");
			this.btnPlayBackExportClip.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackExportClip.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackExportClip.Appearance.Options.UseFont = true;
			this.btnPlayBackExportClip.Appearance.Options.UseForeColor = true;
			this.btnPlayBackExportClip.AutoSizeToImage = false;
			this.btnPlayBackExportClip.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackExportClip.ButtonImage")));
			this.btnPlayBackExportClip.ButtonImage_Click = null;
			this.btnPlayBackExportClip.ButtonImage_Disabled = null;
			this.btnPlayBackExportClip.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackExportClip.ButtonImage_Over")));
			this.btnPlayBackExportClip.ButtonImage_Region = null;
			this.btnPlayBackExportClip.Name = "btnPlayBackExportClip";
			this.btnPlayBackExportClip.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackExportClip.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackExportClip.Click += new System.EventHandler(this.btnPlayBackExportClip_Click);
			// 
			// btnAudioBackExportImage
			// 
			this.btnAudioBackExportImage.AccessibleDescription = null;
			this.btnAudioBackExportImage.AccessibleName = null;
            resources.ApplyResources(this.btnAudioBackExportImage, "btnAudioBackExportImage");
			this.btnAudioBackExportImage.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAudioBackExportImage.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnAudioBackExportImage.Appearance.Options.UseFont = true;
			this.btnAudioBackExportImage.Appearance.Options.UseForeColor = true;
			this.btnAudioBackExportImage.AutoSizeToImage = false;
			this.btnAudioBackExportImage.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnAudioBackExportImage.ButtonImage")));
			this.btnAudioBackExportImage.ButtonImage_Click = null;
			this.btnAudioBackExportImage.ButtonImage_Disabled = null;
			this.btnAudioBackExportImage.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnAudioBackExportImage.ButtonImage_Over")));
			this.btnAudioBackExportImage.ButtonImage_Region = null;
			this.btnAudioBackExportImage.Name = "btnAudioBackExportImage";
			this.btnAudioBackExportImage.TextPosition = new System.Drawing.Point(0, 0);
			this.btnAudioBackExportImage.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnAudioBackExportImage.Click += new System.EventHandler(this.btnAudioBackExportImage_Click);
			// 
			// btnPlayBackSyncAudio
			// 
			this.btnPlayBackSyncAudio.AccessibleDescription = null;
			this.btnPlayBackSyncAudio.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackSyncAudio, "btnPlayBackSyncAudio");
			this.btnPlayBackSyncAudio.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackSyncAudio.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackSyncAudio.Appearance.Options.UseFont = true;
			this.btnPlayBackSyncAudio.Appearance.Options.UseForeColor = true;
			this.btnPlayBackSyncAudio.AutoSizeToImage = false;
			this.btnPlayBackSyncAudio.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackSyncAudio.ButtonImage")));
			this.btnPlayBackSyncAudio.ButtonImage_Click = null;
			this.btnPlayBackSyncAudio.ButtonImage_Disabled = null;
			this.btnPlayBackSyncAudio.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackSyncAudio.ButtonImage_Over")));
			this.btnPlayBackSyncAudio.ButtonImage_Region = null;
			this.btnPlayBackSyncAudio.Name = "btnPlayBackSyncAudio";
			this.btnPlayBackSyncAudio.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackSyncAudio.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackSyncAudio.Click += new System.EventHandler(this.btnPlayBackSyncAudio_Click);
			// 
			// btnPlayBackFolder
			// 
			this.btnPlayBackFolder.AccessibleDescription = null;
			this.btnPlayBackFolder.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackFolder, "btnPlayBackFolder");
			this.btnPlayBackFolder.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackFolder.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackFolder.Appearance.Options.UseFont = true;
			this.btnPlayBackFolder.Appearance.Options.UseForeColor = true;
			this.btnPlayBackFolder.AutoSizeToImage = false;
			this.btnPlayBackFolder.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackFolder.ButtonImage")));
			this.btnPlayBackFolder.ButtonImage_Click = null;
			this.btnPlayBackFolder.ButtonImage_Disabled = null;
			this.btnPlayBackFolder.ButtonImage_Over = null;
			this.btnPlayBackFolder.ButtonImage_Region = null;
			this.btnPlayBackFolder.Name = "btnPlayBackFolder";
			this.btnPlayBackFolder.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackFolder.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackFolder.Click += new System.EventHandler(this.btnPlayBackFolder_Click);
			// 
			// btnPlayBackReset
			// 
			this.btnPlayBackReset.AccessibleDescription = null;
			this.btnPlayBackReset.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackReset, "btnPlayBackReset");
			this.btnPlayBackReset.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackReset.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackReset.Appearance.Options.UseFont = true;
			this.btnPlayBackReset.Appearance.Options.UseForeColor = true;
			this.btnPlayBackReset.AutoSizeToImage = false;
			this.btnPlayBackReset.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackReset.ButtonImage")));
			this.btnPlayBackReset.ButtonImage_Click = null;
			this.btnPlayBackReset.ButtonImage_Disabled = null;
			this.btnPlayBackReset.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackReset.ButtonImage_Over")));
			this.btnPlayBackReset.ButtonImage_Region = null;
			this.btnPlayBackReset.Name = "btnPlayBackReset";
			this.btnPlayBackReset.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackReset.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackReset.Click += new System.EventHandler(this.btnPlayBackReset_Click);
			// 
			// btnPlayBackSave
			// 
			this.btnPlayBackSave.AccessibleDescription = null;
			this.btnPlayBackSave.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackSave, "btnPlayBackSave");
			this.btnPlayBackSave.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackSave.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackSave.Appearance.Options.UseFont = true;
			this.btnPlayBackSave.Appearance.Options.UseForeColor = true;
			this.btnPlayBackSave.AutoSizeToImage = false;
			this.btnPlayBackSave.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackSave.ButtonImage")));
			this.btnPlayBackSave.ButtonImage_Click = null;
			this.btnPlayBackSave.ButtonImage_Disabled = null;
			this.btnPlayBackSave.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackSave.ButtonImage_Over")));
			this.btnPlayBackSave.ButtonImage_Region = null;
			this.btnPlayBackSave.Name = "btnPlayBackSave";
			this.btnPlayBackSave.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackSave.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackSave.Click += new System.EventHandler(this.btnPlayBackSave_Click);
			// 
			// btnPlayBackStart
			// 
			this.btnPlayBackStart.AccessibleDescription = null;
			this.btnPlayBackStart.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackStart, "btnPlayBackStart");
			this.btnPlayBackStart.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackStart.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackStart.Appearance.Options.UseFont = true;
			this.btnPlayBackStart.Appearance.Options.UseForeColor = true;
			this.btnPlayBackStart.AutoSizeToImage = false;
			this.btnPlayBackStart.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackStart.ButtonImage")));
			this.btnPlayBackStart.ButtonImage_Click = ((System.Drawing.Image)(resources.GetObject("btnPlayBackStart.ButtonImage_Click")));
			this.btnPlayBackStart.ButtonImage_Disabled = null;
			this.btnPlayBackStart.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackStart.ButtonImage_Over")));
			this.btnPlayBackStart.ButtonImage_Region = null;
			this.btnPlayBackStart.ButtonType = TeldaliaButtonTypeEnum.Check;
			this.btnPlayBackStart.Name = "btnPlayBackStart";
			this.btnPlayBackStart.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackStart.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackStart.Click += new System.EventHandler(this.btnPlayBackStart_Click);
			// 
			// btnPlayBackRole
			// 
			this.btnPlayBackRole.AccessibleDescription = null;
			this.btnPlayBackRole.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackRole, "btnPlayBackRole");
			this.btnPlayBackRole.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackRole.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackRole.Appearance.Options.UseFont = true;
			this.btnPlayBackRole.Appearance.Options.UseForeColor = true;
			this.btnPlayBackRole.AutoSizeToImage = false;
			this.btnPlayBackRole.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackRole.ButtonImage")));
			this.btnPlayBackRole.ButtonImage_Click = null;
			this.btnPlayBackRole.ButtonImage_Disabled = null;
			this.btnPlayBackRole.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackRole.ButtonImage_Over")));
			this.btnPlayBackRole.ButtonImage_Region = null;
			this.btnPlayBackRole.Name = "btnPlayBackRole";
			this.btnPlayBackRole.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackRole.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			// 
			// btnPlayBackDel
			// 
			this.btnPlayBackDel.AccessibleDescription = null;
			this.btnPlayBackDel.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackDel, "btnPlayBackDel");
			this.btnPlayBackDel.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackDel.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackDel.Appearance.Options.UseFont = true;
			this.btnPlayBackDel.Appearance.Options.UseForeColor = true;
			this.btnPlayBackDel.AutoSizeToImage = false;
			this.btnPlayBackDel.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackDel.ButtonImage")));
			this.btnPlayBackDel.ButtonImage_Click = null;
			this.btnPlayBackDel.ButtonImage_Disabled = null;
			this.btnPlayBackDel.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackDel.ButtonImage_Over")));
			this.btnPlayBackDel.ButtonImage_Region = null;
			this.btnPlayBackDel.Name = "btnPlayBackDel";
			this.btnPlayBackDel.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackDel.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			// 
			// btnPlayBackNext
			// 
			this.btnPlayBackNext.AccessibleDescription = null;
			this.btnPlayBackNext.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackNext, "btnPlayBackNext");
			this.btnPlayBackNext.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackNext.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackNext.Appearance.Options.UseFont = true;
			this.btnPlayBackNext.Appearance.Options.UseForeColor = true;
			this.btnPlayBackNext.AutoSizeToImage = false;
			this.btnPlayBackNext.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackNext.ButtonImage")));
			this.btnPlayBackNext.ButtonImage_Click = null;
			this.btnPlayBackNext.ButtonImage_Disabled = null;
			this.btnPlayBackNext.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackNext.ButtonImage_Over")));
			this.btnPlayBackNext.ButtonImage_Region = null;
			this.btnPlayBackNext.Name = "btnPlayBackNext";
			this.btnPlayBackNext.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackNext.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackNext.Click += new System.EventHandler(this.btnPlayBackNext_Click);
			// 
			// btnPlayBackPre
			// 
			this.btnPlayBackPre.AccessibleDescription = null;
			this.btnPlayBackPre.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackPre, "btnPlayBackPre");
			this.btnPlayBackPre.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackPre.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackPre.Appearance.Options.UseFont = true;
			this.btnPlayBackPre.Appearance.Options.UseForeColor = true;
			this.btnPlayBackPre.AutoSizeToImage = false;
			this.btnPlayBackPre.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPre.ButtonImage")));
			this.btnPlayBackPre.ButtonImage_Click = null;
			this.btnPlayBackPre.ButtonImage_Disabled = null;
			this.btnPlayBackPre.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPre.ButtonImage_Over")));
			this.btnPlayBackPre.ButtonImage_Region = null;
			this.btnPlayBackPre.Name = "btnPlayBackPre";
			this.btnPlayBackPre.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackPre.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackPre.Click += new System.EventHandler(this.btnPlayBackPre_Click);
			// 
			// btnPlayBackStop
			// 
			this.btnPlayBackStop.AccessibleDescription = null;
			this.btnPlayBackStop.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackStop, "btnPlayBackStop");
			this.btnPlayBackStop.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackStop.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackStop.Appearance.Options.UseFont = true;
			this.btnPlayBackStop.Appearance.Options.UseForeColor = true;
			this.btnPlayBackStop.AutoSizeToImage = false;
			this.btnPlayBackStop.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackStop.ButtonImage")));
			this.btnPlayBackStop.ButtonImage_Click = null;
			this.btnPlayBackStop.ButtonImage_Disabled = null;
			this.btnPlayBackStop.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackStop.ButtonImage_Over")));
			this.btnPlayBackStop.ButtonImage_Region = null;
			this.btnPlayBackStop.Name = "btnPlayBackStop";
			this.btnPlayBackStop.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackStop.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackStop.Click += new System.EventHandler(this.btnPlayBackStop_Click);
			// 
			// btnPlayBackPlay
			// 
			this.btnPlayBackPlay.AccessibleDescription = null;
			this.btnPlayBackPlay.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackPlay, "btnPlayBackPlay");
			this.btnPlayBackPlay.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackPlay.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackPlay.Appearance.Options.UseFont = true;
			this.btnPlayBackPlay.Appearance.Options.UseForeColor = true;
			this.btnPlayBackPlay.AutoSizeToImage = false;
			this.btnPlayBackPlay.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPlay.ButtonImage")));
			this.btnPlayBackPlay.ButtonImage_Click = null;
			this.btnPlayBackPlay.ButtonImage_Disabled = null;
			this.btnPlayBackPlay.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackPlay.ButtonImage_Over")));
			this.btnPlayBackPlay.ButtonImage_Region = null;
			this.btnPlayBackPlay.Name = "btnPlayBackPlay";
			this.btnPlayBackPlay.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackPlay.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackPlay.Click += new System.EventHandler(this.btnPlayBackPlay_Click);
			// 
			// btnPlayBackReverse
			// 
			this.btnPlayBackReverse.AccessibleDescription = null;
			this.btnPlayBackReverse.AccessibleName = null;
            resources.ApplyResources(this.btnPlayBackReverse, "btnPlayBackReverse");
			this.btnPlayBackReverse.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPlayBackReverse.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnPlayBackReverse.Appearance.Options.UseFont = true;
			this.btnPlayBackReverse.Appearance.Options.UseForeColor = true;
			this.btnPlayBackReverse.AutoSizeToImage = false;
			this.btnPlayBackReverse.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPlayBackReverse.ButtonImage")));
			this.btnPlayBackReverse.ButtonImage_Click = null;
			this.btnPlayBackReverse.ButtonImage_Disabled = null;
			this.btnPlayBackReverse.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPlayBackReverse.ButtonImage_Over")));
			this.btnPlayBackReverse.ButtonImage_Region = null;
			this.btnPlayBackReverse.Name = "btnPlayBackReverse";
			this.btnPlayBackReverse.TextPosition = new System.Drawing.Point(0, 0);
			this.btnPlayBackReverse.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Center;
			this.btnPlayBackReverse.Click += new System.EventHandler(this.btnPlayBackReverse_Click);
		
		#endregion
		// 
		// PlaybackDockPanel
		// 
		this.AccessibleDescription = null;
		this.AccessibleName = null;
		this.Appearance.Font = new System.Drawing.Font("Tahoma", 9);
		this.Appearance.Options.UseFont = true;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		resources.ApplyResources(this, "$this");
		this.BackgroundImage = null;
		this.Controls.Add(this.panAlarmPlayback);
		this.Name = "PlaybackDockPanel";
		this.panAlarmPlayback.ResumeLayout(false);
		this.panAlarmPlayback.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.comboPlayBackAudio.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditBookMarkMemo.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditBookMarkTitle.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditMinute.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditHour.Properties)).EndInit();
		this.ResumeLayout(false);
		
	}
	}
}
