using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Client
{
	/// <summary>
	/// 응용 프로그램의 상호 운용을 위한 정보를 나타냅니다. 배경에 있는 상호 운용 항목을 Field로 나타냅니다.
	/// </summary>
    [Serializable]
	public class AppInteropInfo
    {
        #region 메소드
        /// <summary>
        /// 분석 파일로 데이터 분석 정보를 내보냅니다.
        /// </summary>
        /// <param name="path">파일(*.dat) 경로</param>
        protected void Save(string path)
        {
            // Serialization failure or an I/O error is logged and swallowed, so the caller cannot
            // tell whether the file was written.
            try
            {
                string xmlString = string.Empty;
                if (!this.SerializeXml<AppInteropInfo>(this, out xmlString)) return;

                // FileMode.Create truncates any previous file. FileShare.Read lets other processes
                // read while it is being written.
                using (FileStream xmlFile = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    StreamWriter writer = new StreamWriter(xmlFile);
                    writer.Write(xmlString);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// 분석 파일로 데이터 분석 정보를 불러옵니다.
        /// </summary>
        /// <param name="path">파일(*.dat) 경로</param>
        /// <returns>불러오기 성공 TRUE, 실패 FALSE</returns>
        protected bool Load(string path)
        {
            try
            {
                // Checked first so that OpenOrCreate below never creates an empty file for a
                // missing path.
                if (!File.Exists(path)) return false;

                string xmlString = string.Empty;
                // FileShare.ReadWrite allows reading a file another program is currently saving,
                // which can yield partial XML. That case fails deserialization and returns false.
                using (FileStream xmlFile = File.Open(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    StreamReader reader = new StreamReader(xmlFile);
                    xmlString = reader.ReadToEnd();
                }

                AppInteropInfo tmp = new AppInteropInfo();
                if (!this.DeserializeXml<AppInteropInfo>(xmlString, out tmp)) 
                    return false;
                else
                {
                    // Only ProcessId and Items are copied, and this instance stays unchanged when
                    // loading fails.
                    this._processId = tmp.ProcessId;
                    this._interopItems = tmp.Items;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// XmlStirng으로 개체의 인스턴스 데이터를 직렬화 합니다.
        /// </summary>
        /// <typeparam name="T">직렬화 할 데이타의 형식</typeparam>
        /// <param name="source">직렬화 할 개체</param>
        /// <param name="xmlString">[출력] 직렬화 결과</param>
        /// <returns>직렬화 성공 TRUE, 실패 FALSE 리턴</returns>
        protected bool SerializeXml<T>(T source, out string xmlString) where T: class
        {
            XmlSerializer xmlSerializer = null;
            StringWriter stringWriter = null;
            xmlString = "";

            try
            {
                xmlSerializer = new XmlSerializer(typeof(T));
                stringWriter = new StringWriter();

                xmlSerializer.Serialize(stringWriter, source);

                xmlString = stringWriter.ToString();
                stringWriter.Close();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// XmlString으로 역직렬화 합니다.
        /// </summary>
        /// <typeparam name="T">개체에 형식</typeparam>
        /// <param name="xmlString">역직렬화 요청 정보 문자열</param>
        /// <param name="target">[출력]결과</param>
        /// <returns>역직렬화 성공 TRUE, 실패 FALSE</returns>
        protected bool DeserializeXml<T>(string xmlString, out T target) where T : class 
        {
            XmlSerializer xmlSerializer = null;
            StringReader stringReader = null;

            target = null;

            try
            {
                if (null == xmlString || xmlString.Length <= 0) return false;

                xmlSerializer = new XmlSerializer(typeof(T));
                stringReader = new StringReader(xmlString);

                target = (T)xmlSerializer.Deserialize(stringReader);
                stringReader.Close();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 특정 상호 운용 필드를 찾습니다.
        /// </summary>
        /// <param name="name">상호 운용 필드의 식별 정보</param>
        /// <returns>찾은 상호 운용 필드 있으면, 객채 반환. 그렇지 않으면 NULL 반환</returns>
        public AppInteropItemBase FindInteropItem(string name)
        {
            // Uses an ordinal, case-sensitive comparison and returns the first match. It throws if
            // Items has been set to null.
            foreach (AppInteropItemBase item in this.Items)
            {
                if (item.Name == name)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// 분석 파일로 데이터 분석 정보를 내보냅니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="type">응용 프로그램 종류</param>
        public void Save(string dirPath, ClientApplicationType type)
        {
            this.Save(dirPath, type, Process.GetCurrentProcess().SessionId);
        }
        /// <summary>
        /// 지정된 세션 식별해서 분석 파일로 데이터 분석 정보를 내보냅니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="type">응용 프로그램 종류</param>
        /// <param name="sessionID"></param>
        public void Save(string dirPath, ClientApplicationType type, int sessionID)
        {
            this.Save(dirPath, type.ToString(), sessionID);
        }
        /// <summary>
        /// 분석 파일로 데이터 분석 정보를 내보냅니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="appName">응용 프로그램 이름</param>
        public void Save(string dirPath, string appName)
        {
            this.Save(dirPath, appName, Process.GetCurrentProcess().SessionId);
        }
        /// <summary>
        /// 지정된 세션 식별해서 분석 파일로 데이터 분석 정보를 내보냅니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="appName">응용 프로그램 이름</param>
        /// <param name="sessionID"></param>
        public void Save(string dirPath, string appName, int sessionID)
        {
            if (!Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);

            // File name pattern is "{appName}_{sessionID}.dat". For example, app "Main" in session
            // 2 gives Main_2.dat. Load must build the same name.
            this.Save(Path.Combine(dirPath, string.Format("{0}_{1}.dat", appName, sessionID)));
        }
        //---------------------------------------------------------------------------------
        /// <summary>
        /// 분석 파일로 데이터 분석 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="type">응용 프로그램 종류</param>
        public void Load(string dirPath, ClientApplicationType type)
        {
            this.Load(dirPath, type, Process.GetCurrentProcess().SessionId);
        }
        /// <summary>
        /// 지정된 세션 식별해서 분석 파일로 데이터 분석 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="type">응용 프로그램 종류</param>
        /// <param name="sessionID">세션 번호</param>
        public void Load(string dirPath, ClientApplicationType type, int sessionID)
        {
            this.Load(dirPath, type.ToString(), sessionID);
        }
        /// <summary>
        /// 지정된 세션 식별해서 분석 파일로 데이터 분석 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="appName">응용 프로그램 이름</param>
        /// <param name="sessionID">세션 번호</param>
        public void Load(string dirPath, string appName, int sessionID)
        {
            // Must mirror the name built by Save so that programs in the same session find each
            // other's file.
            this.Load(Path.Combine(dirPath, string.Format("{0}_{1}.dat", appName, sessionID)));
        }
        /// <summary>
        /// 지정한 응용 프로그램 상호 운용 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="type">응용 프로그램 종류</param>
        /// <returns>응용프로그램 상호 운용 정보를 담은 인스턴스</returns>
        public static AppInteropInfo LoadFrom(string dirPath, ClientApplicationType type)
        {
            return LoadFrom(dirPath, type, System.Diagnostics.Process.GetCurrentProcess().SessionId);
        }
        /// <summary>
        /// 지정한 세션 번호에 있을 때 응용 프로그램 상호 운용 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="type">응용 프로그램 종류</param>
        /// <param name="sessionID">세션 번호</param>
        /// <returns>응용프로그램 상호 운용 정보를 담은 인스턴스</returns>
        public static AppInteropInfo LoadFrom(string dirPath, ClientApplicationType type, int sessionID)
        {
            return LoadFrom(dirPath, type.ToString(), sessionID);
        }
        /// <summary>
        /// 지정한 응용 프로그램 상호 운용 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="appName">응용 프로그램 이름</param>
        /// <returns>응용프로그램 상호 운용 정보를 담은 인스턴스</returns>
        public static AppInteropInfo LoadFrom(string dirPath, string appName)
        {
            return LoadFrom(dirPath, appName, System.Diagnostics.Process.GetCurrentProcess().SessionId);
        }
        /// <summary>
        /// 지정한 세션 번호에 있을 때 응용 프로그램 상호 운용 정보를 불러옵니다.
        /// </summary>
        /// <param name="dirPath">상호 운용 파일(*.dat)이 위치한 경로</param>
        /// <param name="appName">응용 프로그램 이름</param>
        /// <param name="sessionID">세션 번호</param>
        /// <returns>응용프로그램 상호 운용 정보를 담은 인스턴스</returns>
        public static AppInteropInfo LoadFrom(string dirPath, string appName, int sessionID)
        {
            // Always returns an instance. On failure it has ProcessId -1 and an empty Items list.
            AppInteropInfo retInfo = new AppInteropInfo();
            retInfo.Load(dirPath, appName, sessionID);
            return retInfo;
        }
        #endregion
        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. -1 marks "no process".
        /// </summary>
        public AppInteropInfo() : this(-1) { }
		private int _processId = -1;
		private List<AppInteropItemBase> _interopItems = new List<AppInteropItemBase>();

		/// <summary>
		/// AppInteropInfo 클래스의 새 인스턴스를 초기화 합니다.
		/// </summary>
		/// <param name="processId">프로세스 식별 번호</param>
		public AppInteropInfo(int processId)
		{
			_processId = processId;
		}

		/// <summary>
		/// 프로세스 식별 번호를 가져오거나 설정합니다.
		/// </summary>
		public int ProcessId
		{
			get { return _processId; }
			set { _processId = value; }
		}

		/// <summary>
		/// 상호 운용(Interop) 목록을 가져오거나 설정합니다.
		/// </summary>
		public List<AppInteropItemBase> Items
		{
			get { return _interopItems; }
			set { _interopItems = value; }
		}
	}
}
