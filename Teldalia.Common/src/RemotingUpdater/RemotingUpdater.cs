using System;
using System.Net;

using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Generic;


namespace Teldalia.Common.RemotingUpdater
{
    #region 远程更新信息

    /// <summary>
    /// 文件更新信息的类
    /// </summary>
    [Serializable]
    public class UpdateItem
    {       
        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public double FileSize { get; set; }

        /// <summary>
        /// 是否是dsi文件
        /// </summary>
        public bool IsDSIFile { get; set; }

        /// <summary>
        /// 是否注册
        /// </summary>
        public bool IsRegister { get; set; }

        /// <summary>
        /// 是否创建文件夹
        /// </summary>
        public bool IsCreateFolder { get; set; }

        /// <summary>
        /// Leaves strings null and every flag false.
        /// </summary>
        public UpdateItem()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="version">版本</param>
        /// <param name="fileName">文件名</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="fileSize">文件大小</param>
        public UpdateItem(string version, string fileName, string filePath, long fileSize)
        {
            this.Version = version;
            this.FileName = fileName;
            this.FilePath = filePath;
            // The long size widens to double, exact only up to 2^53 bytes.
            this.FileSize = fileSize;
            this.IsCreateFolder = false;
            // Ordinal and case-sensitive, so "DSI" is not matched; "dsi" must appear after the
            // first character, so a name starting with "dsi" stays unflagged. A null fileName
            // throws here.
            if (fileName.LastIndexOf("dsi", StringComparison.Ordinal) > 0)
            {
                IsDSIFile = true;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="version">版本</param>
        /// <param name="fileName">文件名</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="isCreateFilder">是否创建文件夹</param>
        public UpdateItem(string version, string fileName, string filePath, long fileSize, bool isCreateFilder)
        {
            this.Version = version;
            this.FileName = fileName;
            this.FilePath = filePath;
            this.FileSize = fileSize;
            this.IsCreateFolder = isCreateFilder;
            if (fileName.LastIndexOf("dsi", StringComparison.Ordinal) > 0)
            {
                IsDSIFile = true;
            }
        }

        /// <summary>
        /// 全路径的名称
        /// </summary>
        public string FullFileName
        {
            // Joined with a fixed backslash, e.g. "C:\App" and "a.dll" give "C:\App\a.dll"; a
            // FilePath already ending in "\" gives a doubled separator.
            get { return FilePath + "\\" + FileName; }
        }

        /// <summary>
        /// 服务器的IP地址
        /// </summary>
        public string ServerIP
        {
            get
            {
                IPAddress[] ipaddress = NetUtilities.GetLocalIPv4Addresses();
                // Computed on every read on the machine that reads it, since a getter is not
                // serialized with the item. Takes the first address; an empty array throws
                // IndexOutOfRangeException.
                return ipaddress[0].ToString();
            }
            
        }
    }
    #endregion

    /// <summary>
    /// 远程更新用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName;

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime;

        /// <summary>
        /// 最后消息通讯时间
        /// </summary>
        public DateTime LastMessageTime;

        /// <summary>
        /// 用户的信息
        /// </summary>
        public HostInformation userHostInformation;

        /// <summary>
        /// 更新机客户端回调接口
        /// </summary>
        public IUpdateReceiver UpdateReceiver;


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="userName">用户名</param>
        public UserInfo(string userName)
        {
            this.UserName = userName;
            // Local time. LastMessageTime keeps its default value until assigned.
            this.LoginTime = DateTime.Now;
        }
    }
}
