/*
 * Tallies event statistics in plain counter classes. CustomEventTypeData carries one event's type,
 * device id and instance. CustomTrafficEventTypes and CustomAlarmEventTypes each count how many
 * events of each EventTypeEnum value were seen: an Add method raises one field and TotalCount sums
 * them. EventTypeDBData holds one hourly count row per event type id, and QueryParam carries two
 * query strings. No state is shared between instances, and counters start at zero, growing only
 * through Add or by direct assignment to the public fields.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
   /// <summary>
   /// Read-only after construction: all three values come from the constructor and have no setters,
   /// so a changed event needs a new instance.
   /// </summary>
   public class CustomEventTypeData
   {
       private EventTypeEnum currentEventType = EventTypeEnum.TrafficNoneInformation;
       private int deviceID;
       private EventInstance eventInstance;

       public CustomEventTypeData(EventTypeEnum eventType, int deviceID, EventInstance eventInstance)
       {
           currentEventType = eventType;
           this.deviceID = deviceID;
           this.eventInstance = eventInstance;
       }

       public EventTypeEnum CurrentEventType
       {
           get { return currentEventType; }
       }

       public int DeviceID
       {
           get { return deviceID; }
       }

       public EventInstance EventInstance
       {
           get { return eventInstance; }
       }
   }
   /// <summary>
   /// Counts traffic events by type. The public int fields start at zero and can also be set
   /// directly, and TotalCount includes whatever they hold.
   /// </summary>
   public class CustomTrafficEventTypes
   {
       public int TrafficJaywalk;
       public int TrafficFlowCongest;
       public int TrafficDelays;
       public int TrafficSlow;
       public int TrafficFlowSmooth ;
       public int TrafficNoneInformation;

       public CustomTrafficEventTypes()
       {
       }

       /// <summary>
       /// Increments the one field that matches trafficType, and any value outside the six traffic
       /// types passes every branch and changes nothing. For example, three calls with TrafficSlow
       /// and one with TrafficDelays leave TrafficSlow at 3, TrafficDelays at 1 and TotalCount at
       /// 4.
       /// </summary>
       public void AddTrafficEventTypes(EventTypeEnum trafficType)
       {
           if(trafficType == EventTypeEnum.TrafficJaywalk)
               TrafficJaywalk++;
           else if (trafficType == EventTypeEnum.TrafficFlowCongest)
               TrafficFlowCongest++;
           else if (trafficType == EventTypeEnum.TrafficDelays)
               TrafficDelays++;
           else if (trafficType == EventTypeEnum.TrafficSlow)
               TrafficSlow++;
           else if (trafficType == EventTypeEnum.TrafficFlowSmooth)
               TrafficFlowSmooth++;
           else if (trafficType == EventTypeEnum.TrafficNoneInformation)
               TrafficNoneInformation++;

       }

       /// <summary>
       /// Computed on each read as the sum of the six counters rather than stored, so it reflects
       /// direct field writes as well as Add calls.
       /// </summary>
       public int TotalCount
       {
           get
           {
               return TrafficJaywalk + TrafficFlowCongest + TrafficDelays + TrafficSlow +TrafficFlowSmooth + TrafficNoneInformation;

           }
       }
   }

    /// <summary>
    /// Counts alarm and video analytics events by type, in the same pattern as the traffic counter.
    /// </summary>
    public class CustomAlarmEventTypes
    {
        public int MotionDetected;
        public int VAObjectPresense;
        public int VAObjectEntered;
        public int VAObjectExited;
        public int VAObjectAppear;
        public int VAObjectDisappear;
        public int VAObjectStopped;
        public int VADwell;
        public int VADirectionViolation;
        public int VASpeedViolation;
        public int VATailgating;
        public int VACameraTamper;
        public int VASmoke;
        public int VAFire;
        public int VALineCounterA;
        public int VALineCounterASum;
        public int VALineCounterB;
        public int VALineCounterBSum;
        public int VAFalling;
        public int VACrashing;
        public int VARemoved;
        public int SensorAck;
        

        public CustomAlarmEventTypes()
        {
            
        }

        /// <summary>
        /// Raises one field per matching alarm type. The line counter directions map by position:
        /// VALineCounterDirectionIN raises VALineCounterA and VALineCounterDirectionOUT raises
        /// VALineCounterB. Types with no branch, including every traffic type, leave all counters
        /// unchanged.
        /// </summary>
        public void AddAlarmEventTypes(EventTypeEnum alarmType)
        {

            if (alarmType == EventTypeEnum.MotionDetected)
                MotionDetected++;
            else if(alarmType == EventTypeEnum.VAObjectPresense)
               VAObjectPresense++;
            else if (alarmType == EventTypeEnum.VAObjectEntered)
               VAObjectEntered++;
            else if (alarmType == EventTypeEnum.VAObjectExited)
               VAObjectExited++;
            else if (alarmType == EventTypeEnum.VAObjectAppear)
                VAObjectAppear++;
            else if(alarmType == EventTypeEnum.VAObjectDisappear)
               VAObjectDisappear++;
            else if (alarmType == EventTypeEnum.VAObjectStopped)
                VAObjectStopped++;
            else if (alarmType == EventTypeEnum.VADwell)
                VADwell++;
            else if (alarmType == EventTypeEnum.VADirectionViolation)
               VADirectionViolation++;
            else if (alarmType == EventTypeEnum.VASpeedViolation)
                VASpeedViolation++;
            else if (alarmType == EventTypeEnum.VATailgating)
               VATailgating++;
            else if (alarmType == EventTypeEnum.VACameraTamper)
                VACameraTamper++;
            else if (alarmType == EventTypeEnum.VASmoke)
                VASmoke++;
            else if (alarmType == EventTypeEnum.VAFire)
               VAFire++;
            else if (alarmType == EventTypeEnum.SensorAck)
               SensorAck++;
            else if (alarmType == EventTypeEnum.VALineCounterDirectionIN)
                VALineCounterA++;

            else if (alarmType == EventTypeEnum.VALineCounterDirectionOUT)
                VALineCounterB++;

            else if (alarmType == EventTypeEnum.VAFalling)
                VAFalling++;
            else if (alarmType == EventTypeEnum.VACrashing)
                VACrashing++;

            else if (alarmType == EventTypeEnum.VARemoved)
                VARemoved++;

        }

        /// <summary>
        /// Sums the twenty counters that AddAlarmEventTypes can raise. VALineCounterASum and
        /// VALineCounterBSum are not part of this sum, so values written to them do not change the
        /// total.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return MotionDetected + VAObjectPresense + VAObjectEntered + VAObjectExited + VAObjectAppear + VAObjectDisappear + VAObjectStopped + VADwell + VADirectionViolation + VASpeedViolation + VATailgating + VACameraTamper + VASmoke + VAFire + VALineCounterA + VALineCounterB + VAFalling + VACrashing + VARemoved + SensorAck;
                    
            }
        }

    }

    /// <summary>
    /// One aggregated row: the hour it covers, the numeric event type id and how many events fell
    /// in that hour.
    /// </summary>
    public class EventTypeDBData
    {
        public int DataHour { get; set; }

        public int EventTypeID { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// Stays 0 unless the four-argument constructor supplies it or it is set afterwards.
        /// </summary>
        public int LineCountSum { get; set; }

        public EventTypeDBData(int dataHour, int eventTypeID, int count)
        {
            DataHour = dataHour;
            EventTypeID = eventTypeID;
            Count = count;
            LineCountSum = 0;
        }

        public EventTypeDBData(int dataHour, int eventTypeID, int count, int lineCountSum)
        {
            DataHour = dataHour;
            EventTypeID = eventTypeID;
            Count = count;
            LineCountSum = lineCountSum;

        }

    }

    /// <summary>
    /// Both strings start empty rather than null, so reading them before assignment yields an empty
    /// string.
    /// </summary>
    public class QueryParam
    {
        public string Qry1 { get; set; }

        public string Qry2 { get; set; }

        public QueryParam()
        {
            Qry1 = string.Empty;
            Qry2 = string.Empty;
        }
    }
}
