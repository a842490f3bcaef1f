/*
 * Serves as the top-level model of the recognition admin tool: it wraps the client context to
 * expose the connection, data model, user, video manager and system settings, and creates seven
 * child page models that receive this object and are returned by page type. On construction it
 * starts video services for all camera types, builds the children, then loads a saved
 * configuration from a binary file through a binder that limits which types may be deserialized.
 * SaveOptionsBinarySerialize writes the configuration back to the same path. It also builds
 * recognition image file paths in two layouts, measures strings in non-zero UTF-16 bytes and saves
 * images as JPEG, BMP or GIF.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.Controls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Teldalia.Common.Client;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization;

namespace Teldalia.Client.PresentationModel.RecognitionAdminToolModel
{
    public class PmodRecognitionAdminTool : IPresentationModel, INotifyPropertyChanged, IDisposable
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; every connection-based property reads through it.
        /// </summary>
        private IRecognitionAdminToolContext context;

        private PmodRecognitionAdminToolCreateFiles pmodRecognitionAdminToolCreateFiles;
        private PmodRecognitionAdminToolNewCreateFiles pmodRecognitionAdminToolNewCreateFiles;
        private PmodRecognitionAdminToolDigitalBoard pmodRecognitionAdminToolDigitalBoard;
        private PmodRecognitionAdminToolSearch pmodRecognitionAdminToolSearch;
        private PmodRecognitionAdminToolStatistics pmodRecognitionAdminToolStatistics;
        private PmodRecognitionRemotePowerController pmodRecognitionRemotePowerController;
        private PmodRemoteAutoRecognitionControl pmodRemoteAutoRecognitionControl;

        // 설정 값들 (설정 폼은 재호출 시 사라지기 때문에 별도 관리)
        private Dictionary<RecognitionAdminToolPageType, IPresentationModel> dicChildPmods = new Dictionary<RecognitionAdminToolPageType, IPresentationModel>();
        /// <summary>
        /// Starts as a default instance and is replaced, not updated, when a saved file is read.
        /// </summary>
        private RecognitionAdminToolConfiguration configuration = new RecognitionAdminToolConfiguration();
        /// <summary>
        /// List exposed through FtpUpLoadList; its setter replaces the instance, null included.
        /// </summary>
        private List<string> _ftpUploadList = new List<string>();
        #endregion

        #region Constructors

        public PmodRecognitionAdminTool(IClientContextBase clientContext)
        {
            // An explicit cast: a context not implementing IRecognitionAdminToolContext throws
            // InvalidCastException, and a null context leaves this null, so InitControl then fails
            // on the null VideoManager.
            context = (IRecognitionAdminToolContext)clientContext;
            InitControl();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 연결 정보
        /// </summary>
        public BRANELORConnection Connection
        {
            get
            {
                if (context == null) return null;
                // Returns null if the context's connection is not a BRANELORConnection.
                return context.Connection as BRANELORConnection;
            }
        }
        /// <summary>
        /// 데이터 모델
        /// </summary>
        public DataModel DataModel
        {
            get
            {
                if (context == null) return null;
                // Reads context.Connection directly, so unlike Connection it does not depend on
                // the BRANELORConnection cast.
                return context.Connection.Data as DataModel;
            }
        }

        public User CurrentUser
        {
            get
            {
                if (Connection == null) return null;
                return Connection.User;
            }
        }

        public VideoManager VideoManager
        {
            get
            {
              
                if (context == null) return null;
               return context.Connection.VideoManager as VideoManager;
            }
        }

        /// <summary>
        /// 시스템 설정 관리자
        /// </summary>
        public SystemSettingsManager SystemSettings
        {
            get
            {
                if (DataModel == null) return null;
                return DataModel.SystemSettings;
            }
        }

        /// <summary>
        /// 인식 관리 도구 설정 정보
        /// </summary>
        public RecognitionAdminToolConfiguration Configuration
        {
            // Returns whichever instance is current; ReadClassBinaryDeserialize swaps it, so a
            // reference kept earlier points to the old object.
            get { return configuration; }
        }
        /// <summary>
        /// Ftp Upload 쓰레드의 리스트 목록을 저장
        /// </summary>
        public List<String> FtpUpLoadList
        {
            get { return _ftpUploadList; }
            set { _ftpUploadList = value; }
        }
        #endregion

        #region Private Methods

        private void InitControl()
        {
            // Video services start before any child model is built.
            VideoManager.StartVideoServices(CameraType.All);
            // Each child gets this instance, giving it the connection, configuration and helper
            // methods defined here.
            pmodRecognitionAdminToolCreateFiles = new PmodRecognitionAdminToolCreateFiles(this);
            pmodRecognitionAdminToolNewCreateFiles = new PmodRecognitionAdminToolNewCreateFiles(this);
            pmodRecognitionAdminToolDigitalBoard = new PmodRecognitionAdminToolDigitalBoard(this);
            pmodRecognitionAdminToolSearch = new PmodRecognitionAdminToolSearch(this);
            pmodRecognitionAdminToolStatistics = new PmodRecognitionAdminToolStatistics(this);
            pmodRecognitionRemotePowerController = new PmodRecognitionRemotePowerController(this);
            pmodRemoteAutoRecognitionControl = new PmodRemoteAutoRecognitionControl(this);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionAdminToolCreateFiles, pmodRecognitionAdminToolCreateFiles);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionAdminToolNewCreateFiles, pmodRecognitionAdminToolNewCreateFiles);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionAdminToolDigitalBoard, pmodRecognitionAdminToolDigitalBoard);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionAdminToolSearch, pmodRecognitionAdminToolSearch);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionAdminToolStatistics, pmodRecognitionAdminToolStatistics);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionRemotePowerController, pmodRecognitionRemotePowerController);
            dicChildPmods.Add(RecognitionAdminToolPageType.RecognitionRemoteAutoRecognitionControl, pmodRemoteAutoRecognitionControl);
            // Runs after the children are built, so during their construction Configuration still
            // holds the default instance.
            ReadClassBinaryDeserialize();
        }

        #endregion

        #region Public Methods
        public IPresentationModel GetPresentationModelForChild(RecognitionAdminToolPageType type)
        {
            // Returns null for any page type not registered in InitControl.
            if (!dicChildPmods.ContainsKey(type)) return null;
            return dicChildPmods[type];
        }

        /// <summary>
        /// 로그 아웃
        /// </summary>
        public void LogOff()
        {
            context.LogOff();
        }
        /// <summary>
        /// 프로그램을 종료한다.
        /// </summary>
        public void ExitApplication()
        {
            context.ExitApplication();
        }
        /// <summary>
        /// 환경 설정 완료 이벤트
        /// BinarySerialize를 사용한다.
        /// </summary>
        public void SaveOptionsBinarySerialize()
        {
            // File.Create truncates an existing file first, so a failing Serialize leaves an empty
            // or partial file; finally still closes the stream.
            Stream stream = File.Create(GlobalProperties.RecognitionAdminToolConfigPath);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(stream, configuration);
            }
            finally
            {
                stream.Close();
            }
        }
        public void ReadClassBinaryDeserialize()
        {
            // With no file, the current configuration is kept.
            if (!File.Exists(GlobalProperties.RecognitionAdminToolConfigPath)) return;
            Stream stream = File.OpenRead(GlobalProperties.RecognitionAdminToolConfigPath);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The binder limits which types the stream may name; a rejected type makes
                // Deserialize throw SerializationException, which reaches the caller, the
                // constructor included.
                bf.Binder = new ConfigurationBinder();
                // A root object of any other type throws InvalidCastException here.
                configuration = (RecognitionAdminToolConfiguration)bf.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }
        }
        /// <summary>
        /// 문자열의 바이트를 재는 함수
        /// </summary>
        /// <param name="dataText">입력받은 스트링</param>
        /// <returns>스트링의 길이</returns>
        public int GetLength(string dataText)
        {
            // Counts non-zero bytes of the UTF-16LE encoding: "AB" gives 41 00 42 00, so 2; U+AC00
            // encodes as 00 AC and counts 1, while U+AC01 (01 AC) counts 2.
            int nLength = 0;

            foreach (byte nCharFlag in System.Text.Encoding.Unicode.GetBytes(dataText))
            {
                if (nCharFlag != 0) nLength++;
            }
            return nLength;
        }

        /// <summary>
        ///  일반 차량 번호판 인식 파일 생성에 필요한 문자열 리턴
        /// </summary>
        /// <returns></returns>
        public string MakeImageFile(RecognitionSearchLog data, string dirName, string zoNumber)
        {

            // Returns null when there is no image map or any entry in it is null, before touching
            // the file system.
            if (data == null) return null;
            if (data.SelectedImage == null) return null;
            foreach (int key in data.SelectedImage.Keys)
            {
                if (data.SelectedImage[key] == null) return null;
            }
            string filename = dirName;
            // Builds dirName\RecognitionData\yyyy\MM\dd one level at a time, creating each missing
            // folder.
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }

            filename += "\\RecognitionData";
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }
            filename += @"\" + data.RecognitionStartDateTime.Year.ToString("0000");
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }
            filename += @"\" + data.RecognitionStartDateTime.Month.ToString("00");
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }
            filename += @"\" + data.RecognitionStartDateTime.Day.ToString("00");
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }
            // Fourteen-digit yyyyMMddHHmmss timestamp taken from the recognition start time.
            string[] currentDateTimeArr = new string[6];
            currentDateTimeArr[0] = data.RecognitionStartDateTime.Year.ToString("0000");
            currentDateTimeArr[1] = data.RecognitionStartDateTime.Month.ToString("00");
            currentDateTimeArr[2] = data.RecognitionStartDateTime.Day.ToString("00");
            currentDateTimeArr[3] = data.RecognitionStartDateTime.Hour.ToString("00");
            currentDateTimeArr[4] = data.RecognitionStartDateTime.Minute.ToString("00");
            currentDateTimeArr[5] = data.RecognitionStartDateTime.Second.ToString("00");
            string currentDateTimeString = string.Concat(currentDateTimeArr);

            string zoNumberString = data.Description;
            string carNumberString = data.CarNumber;
            // Pads with spaces or trims the last character until the car number is exactly 12
            // bytes in the system default code page; e.g. an 8-byte number gets 4 spaces, and if
            // trimming a double-byte character drops it to 11, one space brings it back to 12. A
            // null CarNumber makes GetBytes throw.
            while (true)
            {
                if (System.Text.Encoding.Default.GetBytes(carNumberString).Length == 12)
                    break;
                else if (System.Text.Encoding.Default.GetBytes(carNumberString).Length > 12)
                    carNumberString = carNumberString.Substring(0, carNumberString.Length - 1);
                else
                    carNumberString += " ";
            }

            // The caller's zoNumber is prefixed to data.Description and fitted to exactly 29 bytes
            // the same way.
            string emptyString = zoNumber + zoNumberString;
            while (true)
            {
                if (System.Text.Encoding.Default.GetBytes(emptyString).Length == 29)
                    break;
                else if (System.Text.Encoding.Default.GetBytes(emptyString).Length > 29)
                    emptyString = emptyString.Substring(0, emptyString.Length - 1);
                else
                    emptyString += " ";
            }
            // The result is a full path with no extension: folder, timestamp, 12-byte car field,
            // 29-byte field, UniqueCode and a trailing "A".
            return filename + '\\' + currentDateTimeString + carNumberString + emptyString + data.UniqueCode + "A";
        }
        /// <summary>
        ///  일반 차량 번호판 인식 파일 생성에 필요한 문자열 리턴
        /// </summary>
        /// <returns></returns>
        public string MakeImageFileEvmeLia(RecognitionSearchLog data, string dirName, string zoNumber)
        {

            if (data == null) return null;
            if (data.SelectedImage == null) return null;
            foreach (int key in data.SelectedImage.Keys)
            {
                if (data.SelectedImage[key] == null) return null;
            }
            string filename = dirName;
            // A single folder dirName\yyyyMMdd; CreateDirectory also makes dirName if it is
            // missing.
            filename = string.Format(@"{0}\{1}{2}{3}", filename, data.RecognitionStartDateTime.Year.ToString("0000"), data.RecognitionStartDateTime.Month.ToString("00"), data.RecognitionStartDateTime.Day.ToString("00"));
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }
            string[] currentDateTimeArr = new string[7];
            currentDateTimeArr[0] = data.RecognitionStartDateTime.Year.ToString("0000");
            currentDateTimeArr[1] = data.RecognitionStartDateTime.Month.ToString("00");
            currentDateTimeArr[2] = data.RecognitionStartDateTime.Day.ToString("00");
            currentDateTimeArr[3] = data.RecognitionStartDateTime.Hour.ToString("00");
            currentDateTimeArr[4] = data.RecognitionStartDateTime.Minute.ToString("00");
            currentDateTimeArr[5] = data.RecognitionStartDateTime.Second.ToString("00");
            // A fixed "000" extends the timestamp to 17 digits.
            currentDateTimeArr[6] = "000";
            string currentDateTimeString = string.Concat(currentDateTimeArr);
            // Unlike MakeImageFile, neither CarNumber nor Description is used, and the fields are
            // joined with underscores, ending in "_A.jpg".
            return filename + '\\' + currentDateTimeString + "_" + zoNumber + "_" + data.UniqueCode + "_A.jpg";
        }
        /// <summary>
        /// 이미지 파일로 저장한다.
        /// </summary>
        /// <returns></returns>
        public bool SaveImageFile(Image image, string saveFile, int filter)
        {
            // An empty path returns false without saving; a null path passes this test and reaches
            // image.Save.
            if (saveFile != "")
            {
                // Filters 1, 2 and 3 select JPEG, BMP and GIF; any other value saves nothing yet
                // still returns true.
                switch (filter)
                {
                    case 1:
                        image.Save(saveFile, ImageFormat.Jpeg);
                        break;
                    case 2:
                        image.Save(saveFile, ImageFormat.Bmp);
                        break;
                    case 3:
                        image.Save(saveFile, ImageFormat.Gif);
                        break;
                }

                return true;
            }
            return false;
        }

        public void Dispose()
        {
        }

        #endregion

        #region Configuration Binder

        /// <summary>
        /// 설정 파일 역직렬화 시 허용된 형식만 불러온다.
        /// </summary>
        private sealed class ConfigurationBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the type from the names in the stream; names that do not resolve are
            /// rejected.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null)
                    throw new SerializationException("Type not allowed: " + typeName);
                // Any type from the assembly defining RecognitionAdminToolConfiguration is
                // accepted as is.
                if (type.Assembly == typeof(RecognitionAdminToolConfiguration).Assembly)
                    return type;

                string name = type.Assembly.GetName().Name;
                // Other types pass only from the mscorlib, System or System.Drawing assemblies,
                // and never if they are delegates, the delegate serialization holder or in a
                // System.Security namespace.
                bool knownAssembly = name == "mscorlib" || name == "System" || name == "System.Drawing";
                bool unsafeType = typeof(Delegate).IsAssignableFrom(type)
                    || type.FullName.StartsWith("System.DelegateSerializationHolder")
                    || (type.Namespace != null && type.Namespace.StartsWith("System.Security"));
                if (knownAssembly && !unsafeType)
                    return type;

                throw new SerializationException("Type not allowed: " + typeName);
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// Raises the event with the given sender rather than this, so callers choose the reported
        /// source.
        /// </summary>
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        #endregion
    }
}
