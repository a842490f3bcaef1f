/*
 * Builds the alarm manager page model: it creates thumbnail, list, live, advanced-information and
 * check child models, registers them by AlarmChildModuleType and returns them on request. Three
 * seconds after construction a one-shot WinForms timer subscribes to the connection's EventFired.
 * From then on each fired event is screened by log, alarm flag, event type, module type and the
 * current filter before it is pushed to the thumbnail and list models. Tile size changes go to the
 * thumbnail model and are stored in user settings. Dispose unsubscribes, disposes the list and
 * thumbnail models and drops the child map, so any event that arrives later is ignored.
 */
using Teldalia.Client.PresentationModel.AlarmManager;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;
using System.Windows.Forms;
namespace Teldalia.Client.PresentationModel.NewAlarmManager
{
public class PmodNewAlarmManager : PmodAlarmPageBase, IClientModulePM
{
    #region Fields

    /// <summary>
    /// Module instance number passed to the constructor; it also decides the title suffix.
    /// </summary>
    private int _moduleCount = 0;
    private AlarmCommands _alarmCommands = new AlarmCommands();
    private Dictionary<AlarmChildModuleType, IPresentationModel> _dicChildPmods = new Dictionary<AlarmChildModuleType, IPresentationModel>();
    private IList<FilterSetting> _currentFilter;
    private bool _isFullScreen;

    private PmodAlarmThumbnails _pmodAlarmThumbnails;
    private PmodAlarmList _pmodAlarmList;
    private PmodAlarmPlayback _pmodAlarmPlayback;
    private PmodAlarmLive _pmodAlarmLive;
    private PmodAdvancedInformations _pmodAlarmGeneral;
    private PmodAlarmCheck _pmodAlarmCheck;



    /// <summary>
    /// One-shot delay before subscribing to connection events; it is set to null once it has fired,
    /// which is how Dispose tells whether it is still pending.
    /// </summary>
    private Timer _alarmEventDelaytimer = new Timer();
    #endregion

    #region Constructors
    public PmodNewAlarmManager(int count, PmodRemoteClient model, ClientModuleType clientType)
        : base(model, clientType)
    {
        // Only a second or later instance gets a numbered title, e.g. count 2 gives " - 2" while
        // count 1 gives no suffix.
        string txt = count > 1 ? " - " + count : "";
        this.Title = Global.GetClientModuleTypeDisplayName(clientType) + txt;
        _alarmCommands = new AlarmCommands();
        InitControl(model, count);
    }
    #endregion

    #region Presentation Model Members
    public ICommandsModel CommandsModel
    {
        get { return _alarmCommands; }
    }
    public string Title { get; private set; }


    public int Count
    {
        get { return _moduleCount; }
    }

    public new ClientModuleType ClientModuleType
    {
        get
        {
            return base.ClientModuleType;
        }
    }

    /// <summary>
    /// Plain stored flag; setting it raises no PropertyChanged.
    /// </summary>
    public bool IsFullScreen
    {
        get
        {
            return _isFullScreen;
        }
        set
        {
            _isFullScreen = value;
        }
    }


    #endregion

    #region Private Methods

    /// <summary>
    /// The child models are created before the event subscription exists, so Connection_EventFired
    /// never sees unset thumbnail or list fields.
    /// </summary>
    private void InitControl(PmodRemoteClient model, int count)
    {
        _moduleCount = count;
        _pmodAlarmThumbnails = new PmodAlarmThumbnails(model);
        _pmodAlarmList = new PmodAlarmList(model, this.ClientModuleType);
        _pmodAlarmLive = new PmodAlarmLive(model);
        _pmodAlarmGeneral = new PmodAdvancedInformations(model);
        _pmodAlarmCheck = new PmodAlarmCheck(model);

        // Dictionary.Add throws on a repeated key, so InitControl must run only once per instance.
        _dicChildPmods.Add(AlarmChildModuleType.Thumbnails, _pmodAlarmThumbnails);
        _dicChildPmods.Add(AlarmChildModuleType.AlarmList, _pmodAlarmList);
        _dicChildPmods.Add(AlarmChildModuleType.AlarmLive, _pmodAlarmLive);
        _dicChildPmods.Add(AlarmChildModuleType.AdvancedInformation, _pmodAlarmGeneral);
        _dicChildPmods.Add(AlarmChildModuleType.AlarmCheck, _pmodAlarmCheck);



        PmodAlarmThumbnailsSetting();
        PmodAlarmListSetting();


        // Events fired during the first 3000 ms after construction are not received by this page;
        // a WinForms timer ticks on the UI message loop, so the subscription happens on the UI
        // thread.
        _alarmEventDelaytimer.Interval = 3000;
        _alarmEventDelaytimer.Tick += OnTimer;
        _alarmEventDelaytimer.Start();
    }
    private void OnTimer(object sender, System.EventArgs e)
    {
        // Subscribing here rather than in the constructor is what creates the delay; the timer is
        // then stopped and dropped so this runs once.
        this.Connection.EventFired += Connection_EventFired;
        _alarmEventDelaytimer.Stop();
        _alarmEventDelaytimer = null;

    }

