/*
 * Steps through a list of map points and raises NextRadarEvent each time the current point moves
 * on. It advances either on a Windows Forms timer or each time a caller-supplied rotation count
 * reaches RadarRotationCount. StartRadar picks the mode from UseRadarRotationCount and resets the
 * index to 0. In timer mode OnRadarTimer advances the index; in count mode the
 * CompareRotationCount setter does. Both paths wrap to 0 at the end of MapPoints. The settings are
 * serialized, but the index, pause flag, timer, counter and subscribers are not, so they come back
 * as 0, false or null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class AutoRadarSetting
  {
    private List<MapPoint> mapPoints = new List<MapPoint>();
    private int timeInterval;
    private string radarName;
    private int radius;
    private int radarRotationCount;
    private bool useRadarRotationCount;
    [NonSerialized]
    private int currentRadarIndex;
    [NonSerialized]
    private bool pauseRadarTimer;
    [NonSerialized]
    private Timer radarTimer;
    [NonSerialized]
    private int compareRotationCount;
    [NonSerialized]
    private EventHandler nextRadarEventHandler;

    public AutoRadarSetting()
    {
    }

    public AutoRadarSetting(MapPoint mapPoint)
    {
      this.mapPoints.Add(mapPoint);
    }

    public List<MapPoint> MapPoints
    {
      get
      {
        return this.mapPoints;
      }
      set
      {
        this.mapPoints = value;
      }
    }

    public int TimeInterval
    {
      get
      {
        return this.timeInterval;
      }
      set
      {
        this.timeInterval = value;
      }
    }

    public string RadarName
    {
      get
      {
        return this.radarName;
      }
      set
      {
        this.radarName = value;
      }
    }

    public int Radius
    {
      get
      {
        return this.radius;
      }
      set
      {
        this.radius = value;
      }
    }

    public int RadarRotationCount
    {
      get
      {
        return this.radarRotationCount;
      }
      set
      {
        this.radarRotationCount = value;
      }
    }

    public bool UseRadarRotationCount
    {
      get
      {
        return this.useRadarRotationCount;
      }
      set
      {
        this.useRadarRotationCount = value;
      }
    }

    public int CurrentRadarIndex
    {
      get
      {
        return this.currentRadarIndex;
      }
    }

    public int CompareRotationCount
    {
      get
      {
        return this.compareRotationCount;
      }
      set
      {
        this.compareRotationCount = value;
        // Only a value equal to RadarRotationCount advances the index. With RadarRotationCount 3
        // and two points, setting 3 resets the counter to 0 and moves the index from 0 to 1. The
        // next 3 moves it to 2, which equals Count and wraps to 0. The pause flag is not checked
        // on this path.
        if (this.compareRotationCount != this.radarRotationCount)
          return;
        this.compareRotationCount = 0;
        ++this.currentRadarIndex;
        if (this.MapPoints.Count == this.currentRadarIndex)
          this.currentRadarIndex = 0;
        this.OnNextRadarEvent();
      }
    }

    public MapPoint CurrentMapPoint
    {
      get
      {
        // An index past the end, as with an empty MapPoints, yields null instead of throwing.
        if (this.MapPoints.Count > this.currentRadarIndex)
          return this.mapPoints[this.currentRadarIndex];
        else
          return null;
      }
    }

    public event EventHandler NextRadarEvent
    {
      add
      {
        // Handlers are combined under a lock on this instance, so concurrent add and remove calls
        // do not lose subscriptions.
        lock (this)
          this.nextRadarEventHandler = (EventHandler)Delegate.Combine(this.nextRadarEventHandler, value);
      }
      remove
      {
        lock (this)
          this.nextRadarEventHandler = (EventHandler)Delegate.Remove(this.nextRadarEventHandler, value);
      }
    }

    public void StartRadar()
    {
      // Stopping first drops any timer from an earlier start, so repeated starts leave a single
      // timer ticking.
      this.StopRadar();
      this.currentRadarIndex = 0;
      if (this.UseRadarRotationCount)
      {
        this.compareRotationCount = 0;
      }
      else
      {
        this.radarTimer = new Timer();
        // TimeInterval is in seconds: 0 falls back to 60000 ms, and 5 gives 5000 ms.
        if (this.TimeInterval == 0)
          this.radarTimer.Interval = 60000;
        else
          this.radarTimer.Interval = this.TimeInterval * 1000;
        this.radarTimer.Tick -= new EventHandler(this.OnRadarTimer);
        this.radarTimer.Tick += new EventHandler(this.OnRadarTimer);
        this.radarTimer.Start();
      }
    }

    public void StopRadar()
    {
      if (this.radarTimer == null)
        return;
      this.radarTimer.Stop();
      this.radarTimer = null;
    }

    public void PauseRadar()
    {
      // Each call toggles the flag, so a second call resumes; only the timer path honours it.
      this.pauseRadarTimer = !this.pauseRadarTimer;
    }

    private void OnRadarTimer(object sender, EventArgs e)
    {
      if (this.pauseRadarTimer)
        return;
      ++this.currentRadarIndex;
      if (this.MapPoints.Count == this.currentRadarIndex)
        this.currentRadarIndex = 0;
      this.OnNextRadarEvent();
    }

    private void OnNextRadarEvent()
    {
      if (this.nextRadarEventHandler == null)
        return;
      this.nextRadarEventHandler(this, EventArgs.Empty);
    }
  }
}
