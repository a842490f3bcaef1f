/*
 * Drives the alarm check page: it tracks the single alarm and the set of alarms picked in a list,
 * offers the lookup lists used to classify an alarm, and writes an AlarmCheck back through a
 * transaction. The four lookup lists are loaded once from the data model when the object is built.
 * A single pick raises AlarmChangedEvent, a multi-pick raises AlarmSaveEvent, and SetAlarmSave and
 * SetSearch raise their events on demand. MultiSelectRecord merges both selections into one list
 * for commands that act on several alarms.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
  public class PmodAlarmCheck : PmodAlarmPageBase
  {
    #region Fields
    EventInstance selectedRecord;
    List<EventInstance> multiSelectedRecord;
    SortedBindingList<AlarmStatus> alarmStatus;
    SortedBindingList<ActionTaken> actionTaken;
    SortedBindingList<AlarmPriority> alarmPriority;
    SortedBindingList<AlarmCategory> alarmCategory;
    #endregion

    #region Event & Delegates
    public event AlarmChangedEvent AlarmChangedEvent;
    public event EventHandler AlarmSaveEvent;
    public event EventHandler AlarmSearchEvent;
    #endregion

    //Constructor
    public PmodAlarmCheck(IClientMainPM model)
      : base(model)
    {
      alarmStatus = DataModel.GetEntityList<AlarmStatus>();
      actionTaken = DataModel.GetEntityList<ActionTaken>();
      alarmPriority = DataModel.GetEntityList<AlarmPriority>();
      alarmCategory = DataModel.GetEntityList<AlarmCategory>();      
    }

    private void CommandsModel_CommandExecuted(object sender, CommandEventArgs e)
    {
      CommandEnum commandEnum = e.Command;
    }
    #region Methods

    //Method: SelectedAlarm
    //
    //Purpose: To update selectedRecord
    //
    public void SelectedAlarm(EventInstance record)
    {
      // A null record keeps the previous selection and raises nothing.
      if (record == null)
        return;

      selectedRecord = record;
      if (AlarmChangedEvent != null)
      {
        AlarmChangedEvent(record);
      }
    }

    public void MultiSelectedAlarm(List<EventInstance> multiRecord)
    {
      if (multiRecord == null)
        return;

      multiSelectedRecord = multiRecord;
      OnAlarmSaveEvent();
    }

    /// <summary>
    /// A clone of the argument is what gets written, so the caller's object is not handed to the
    /// transaction.
    /// </summary>
    public void SaveChanges(AlarmCheck alarmcheck)
    {
      AlarmCheck newAlarmcheck = new AlarmCheck();
      newAlarmcheck = alarmcheck.Clone() as AlarmCheck;

      try
      {
        // The using block disposes the transaction whether or not Commit is reached; an exception
        // from UpdateEntity skips the commit.
        using (TransactionTask transaction = new TransactionTask(this.DataModel))
        {
          transaction.UpdateEntity<AlarmCheck>(newAlarmcheck);
          transaction.Commit();
        }
      }
      catch (Exception ex)
      {
        // Failures are logged and passed on to the caller.
        LogWriter.WriteLogEntry(ex);
        throw;
      }
    }

    public void SetAlarmSave()
    {
      this.OnAlarmSaveEvent();
    }

    public void SetSearch()
    {
      this.OnAlarmSearchEvent();
    }

    //Method: Dispose
    //
    //Purpose: To safely dispose of data members
    public override void Dispose()
    {
    }
    #endregion
    #region Properties
    //複選用
    public EventInstance SelectedRecord
    {
      get { return selectedRecord; }
    }

    public List<EventInstance> MultiSelectRecord
    {
      get
      {
        // Builds a new list on every read. With no multi-selection it gives [A] for selected
        // record A, or an empty list; an empty multi-selection with A gives [A]; a multi-selection
        // [B, C] gives [B, C] and leaves A out.
        List<EventInstance> eventSelectionList = new List<EventInstance>();
        if (multiSelectedRecord == null)
        {
          if (SelectedRecord != null)
            return new List<EventInstance>() { SelectedRecord };
          else
            return eventSelectionList;
        }
        else
        {
          if (multiSelectedRecord.Count == 0 && SelectedRecord != null)
          {
            eventSelectionList.Add(SelectedRecord);
          }
          eventSelectionList.AddRange(multiSelectedRecord);
          return eventSelectionList;
        }
      }
    }

    public SortedBindingList<AlarmStatus> AlarmStatus
    {
      get
      {
        return alarmStatus;
      }
    }


    public SortedBindingList<ActionTaken> ActionTaken
    {
      get
      {
        // Returns the list sorted by ActionTakenID; AlarmStatus and AlarmPriority come back in
        // their stored order.
        return actionTaken.Sort(EntityField.ActionTaken_ActionTakenID);
      }
    }


    public SortedBindingList<AlarmPriority> AlarmPriority
    {
      get
      {
        return alarmPriority;
      }
    }


    public SortedBindingList<AlarmCategory> AlarmCategory
    {
      get
      {
        return alarmCategory.Sort(EntityField.AlarmCategory_AlarmCategoryID);
      }
    }

    #endregion

    #region EventHandler
    protected void OnAlarmSaveEvent()
    {
      if (this.AlarmSaveEvent != null)
      {
        this.AlarmSaveEvent(this, EventArgs.Empty);
      }
    }

    protected void OnAlarmSearchEvent()
    {
      if (this.AlarmSearchEvent != null)
      {
        this.AlarmSearchEvent(this, EventArgs.Empty);
      }
    }

    #endregion
  }
}