    private void PmodAlarmThumbnailsSetting()
    {
        // Only the plain AlarmManager module type listens for thumbnail selection changes.
        if (this.ClientModuleType != ClientModuleType.AlarmManager) return;
        _pmodAlarmThumbnails.ChangedSelectedThumbnail +=
            PmodAlarmThumbnails_ChangedSelectedThumbnail;
    }
    private void PmodAlarmListSetting()
    {

    }

    #endregion

    #region Public Methods
    public IPresentationModel GetPresentationModelForChild(AlarmChildModuleType type)
    {
        // Returns null for any type not registered in InitControl.
        if (!_dicChildPmods.ContainsKey(type)) return null;
        return _dicChildPmods[type];
    }

    public void SetTileSize(string tileSize)
    {
        // Expects two integers joined by 'x', e.g. "4x3" gives SetTileSizeChange(4, 3); a string
        // without 'x' fails on arrSize[1], and non-numeric parts make Convert.ToInt32 throw.
        string[] arrSize = tileSize.Split(new char[] { 'x' });
        _pmodAlarmThumbnails.SetTileSizeChange(Convert.ToInt32(arrSize[0]), Convert.ToInt32(arrSize[1]));
        // The original string, not the parsed numbers, is what gets persisted.
        this.DataModel.UserSettings.SetSettingValue(UserSettingNames.AlarmManagerTileSize, tileSize);

    }

    public override void Dispose()
    {
        // Unsubscribes first so no further event reaches the child models disposed below.
        Connection.EventFired -= new EventHandler<EventFiredArgs>(Connection_EventFired);
        _pmodAlarmList.Dispose();
        _pmodAlarmThumbnails.Dispose();
        // With the map null, any event still being delivered returns early in
        // Connection_EventFired.
        _dicChildPmods = null;
        _alarmCommands = null;
        // Non-null only when disposed before the first tick; stopping it here keeps OnTimer from
        // subscribing after disposal.
        if (_alarmEventDelaytimer != null)
        {
            _alarmEventDelaytimer.Stop();
            _alarmEventDelaytimer.Dispose();
            _alarmEventDelaytimer = null;
        }

        _currentFilter = null;
    }


    #region Pmod event handler

    /// <summary>
    /// 이벤트 발생
    /// </summary>
    private void Connection_EventFired(object sender, EventFiredArgs e)
    {
        // Events without an EventLog, events arriving after Dispose and non-alarm events are
        // dropped, in that order.
        if (e.EventInstance.EventLog == null) return;
        if (_dicChildPmods == null)
        {
            return;
        }
        if (!e.EventInstance.IsAlarmEvent) return;
        // Area monitor pages keep only BusStopEntry alarms; every other page type drops them.
        if (ClientModuleType == ClientModuleType.AreaMonitorAlarmManager)
        {
            if (e.EventInstance.EventType != EventTypeEnum.BusStopEntry) return;
        }
        else
        {
            if (e.EventInstance.EventType == EventTypeEnum.BusStopEntry) return;
        }

        // TestPointVideoLost is dropped for every page type.
        if (e.EventInstance.EventType == EventTypeEnum.TestPointVideoLost) return;

        // A forwarded event must match _currentFilter and also be a test-point type or carry an
        // alarm camera.
        if (Filter.IsEventFilterMatch(e.EventInstance, _currentFilter))
        {
            if (e.EventInstance.EventType == EventTypeEnum.TestPointVideoLost ||
                e.EventInstance.EventType == EventTypeEnum.TestPointPresetMove ||
                e.EventInstance.EventType == EventTypeEnum.TestPointViewOpen ||
                e.EventInstance.AlarmCamera != null)
            {
                // Only the AlarmManager module type forwards the event, to the thumbnails first
                // and then to the list.
                if (this.ClientModuleType == ClientModuleType.AlarmManager)
                {
                    _pmodAlarmThumbnails.AddNewAlarm(e.EventInstance);
                    _pmodAlarmList.AddNewAlarm(e.EventInstance);
                }
            }
        }
    }
    private void PmodAlarmThumbnails_ChangedSelectedThumbnail(object sender, EventFiredArgs e)
    {
    }
    private void PmodAlarmGeneral_ChangedSelectedAlarms(object sender, EventFiredArgs e)
    {
    }
    #endregion
    #endregion

    #region Events

    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(string propName)
    {
        if (this.PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
    }
    public event EventHandler ChangedSelectedAlarm;
    /// <summary>
    /// The alarm itself is passed as sender, so subscribers read it from sender rather than from
    /// the args.
    /// </summary>
    private void OnChangedSelectedAlarm(EventInstance evt)
    {
        if (ChangedSelectedAlarm != null)
            ChangedSelectedAlarm(evt, EventArgs.Empty);
    }
    #endregion
}
}
