/*
 * Holds one beep step: an octave clamped to 0 to 10, a scale note, and a duration and delay each
 * clamped to 0 to 5000, and derives a frequency from octave and note through GetFrequencyBy. Each
 * property setter clamps, skips unchanged values and raises PropertyChanged. The four-argument
 * constructor and the serialization constructor assign the fields directly, so their values are
 * neither clamped nor announced. GetObjectData and the serialization constructor use the same four
 * entry names, and a missing or unreadable entry falls back to that field's default.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Actions
{
    /// <summary>
    /// 음정 아이템 개체
    /// </summary>
    [Serializable]
    public class BeepItem : ActionBase, INotifyPropertyChanged, ISerializable 
    {
        private int _Octave = 4;
        /// <summary>
        /// 음정 계산에 참조하는 옥타브를 가져오거나 설정합니다.
        /// </summary>
        public int Octave
        {
            get { return _Octave; }
            set
            {
                // The raw value is compared first, and an out-of-range value is compared again
                // after clamping. Setting 15 when Octave is already 10 returns without raising
                // PropertyChanged, while setting 15 when it is 4 stores 10 and raises it.
                if (_Octave == value) return;
                if (value < 0)
                {
                    if (_Octave == 0) return;
                    _Octave = 0;
                }
                else
                    if (value > 10)
                    {
                        if (_Octave == 10) return;
                        _Octave = 10;
                    }
                    else
                    {
                        _Octave = value;
                    }
                OnPropertyChanged("Octave");
            }
        }
        private CMajorScale _Scale;
        /// <summary>
        /// 음정 계산에 참조하는 도레미파솔라시를 가져오거나 설정합니다.
        /// </summary>
        public CMajorScale Scale
        {
            get { return _Scale; }
            set
            {
                if (_Scale == value) return;
                _Scale = value;
                OnPropertyChanged("Scale");
            }
        }
        /// <summary>
        /// 음정의 도레미파솔라시 열거형 값의 이름을 가져옵니다.
        /// </summary>
        public string ScaleName
        {
            get { return Scale.ToString(); }
        }
        private int _Duration = 500;
        /// <summary>
        /// 지속시간을 가져오거나 설정합니다.
        /// </summary>
        public int Duration
        {
            get { return _Duration; }
            set
            {
                // Same clamp pattern as Octave with the range 0 to 5000: -20 stores 0, 7000 stores
                // 5000, and a value that clamps to the current one raises no event.
                if (_Duration == value) return;
                if (value < 0)
                {
                    if (_Duration == 0) return;
                    _Duration = 0;
                }
                else
                    if (value > 5000)
                    {
                        if (_Duration == 5000) return;
                        _Duration = 5000;
                    }
                    else
                    {
                        _Duration = value;
                    }
                OnPropertyChanged("Duration");
            }
        }
        private int _Delay = 0;
        /// <summary>
        /// 지연시간을 가져오거나 설정합니다.
        /// </summary>
        public int Delay
        {
            get { return _Delay; }
            set
            {
                // Clamped to 0 to 5000 exactly as Duration is.
                if (_Delay == value) return;
                if (value < 0)
                {
                    if (_Delay == 0) return;
                    _Delay = 0;
                }
                else
                    if (value > 5000)
                    {
                        if (_Delay == 5000) return;
                        _Delay = 5000;
                    }
                    else
                    {
                        _Delay = value;
                    }
                OnPropertyChanged("Delay");
            }
        }
        /// <summary>
        /// 주파수를 가져옵니다.
        /// </summary>
        public int Frequency
        {
            get
            {
                // Computed on each read from the current Octave and Scale, so it has no backing
                // field and no setter.
                return GetFrequencyBy(Octave, Scale);
            }
        }
        /// <summary>
        /// The attribute targets the event's backing delegate field, so subscribers stay out of the
        /// default serialized state.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public override string DisplayText { get { return _Scale.ToString(); } }
        public BeepItem() : base() { }
        /// <summary>
        /// An octave of 12 passed here is stored as 12, bypassing the 0 to 10 clamp; GetFrequencyBy
        /// still keeps the resulting frequency within its limits.
        /// </summary>
        public BeepItem(int octave, CMajorScale scale, int duration, int delay) : base()
        {
            _Octave = octave;
            _Scale = scale;
            _Duration = duration;
            _Delay = delay;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Subscribers are checked first because invoking the event with none attached would
            // dereference null.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Note 기본 음정
        public static int GetFrequencyBy(int octave, CMajorScale scale)
        {
            // Equal-tempered pitch from A4 = 440 Hz. Octave 4 with a scale value of 0 gives
            // exponent (48 - 8 + 0 - 49) / 12 = -0.75, so 440 * 0.5946 = 261.6, truncated to 261.
            // The 12.0 keeps the division fractional. The result is kept within the 37 to 32767 Hz
            // that Console.Beep accepts, so octave 1 C and octave 10 B still play.
            return Math.Min(32767, Math.Max(37, (int)(440 * Math.Pow(2, ((12 * octave - 8 + (int)scale - 49) / 12.0)))));
        }
        #endregion

        #region 역직렬화 구현
        /// <summary>
        /// Each field is read in its own try block, so one missing or mistyped entry resets only
        /// that field; data without "Delay" still restores Octave, Scale and Duration.
        /// </summary>
        public BeepItem(SerializationInfo info, StreamingContext context)
        {
            try { _Octave = info.GetInt32("Octave"); }
            catch { _Octave = 4; }
            try { _Scale = (CMajorScale)info.GetValue("Scale", typeof(CMajorScale)); }
            catch { _Scale = CMajorScale.C; }
            try { _Duration = info.GetInt32("Duration"); }
            catch { _Duration = 500; }
            try { _Delay = info.GetInt32("Delay"); }
            catch { _Delay = 0; }
        }

        /// <summary>
        /// Writes the raw field values under the names the serialization constructor reads back;
        /// event subscribers are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Octave", _Octave);
            info.AddValue("Scale", _Scale);
            info.AddValue("Duration", _Duration);
            info.AddValue("Delay", _Delay);
        }
        #endregion
    }
}
