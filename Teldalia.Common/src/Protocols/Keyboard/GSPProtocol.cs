/*
 * Turns bytes from a device adapter into program commands for a keyboard controller that sends
 * seven-byte packets. The constructor subscribes to the adapter's DataReceived and AdapterStopped
 * events. deviceAdapter_DataReceived collects bytes into the shared datas list, starting at a 0x7A
 * header. Once seven bytes are held, AnalyzeData checks the checksum and the address against
 * targetID, maps the command byte to a KeyboardControllerKeys value and raises DataAnalyzed. An
 * optional KeyMap is consulted first and replaces the built-in switch when one of its items
 * matches; Dispose detaches the two adapter handlers.
 */
using System;
using System.Collections.Generic;

using System.IO.Ports;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols;

namespace Teldalia.Common.Protocols.Keyboard
{
    public class GSPProtocol : ISerialAnalyzer, IDataAnalyzer, IDisposable
    {
        /// <summary>
        /// Device address this instance accepts; AnalyzeData drops packets whose Address byte
        /// differs.
        /// </summary>
        private int targetID;
        private IDeviceAdapter deviceAdapter;
        private KeyboardKeyMap keyboardKeyMap;

        /// <summary>
        /// Backing delegate for the DataAnalyzed event, changed only through the event's explicit
        /// accessors.
        /// </summary>
        private EventHandler<DeviceCommandEventArgs> dataAnalyzed;

        /// <summary>
        /// Raises DataAnalyzed synchronously on the caller's thread, which for incoming packets is
        /// the thread that raised the adapter's DataReceived; with no subscribers the command is
        /// dropped.
        /// </summary>
        protected void OnDataAnalyzed(DeviceCommandEventArgs e)
        {
            if (dataAnalyzed == null)
                return;

            dataAnalyzed(this, e);
        }

        /// <summary>
        /// Wraps a command that needs no parameter.
        /// </summary>
        protected void OnDataAnalyzed(StandardProgramCommand command)
        {
            OnDataAnalyzed(new DeviceCommandEventArgs(command));
        }

        /// <summary>
        /// Wraps a command with a numeric parameter, in AnalyzeData usually the Data1 byte from
        /// GetCommandValue.
        /// </summary>
        protected void OnDataAnalyzed(StandardProgramCommand command, int commandParam)
        {
            OnDataAnalyzed(new DeviceCommandEventArgs(command, commandParam));
        }

        #region Command and Key Definition
        /// <summary>
        /// Wire values of the packet's Command byte. Past decoding only the member names matter:
        /// GetStandardKey maps each to the KeyboardControllerKeys member of the same name, so
        /// renaming a member here changes which key it produces.
        /// </summary>
        private enum Command : byte
        {
            /// <summary>
            /// 쿼리 함수(대소문자, 모드 표시
            /// </summary>
            Query = 0x00,

            /// <summary>
            /// 화면 분할
            /// </summary>
            Display = 0x01,

            /// <summary>
            /// 오토 시퀀스
            /// </summary>
            AutoSequence = 0x02,

            /// <summary>
            /// 화재 경보
            /// </summary>
            AlarmOut = 0x03,

            /// <summary>
            /// 즉시 녹화
            /// </summary>
            InstantRecord = 0x04,

            /// <summary>
            /// 화면 전환
            /// </summary>
            FullScreen = 0x05,

            /// <summary>
            /// 원격 검색
            /// </summary>
            LiveSearch = 0x06,

            /// <summary>
            /// 역방향 재생
            /// </summary>
            BackwardPlay = 0x07,

            /// <summary>
            /// 정지
            /// </summary>
            PlayStop = 0x08,

            /// <summary>
            /// 순방향 재생
            /// </summary>
            ForwardPlay = 0x09,

            /// <summary>
            /// 화면 확대, 축소
            /// </summary>
            Zoom = 0x0A,

            /// <summary>
            /// 일시 검색
            /// </summary>
            Date = 0x0B,

            /// <summary>
            /// 음성 온오프
            /// </summary>
            Audio = 0x0C,

            /// <summary>
            /// 음량 조절 - 휠에 눌림이 발생하면 빠른 속도로 온 오프된다.
            /// </summary>
            Volume = 0x0D,

            /// <summary>
            /// Func key 값.
            /// </summary>
            Func = 0x0E,

            /// <summary>
            /// 고속 뒤로
            /// </summary>
            Rewind = 0x32,

            /// <summary>
            /// 고속 앞으로
            /// </summary>
            FastForward = 0x33,

            /// <summary>
            /// 한 프레임씩, 고속 이동은 Rewind, FastForward  Command사용.
            /// </summary>
            PlayFause = 0x34,

