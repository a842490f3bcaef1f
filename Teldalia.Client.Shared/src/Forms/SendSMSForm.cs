/*
 * Lets the user pick recipients and send each of them one text message with a subject and a reply
 * number. The message goes out either by inserting rows into an SMS database table or by posting a
 * form to an HTTP address. A caller creates the form, then calls LoadMarker or LoadSmartPolice.
 * Either call stores the connection, copies the SMS settings into the editors, fills the matching
 * list or lists, and selects the hidden tab that shows them. On Send, the settings pick the
 * database or HTTP path, and both paths use the selected tab to choose between checked sites and
 * checked officers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using IDataStore = Teldalia.Common.Data.IDataStore;
using Teldalia.Common.Data;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using System.Text;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// 문자전송 Form
    /// </summary>
    public partial class SendSMSForm : Controls.CustomXtraForm
    {
        #region field
        /// <summary>
        /// 연결정보
        /// </summary>
        private IMCSConnecter _connection;

        /// <summary>
        /// SMS 설정정보
        /// </summary>
        private SMSSetting _smsSettings;
        #endregion

        #region constructor & load
        /// <summary>
        /// 문자전송 Form 생성자
        /// </summary>
        public SendSMSForm()
        {
            InitializeComponent();

            // The tab headers are hidden, so the user cannot switch pages; the page is chosen only
            // by the Load methods through PageType.
            xtraTabControlSMS.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// 단일 마커
        /// </summary>
        /// <param name="connection">연결정보</param>
        /// <param name="marker">마커정보</param>
        public void LoadMarker(IMCSConnecter connection, Marker marker)
        {
            // Must be set before anything reads DataService or SettingManager, because both
            // dereference this field.
            _connection = connection;

            LoadSMSSetting();

            // When the marker has a device but no site or custom group, the device list stays
            // visible but empty.
            if (marker != null && marker.Device != null)
            {
                if (marker.Device.Site != null && marker.Device.Site.CustomGroup != null)
                {
                    GetDeviceSite(marker.Device.Site.CustomGroup);
                }
            }
            else
            {
                // Without a marker device, only Panel2 is shown, which holds the list of every
                // SMS-group site.
                splitContainerControl.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            }

            // The all-sites list is filled on both branches, so sites in an SMS group can always
            // be picked.
            GetAllSMSSite();

            // The tab index decides which recipients the send methods use later.
            xtraTabControlSMS.SelectedTabPageIndex = (int)PageType.Marker;
        }

        /// <summary>
        /// 단일 스마트폴리스
        /// </summary>
        /// <param name="connection">연결정보</param>
        /// <param name="smartPolice">스마트폴리스 정보</param>
        public void LoadSmartPolice(IMCSConnecter connection, SmartPolice smartPolice)
        {
            _connection = connection;

            LoadSMSSetting();

            // GetSmartPolice builds a new list on every read, leaving out entries whose UserName
            // is empty.
            lstSmartPolice.TreeData = GetSmartPolice;

            var item = lstSmartPolice.FocusNodeByData(smartPolice);
            // A null result leaves every officer unchecked, so the user must check recipients by
            // hand.
            if (item != null)
            {
                var tag = item.Tag as Controls.TeldaliaTreeList.TreeNodeExtendedData;
                // Checks the node for the officer passed in, so it is preselected as a recipient.
                tag.CheckState = System.Windows.Forms.CheckState.Checked;
            }

            xtraTabControlSMS.SelectedTabPageIndex = (int)PageType.SmartPolice;
        }

        /// <summary>
        /// SMS 설정 화면 설정
        /// </summary>
        private void LoadSMSSetting()
        {
            // When this returns null, the editors keep their designer text and btnSend_Click
            // returns at once.
            _smsSettings = SettingManager.CreateSettingInstance<SMSSetting>();
            if (_smsSettings != null)
            {
                textEditReplyNumber.Text = _smsSettings.DefaultReplyNumber;
                textEditSMSTitle.Text = _smsSettings.DefaultSMSTitle;
                memoEdit.Text = _smsSettings.DefaultTextContent;
            }
        }

        /// <summary>
        /// 장비 사이트 정보 조회
        /// </summary>
        /// <param name="customGroup">사이트 정보</param>
        private void GetDeviceSite(CustomGroup customGroup)
        {
            // Keeps every site whose CustomGroupID equals the marker's group, so the marker's own
            // site and the other sites in that group are listed.
            List<Site> sites = new List<Site>();

            foreach (Site site in DataService.GetEntityList<Site>())
            {
                if (site.CustomGroupID == customGroup.CustomGroupID)
                {
                    sites.Add(site);
                }
            }

            lstDeviceSMSSite.TreeData = sites;
        }

        /// <summary>
        /// 전체 문자전송 대상 사이트 조회
        /// </summary>
        private void GetAllSMSSite()
        {
            // Sites without a custom group are skipped; the rest are kept only when their group
            // type is SMSGroup.
            List<Site> sites = new List<Site>();

            foreach (Site site in DataService.GetEntityList<Site>())
            {
                if (site.CustomGroup != null && site.CustomGroup.GroupType == CustomGroupType.SMSGroup)
                {
                    sites.Add(site);
                }
            }

            lstAllSMSSite.TreeData = sites;
        }
        #endregion

        #region method
        /// <summary>
        /// 체크된 모든 목록
        /// </summary>
        /// <returns>체크된 목록</returns>
        private List<Site> AllCheckedList()
        {
            List<Site> allList = new List<Site>();

            // A site checked in both lists is added only once, so it receives one message.
            foreach (ITeldaliaTreeNode node in CheckedDeviceSMS)
            {
                allList.Add(node as Site);
            }

            foreach (ITeldaliaTreeNode node in CheckedAllSMS)
            {
                Site site = node as Site;
                // List.Contains uses Site's Equals, which compares references unless Site
                // overrides it.
                if (!allList.Contains(site))
                {
                    allList.Add(site);
                }
            }

            return allList;
        }

        /// <summary>
        /// 스마트 폴리스 목록
        /// </summary>
        /// <returns>체크된 목록</returns>
        private List<SmartPolice> AllCheckedSmartPoliceList()
        {
            // Only one list is read here, so no duplicate check is made.
            List<SmartPolice> allList = new List<SmartPolice>();

            foreach (ITeldaliaTreeNode node in lstSmartPolice.CheckedItems)
            {
                allList.Add(node as SmartPolice);
            }

            return allList;
        }

        /// <summary>
        /// DB연동 보내기
        /// </summary>
        private void SendSMSByDB()
        {
            SqlConnection con = null;
            try
            {
                // Every part of the connection string comes from the SMS settings. btnSend_Click
                // has already required Address, DbName, LoginID and LoginPassword to be non-empty.
                string strCon = string.Format("Data Source={0}; Initial Catalog={1};User ID={2};Password={3};Max Pool Size = 500;Pooling = True;", _smsSettings.Address, _smsSettings.DbName, _smsSettings.LoginID, _smsSettings.LoginPassword);
                con = new SqlConnection(strCon);
                con.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;

                // The time is taken once, so every row in this send gets the same NOW_DATE and
                // SEND_DATE values.
                DateTime now = DateTime.Now;
                // Each part after the year is padded to two digits, so 9 o'clock becomes "09" and
                // a four-digit year gives a 14-digit string.
                string nowDate = string.Format("{0}{1}{2}{3}{4}{5}", now.Year, now.Month.ToString("00"), now.Day.ToString("00"),
                                                               now.Hour.ToString("00"), now.Minute.ToString("00"), now.Second.ToString("00"));

                if (xtraTabControlSMS.SelectedTabPageIndex == (int)PageType.Marker)
                {
                    foreach (Site allCheckedSite in AllCheckedList())
                    {
                        cmd.CommandText =
                            @"INSERT INTO SDK_SMS_SEND
           ([USER_ID],[SCHEDULE_TYPE],[SUBJECT],[SMS_MSG],[CALLBACK_URL]
           ,[NOW_DATE],[SEND_DATE],[CALLBACK],[DEST_TYPE],[DEST_COUNT]
           ,[DEST_INFO],[KT_OFFICE_CODE],[CDR_ID],[RESERVED1],[RESERVED2]
           ,[RESERVED3],[RESERVED4],[RESERVED5],[RESERVED6],[RESERVED7]
           ,[RESERVED8],[RESERVED9],[SEND_STATUS],[SEND_COUNT],[SEND_RESULT]
           ,[SEND_PROC_TIME],[STD_ID])" +

                          "VALUES('USER_ID',0,@Subject,@Message,NULL,@NowDate,@NowDate,@Callback,0,1,@DestInfo,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,0,0,0,0,NULL,NULL)";

                        // The same command object is reused for every row. Without this Clear, the
                        // second row would add duplicate parameter names.
                        cmd.Parameters.Clear();
                        // The null fallback matters because a parameter whose value is null counts
                        // as not supplied and makes the insert fail.
                        cmd.Parameters.AddWithValue("@Subject", textEditSMSTitle.Text ?? string.Empty);
                        cmd.Parameters.AddWithValue("@Message", memoEdit.Text ?? string.Empty);
                        cmd.Parameters.AddWithValue("@NowDate", nowDate);
                        cmd.Parameters.AddWithValue("@Callback", textEditReplyNumber.Text ?? string.Empty);
                        // The destination is the name and number joined by a caret. Sites are
                        // inserted even when Phone is empty, unlike officers in the other branch.
                        cmd.Parameters.AddWithValue("@DestInfo", allCheckedSite.Name + "^" + allCheckedSite.Phone);
                        // There is one insert per recipient and no transaction. If a later insert
                        // throws, the earlier rows stay in the table and the error message is
                        // shown.
                        cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    foreach (SmartPolice allCheckedSmartPolice in AllCheckedSmartPoliceList())
                    {
                        // Officers without a mobile number are skipped and get no row.
                        if (!string.IsNullOrEmpty(allCheckedSmartPolice.MobileNumber))
                        {
                            cmd.CommandText =
                                @"INSERT INTO SDK_SMS_SEND
           ([USER_ID],[SCHEDULE_TYPE],[SUBJECT],[SMS_MSG],[CALLBACK_URL]
           ,[NOW_DATE],[SEND_DATE],[CALLBACK],[DEST_TYPE],[DEST_COUNT]
           ,[DEST_INFO],[KT_OFFICE_CODE],[CDR_ID],[RESERVED1],[RESERVED2]
           ,[RESERVED3],[RESERVED4],[RESERVED5],[RESERVED6],[RESERVED7]
           ,[RESERVED8],[RESERVED9],[SEND_STATUS],[SEND_COUNT],[SEND_RESULT]
           ,[SEND_PROC_TIME],[STD_ID])" +

                              "VALUES('USER_ID',0,@Subject,@Message,NULL,@NowDate,@NowDate,@Callback,0,1,@DestInfo,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,0,0,0,0,NULL,NULL)";

                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@Subject", textEditSMSTitle.Text ?? string.Empty);
                            cmd.Parameters.AddWithValue("@Message", memoEdit.Text ?? string.Empty);
                            cmd.Parameters.AddWithValue("@NowDate", nowDate);
                            cmd.Parameters.AddWithValue("@Callback", textEditReplyNumber.Text ?? string.Empty);
                            cmd.Parameters.AddWithValue("@DestInfo", allCheckedSmartPolice.DisplayName + "^" + allCheckedSmartPolice.MobileNumber);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // This is reached only when every insert succeeds. The finally block disposes the
                // connection on the error path as well.
                con.Close();

                // The success message appears once, after all recipients are handled.
                CustomMessageBox.Show(Properties.Resources.SendSMSOk);
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
                CustomMessageBox.Show(exception.Message);
            }
            finally
            {
                if (con != null)
                {
                    // Dispose runs whether or not Open or an insert threw.
                    con.Dispose();
                }
            }
        }

        /// <summary>
        /// VES 연동 전송
        /// </summary>
        private void SendSMSByVES()
        {
            try
            {
                if (xtraTabControlSMS.SelectedTabPageIndex == (int)PageType.Marker)
                {
                    // Each recipient is one HTTP request, so the first failure stops the loop and
                    // any recipients already posted stay sent.
                    foreach (Site allCheckedSite in AllCheckedList())
                    {
                        SendSMSByVES(allCheckedSite.Name, allCheckedSite.Phone);
                    }
                }
                else
                {
                    foreach (SmartPolice allCheckedSmartPolice in AllCheckedSmartPoliceList())
                    {
                        if (!string.IsNullOrEmpty(allCheckedSmartPolice.MobileNumber))
                        {
                            SendSMSByVES(allCheckedSmartPolice.DisplayName, allCheckedSmartPolice.MobileNumber);
                        }
                    }
                }

                // Reached only when every request for every recipient returned without an
                // exception.
                CustomMessageBox.Show(Properties.Resources.SendSMSOk);
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
                CustomMessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// VES 연동 전송
        /// </summary>
        /// <param name="name">지점명</param>
        /// <param name="phone">연락번호</param>
        private void SendSMSByVES(string name, string phone)
        {
            // The six values fill the six form fields below, in the same order; the last value,
            // "1", becomes CDR_ID.
            string[] param = new string[6];
            param[0] = "USER_ID";
            param[1] = textEditSMSTitle.Text;
            param[2] = memoEdit.Text;
            param[3] = textEditReplyNumber.Text;
            param[4] = string.Format("{0}^{1}", name, phone);
            param[5] = "1";

            // The form field names mirror the database columns of the other send path. Each value
            // is URL-encoded from its EUC-KR bytes, the charset that the request declares.
            Encoding eucKr = Encoding.GetEncoding("EUC-KR");
            string[] values = Array.ConvertAll(param, value => System.Web.HttpUtility.UrlEncode(value, eucKr));
            // Every value is already percent-encoded, so only the field names and separators
            // appear literally in the body.
            string query = string.Format("USER_ID={0}&SUBJECT={1}&SMS_MSG={2}&CALLBACK={3}&DEST_INFO={4}&CDR_ID={5}", values);

            // Address is used as the full request URL; btnSend_Click checks only that it is
            // non-empty.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_smsSettings.Address);
            byte[] sendData = eucKr.GetBytes(query);
            request.ContentType = "application/x-www-form-urlencoded; charset=EUC-KR";
            request.Method = "POST";
            // The content length counts the encoded bytes, not the characters of the query string.
            request.ContentLength = sendData.Length;

            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(sendData, 0, sendData.Length);
                requestStream.Close();
            }

            // GetResponse throws a WebException on an error status. That exception reaches the
            // catch in the caller, which logs it and shows the message.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (StreamReader responseStreamReader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("EUC-KR")))
                {
                    // The response body is read to the end and then discarded; its content is not
                    // checked.
                    responseStreamReader.ReadToEnd();
                    responseStreamReader.Close();
                }
                response.Close();
            }
        }
        #endregion

        #region getter/setter

        /// <summary>
        /// 서비스 정보
        /// </summary>
        private IClientDataService DataService
        {
            // Throws if neither Load method has run yet, because _connection is still null.
            get { return _connection.Data; }
        }

        /// <summary>
        /// 설정정보
        /// </summary>
        private SystemSettingsManager SettingManager
        {
            // Used only by LoadSMSSetting to create the SMSSetting instance.
            get { return DataService.SystemSettings; }
        }

        /// <summary>
        /// 장비 설치키트 선택목록
        /// </summary>
        private List<ITeldaliaTreeNode> CheckedDeviceSMS
        {
            // Sites checked in the device-site list; AllCheckedList adds all of them first.
            get { return lstDeviceSMSSite.CheckedItems; }
        }

        /// <summary>
        /// 전체 키트 선택목록
        /// </summary>
        private List<ITeldaliaTreeNode> CheckedAllSMS
        {
            // Sites checked in the list of every SMS-group site; AllCheckedList adds them after
            // the device sites, skipping duplicates.
            get { return lstAllSMSSite.CheckedItems; }
        }

        /// <summary>
        /// 스마트폴리스
        /// </summary>
        private SortedBindingList<SmartPolice> GetSmartPolice
        {
            get
            {
                SortedBindingList<SmartPolice> mobiles = new SortedBindingList<SmartPolice>();
                // Reads the entity list from the connection on every access, so each read of the
                // property reflects the current data.
                foreach (SmartPolice smartPolice in _connection.Data.GetEntityList<SmartPolice>())
                {
                    if (!string.IsNullOrEmpty(smartPolice.UserName))
                    {
                        mobiles.Add(smartPolice);
                    }
                }

                return mobiles;
            }
        }

        #endregion

        #region control handler

        /// <summary>
        /// 전송
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Only the "KT-Xroshot" SMS type is handled. Any other type, or missing settings,
            // makes Send do nothing and show no message.
            if (_smsSettings == null || _smsSettings.SmsType != "KT-Xroshot")
            {
                return;
            }

            // The HTTP path needs only Address, used as the URL; the database path below also
            // needs the login and the database name.
            if (_smsSettings.UseVES)
            {
                if (string.IsNullOrEmpty(_smsSettings.Address))
                {
                    return;
                }

                SendSMSByVES();
            }
            else
            {
                if (string.IsNullOrEmpty(_smsSettings.Address) || string.IsNullOrEmpty(_smsSettings.LoginID) || string.IsNullOrEmpty(_smsSettings.LoginPassword) || string.IsNullOrEmpty(_smsSettings.DbName))
                {
                    return;
                }

                SendSMSByDB();
            }
        }

        /// <summary>
        /// 닫기
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing does not cancel anything, since each send finishes before its click handler
            // returns.
            Close();
        }

        #endregion

        #region enum
        /// <summary>
        /// 화면 종류
        /// </summary>
        private enum PageType : int
        {
            /// <summary>
            /// The values match the order of the tab pages added in the designer, so they can be
            /// used directly as SelectedTabPageIndex.
            /// </summary>
            Marker = 0,
            SmartPolice = 1,
        }
        #endregion
    }
}