            /// <summary>
            /// 한 프레임씩 또는 고속 검색 동작 - Jog
            /// </summary>
            Jog = 0x30,

            /// <summary>
            /// 역방향 및 순방향 재생 - Sttuler
            /// </summary>
            Shuttle = 0x31,

            /// <summary>
            /// 좌
            /// </summary>
            Left = 0x10,

            /// <summary>
            /// 우
            /// </summary>
            Right = 0x11,

            /// <summary>
            /// 상
            /// </summary>
            Up = 0x12,

            /// <summary>
            /// 하
            /// </summary>
            Down = 0x13,

            /// <summary>
            /// 엔터
            /// </summary>
            Enter = 0x20,

            /// <summary>
            /// 번호 명령
            /// </summary>
            NumberCommand = 0x21,

            /// <summary>
            /// 해제
            /// </summary>
            Clear = 0x22,

            /// <summary>
            /// 잘못된 값.
            /// </summary>
            Undefined = 0xFF

        } // End : Command

        /// <summary>
        /// Byte offsets in a seven-byte packet, used as list indexes. No tail byte is checked: the
        /// end of a packet is found by length alone, and the last byte holds the checksum.
        /// </summary>
        private enum PacketStructure
        {
            Header = 0,
            Address = 1,
            Command = 2,
            Data1 = 3,
            Data2 = 4,
            Tail = 5,
            CheckSum = 6,
        }
        #endregion

        /// <summary>
        /// Subscribes at once, so the adapter must be non-null; both subscriptions stay until
        /// Dispose.
        /// </summary>
        public GSPProtocol(int id, IDeviceAdapter adapter)
        {
            targetID = id;
            deviceAdapter = adapter;
            deviceAdapter.DataReceived += new EventHandler<DataReceivedEventArgs>(deviceAdapter_DataReceived);
            deviceAdapter.AdapterStopped += new EventHandler(deviceAdapter_AdapterStopped);
        }

        #region Properties
        public int TargetID
        {
            get { return targetID; }
        }

        public IDeviceAdapter Adapter
        {
            get
            {
                return deviceAdapter;
            }
        }

        /// <summary>
        /// Constant identifier string for the protocol type, the same for every instance and target
        /// ID.
        /// </summary>
        public string ProtocolID
        {
            get
            {
                return "713AC1ED-0803-48c8-A8D1-7651A9E2E14E";
            }
        }

        /// <summary>
        /// Optional remapping table; null means AnalyzeData uses only its built-in switch.
        /// </summary>
        public KeyboardKeyMap KeyMap
        {
            get
            {
                return keyboardKeyMap;
            }
            set
            {
                keyboardKeyMap = value;
            }
        }

        /// <summary>
        /// Together with the next three properties this gives default line settings of 9600 baud,
        /// no parity, 8 data bits and one stop bit.
        /// </summary>
        public int DefaultBaudRate
        {
            get { return 9600; }
        }

        public Parity DefaultParity
        {
            get { return Parity.None; }
        }

        public int DefaultDataBits
        {
            get { return 8; }
        }

        //키보드 stop bit 는 one
        public StopBits DefaultStopBits
        {
            get { return StopBits.One; }
        }

        #endregion

        #region Analyzer methods
        /// <summary>
        /// Sums every byte except the last into a byte, so the sum wraps modulo 256, and compares
        /// it with the last byte. For 7A 01 09 00 00 00 the sum is 0x84, so the packet passes only
        /// if its seventh byte is 0x84.
        /// </summary>
        private bool IsCheckSumOK(List<byte> datas)
        {
            byte checkSum = 0;

            for (int index = 0; index < datas.Count - 1; index++)
            {
                checkSum += datas[index];
            }

            /*
             * AD 11-22-01-23-A0-07 : Packet Example
             */
            if (checkSum == datas[datas.Count - 1])
                return true;

            return false;
        }

        /// <summary>
        /// True when the high bit of Data2 is set: 0x85 gives true and 0x05 gives false. The switch
        /// in AnalyzeData uses it to choose between two commands for one key, and the key map
        /// compares it with CheckControlKey.
        /// </summary>
        private bool ControlBitFilled(List<byte> datas)
        {
            return Convert.ToBoolean(datas[(int)PacketStructure.Data2] & 0x80);
        }

        /// <summary>
        /// Convert.ToInt32 on a byte gives 0 to 255 and is never negative; this is the parameter
        /// passed with most commands.
        /// </summary>
        private int GetCommandValue(List<byte> datas)
        {
            // 값의 범위가 0~127이므로 부호를 신경쓰지 않음.
            return Convert.ToInt32(datas[(int)PacketStructure.Data1]);
        }

        // DefaultName 과 Command 갯수가 맞지 않아서 general method 추가
        private KeyboardControllerKeys GetStandardKey(Command command)
        {
            // Maps by member name rather than numeric value, so the two enums may number their
            // members differently. A name missing from KeyboardControllerKeys yields
            // KeyboardControllerKeys.Undefined.
            if (!Enum.IsDefined(typeof(KeyboardControllerKeys), command.ToString()))
                return KeyboardControllerKeys.Undefined;
            return (KeyboardControllerKeys) (Enum.Parse(typeof(KeyboardControllerKeys), command.ToString()));
        }

        // GSP Keyboard 의 Preamble(header) 는 0x7A
        private bool CheckHeader(List<byte> datas)
        {
            // A null or empty list counts as having no header.
            if (datas == null || datas.Count <= 0)
                return false;

            // Only the first byte is tested, so a 0x7A later inside a packet does not restart it.
            if (datas[(int)PacketStructure.Header] == 0x7A)
                return true;

            return false;
        }

        // GSP Keyboard 의 Postamble(tail) Character가 존재하지 않는다. Packet 길이를 확인해야 한다.
        private bool CheckTail(List<byte> datas)
        {
            // With no end marker, seven bytes from header to checksum complete a packet. The
            // receive loop calls AnalyzeData as soon as the count reaches seven, so larger counts
            // do not come from there.
            if (datas != null && datas.Count >= 7)
                return true;

            return false;
        }

        /// <summary>
        /// device에서 클릭하거나 값을 읽어 들이면 datas는 Raw Data가 들어오고
        /// 프로토콜 객체는 targetID를 체크한 뒤 (기기에서 설정한 ID)
        /// 해석된 ProgramCommand로 DataAnalyzed 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="datas"></param>
        private void AnalyzeData(List<byte> datas)
        {
            // Header 검사
            if (!CheckHeader(datas))
            {
                return;
            }

            // Tail 검사
            if (!CheckTail(datas))
            {
                return;
            }

            // Each check returns silently, and the caller clears the buffer afterwards either way,
            // so a rejected packet is simply lost.
            if (!IsCheckSumOK(datas))
            {
                return;
            }

            // 대상 ID 검사
            int ID = Convert.ToInt32(datas[(int)PacketStructure.Address]);
            // Packets addressed to any other ID are ignored without logging.
            if (targetID != ID)
            {
                return;
            }

            #region if else if
            // Data 해석 부분
            //bit 값이랑 vaule 값 구분
            //let Receive raw data, Data1 = X, Data2 = 80 + X or Data2 = 0 - 첫번재 신호는 마스크 비트 셋, 두번째는 클리어
            GSPProtocol.Command receivedCommand = Command.Undefined;
            // A command byte with no Command member, such as 0x40, stays Undefined. GetStandardKey
            // turns it into KeyboardControllerKeys.Undefined, which reaches the default log branch
            // unless the key map matches it.
            if (Enum.IsDefined(typeof(Command), (Command)datas[(int)PacketStructure.Command]))
                receivedCommand = (Command)datas[(int)PacketStructure.Command];

            #region new
            KeyboardControllerKeys key = GetStandardKey(receivedCommand);
            KeyboardKeyMapItem mapItem;

            // 맵핑 테이블이 있는 경우 테이블에 의한 해석 수행.
            if (keyboardKeyMap != null)
            {
                // Looks up through the two-argument overload, which uses a value of 0, so each
                // item's condition is tested against 0 and not against Data1. The first match
                // wins, gets Data1 as its parameter, and the switch below is skipped.
                mapItem = keyboardKeyMap.FindKeyMapItem(key, ControlBitFilled(datas));
                if (mapItem != null)
                {
                    OnDataAnalyzed(mapItem.OutputCommand, GetCommandValue(datas));
                    return;
                }
            }

            // 맵핑 테이블에 없는 경우 기본 해석 수행.
            switch (key)
            {
                // In the built-in mapping several keys have two meanings chosen by the Data2
                // control bit. Without the bit they run their normal function; with it they set
                // one field of the search time: year, month, day, hour, minute or second.
                case KeyboardControllerKeys.Query:
                    OnDataAnalyzed(StandardProgramCommand.QueryRunningFunc);
                    break;
                case KeyboardControllerKeys.Display:
                    // A Data1 of 0 steps the division layout back or forward, chosen by the
                    // control bit. Any other value selects a division directly, with Data1 as its
                    // parameter.
                    if (datas[(int)PacketStructure.Data1] == 0x00)
                    {
                        if (ControlBitFilled(datas))
                        {
                            OnDataAnalyzed(StandardProgramCommand.PreviousDivision);
                        }
                        else
                        {
                            OnDataAnalyzed(StandardProgramCommand.NextDivision);
                        }
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeDivision, GetCommandValue(datas));
                    }
                    break;
                case KeyboardControllerKeys.AutoSequence:
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeSearchTimeYear1, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.ToogleAutoSequence);
                    }
                    break;
                case KeyboardControllerKeys.AlarmOut:
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeSearchTimeMonth, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.FireAlarm, GetCommandValue(datas));
                    }
                    break;
                case KeyboardControllerKeys.Date:
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeSearchTimeDay, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.ToogleSearchTime);
                    }
                    break;
                case KeyboardControllerKeys.Zoom:
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeSearchTimeHour, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.DigitalZoom, GetCommandValue(datas));
                    }
                    break;
                case KeyboardControllerKeys.Audio:
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeSearchTimeMinute, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.ToogleAudio, GetCommandValue(datas));
                    }
                    break;
                case KeyboardControllerKeys.Volume:
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeSearchTimeSecond, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.ChangeVolume, GetCommandValue(datas));
                    }
                    break;
                // 실시간 녹화 기능은 토글형식 - GSPKeboard 수정된 Protocol 에 start는 포함되어있지 않음
                case KeyboardControllerKeys.InstantRecord:
                    // Ignores the control bit and always toggles, with Data1 as the parameter.
                    OnDataAnalyzed(StandardProgramCommand.ToogleInstantRecord, GetCommandValue(datas));
                    break;
                case KeyboardControllerKeys.FullScreen:
                    // With the control bit set, returns to the divided view; with it clear, shows
                    // a single view with Data1 as the parameter.
                    if (ControlBitFilled(datas))
                    {
                        OnDataAnalyzed(StandardProgramCommand.ShowDivisionView);
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.ShowSingleView, GetCommandValue(datas));
                    }
                    break;
                case KeyboardControllerKeys.LiveSearch:
                    OnDataAnalyzed(StandardProgramCommand.ToogleLiveSearchMode);
                    break;
                case KeyboardControllerKeys.BackwardPlay:
                    OnDataAnalyzed(StandardProgramCommand.BackwardPlay);
                    break;
                case KeyboardControllerKeys.PlayStop:
                    OnDataAnalyzed(StandardProgramCommand.PlayStop);
                    break;
                case KeyboardControllerKeys.ForwardPlay:
                    OnDataAnalyzed(StandardProgramCommand.ForwardPlay);
                    break;
                case KeyboardControllerKeys.Left:
                    OnDataAnalyzed(StandardProgramCommand.DirectionLeft);
                    break;
                case KeyboardControllerKeys.Right:
                    OnDataAnalyzed(StandardProgramCommand.DirectionRight);
                    break;
                case KeyboardControllerKeys.Up:
                    OnDataAnalyzed(StandardProgramCommand.DirectionUp);
                    break;
                case KeyboardControllerKeys.Down:
                    OnDataAnalyzed(StandardProgramCommand.DirectionDown);
                    break;
                case KeyboardControllerKeys.Enter:
                    // Only the packet with the control bit set acts; the same key without the bit
                    // produces no command.
                    if (ControlBitFilled(datas))
                        OnDataAnalyzed(StandardProgramCommand.ToogleFullScreen); 
                    break;
                case KeyboardControllerKeys.NumberCommand:
                    OnDataAnalyzed(StandardProgramCommand.SelectTile, GetCommandValue(datas));
                    break;
                case KeyboardControllerKeys.Clear:
                    OnDataAnalyzed(StandardProgramCommand.CloseActiveForm);
                    break;
                case KeyboardControllerKeys.Jog:
                    // The direction comes from Data1 read as a signed byte: 0x80 to 0xFF step
                    // back, and 0x00 to 0x7F step forward.
                    if ((sbyte)datas[(int)PacketStructure.Data1] < 0)
                    {
                        OnDataAnalyzed(StandardProgramCommand.PreviousFrame, GetCommandValue(datas));
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.NextFrame, GetCommandValue(datas));
                    }
                    break;

                case KeyboardControllerKeys.Shuttle:
                    // Data1 as a signed byte gives direction and speed: 0 stops, 3 plays forward
                    // with 3, and 0xFD (-3) plays backward with the magnitude 3.
                    int shuttleCommand = (sbyte)datas[(int)PacketStructure.Data1];
                    if (shuttleCommand == 0)
                    {
                        OnDataAnalyzed(StandardProgramCommand.PlayStop);
                    }
                    else if (shuttleCommand > 0)
                    {
                        OnDataAnalyzed(StandardProgramCommand.ForwardPlay, shuttleCommand);
                    }
                    else
                    {
                        OnDataAnalyzed(StandardProgramCommand.BackwardPlay, Math.Abs(shuttleCommand));
                    }

                    break;
                case KeyboardControllerKeys.PreviousFrame:
                    OnDataAnalyzed(StandardProgramCommand.PreviousFrame);
                    break;
                case KeyboardControllerKeys.NextFrame:
                    OnDataAnalyzed(StandardProgramCommand.NextFrame);
                    break;
                case KeyboardControllerKeys.Pause:
                    OnDataAnalyzed(StandardProgramCommand.PlayStop);
                    break;
                // Func packets are accepted and produce no command.
                case KeyboardControllerKeys.Func:
                    break;
                default:
                    // Logs keys not handled above, including Undefined, with the raw command byte
                    // in hex; a byte of 0x40 logs as 40.
                    LogWriter.WriteLogEntry(String.Format("Program command is not defined - Type : {0}, Command : {1:x}", this.GetType().Name, datas[(int)PacketStructure.Command]));
                    break;

            }
            #endregion
            #endregion
        }
        #endregion

        #region IDataAnalyzer Members

        /// <summary>
        /// These accessors store handlers in dataAnalyzed, which OnDataAnalyzed invokes.
        /// </summary>
        public event EventHandler<DeviceCommandEventArgs> DataAnalyzed
        {
            add { dataAnalyzed = (EventHandler<DeviceCommandEventArgs>)Delegate.Combine(dataAnalyzed, value); }
            remove { dataAnalyzed = (EventHandler<DeviceCommandEventArgs>)Delegate.Remove(dataAnalyzed, value); }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only detaches the handlers and leaves the adapter itself running and undisposed.
        /// Removing a newly built delegate works because delegates compare equal by target and
        /// method, and removing one that is absent does nothing, so a second call has no effect.
        /// </summary>
        public void Dispose()
        {
            if (deviceAdapter != null)
            {
                deviceAdapter.DataReceived -= new EventHandler<DataReceivedEventArgs>(deviceAdapter_DataReceived);
                deviceAdapter.AdapterStopped -= new EventHandler(deviceAdapter_AdapterStopped);
            }
        }

        #endregion

        #region Event handler
        /// <summary>
        /// Drops a partly received packet so that bytes arriving after a restart cannot join stale
        /// ones.
        /// </summary>
        private void deviceAdapter_AdapterStopped(object sender, EventArgs e)
        {
            datas.Clear();
        }

        /// <summary>
        /// Receive buffer shared by the two adapter handlers; between calls it is either empty or
        /// holds the bytes of one packet in progress that starts with 0x7A.
        /// </summary>
        List<byte> datas = new List<byte>();

        private void deviceAdapter_DataReceived(object sender, DataReceivedEventArgs e)
        {
            /// data가 처음 들어옴
            /// Header를 만나면 datas에 저장
            /// CheckHeader(datas)  <= data에 들어온 Header를 체크해서 맞지 않으면 무시한다. 
            /// CheckTail(datas) .. Header가 맞으면 Tail체크
            /// AnalyzeData(datas) <= Tail이 맞으면 해당 ID(기기에서 설정한)가 맞는지 체크
            /// AnalyzeData(datas) 에서 OnDataAnalyzed(DeviceCommandEventArgs e) 이벤트를 발생
            /// AnalyzeData(datas) 안에는 DeviceCommandEventArgs e로 들어온 이벤트에서 각 명령어값들을 정리 (ProgramCommand.cs 값)
            /// 만약 Tail이 맞지 않으면 Header에 의해 다시 datas에 데이터를 쌓고 Tail을 만나면 다시 각각의 처리를 반복한다.

            for (int index = 0; index < e.DataSize; index++)
            {
                datas.Add(e.Datas[index]);
                // A buffer that does not start with 0x7A is cleared at once, so stray bytes are
                // dropped one at a time until a header arrives. For 10 7A a b c d e f, the 10 is
                // dropped and the seven bytes from 7A are analysed.
                if (CheckHeader(datas))
                {
                    // Skipping the Clear below keeps the partial packet for the next byte, even
                    // across separate DataReceived events.
                    if (!CheckTail(datas))
                        continue;

                    // AnalyzeData always gets exactly seven bytes here. The buffer is then cleared
                    // whether or not the packet was accepted, so the next byte has to be a new
                    // header.
                    AnalyzeData(datas);
                }

                datas.Clear();
            }
        }

        #endregion

    }
}
