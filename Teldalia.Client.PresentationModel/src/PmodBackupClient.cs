/*
 * Holds the state of the backup client: the IBackupClientContext it was built with, that context's
 * connection as a BRANELORConnection, and a BackupCommands instance. Initialize initializes the
 * DataModel reached through the connection. The two Run methods start the remote client or
 * configuration manager executable at paths from GlobalProperties, or report a missing file
 * through Global.FileNotFoundMessage.
 */
using System.Diagnostics;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;



namespace Teldalia.Client.PresentationModel
{
    /// <summary>
    /// 备份客户端内存数据对象
    /// </summary>
    public class PmodBackupClient
    {
        #region 内存对象
        private Client.Shared.Interfaces.IBackupClientContext context;
        /// <summary>
        /// 当前客户端连接MCS服务器的连接对象
        /// </summary>
        private Client.Shared.BRANELORConnection branelor;
        #endregion

        #region 变量
        private BackupCommands backupCommands = new BackupCommands();
        #endregion

        #region 构造函数
        public PmodBackupClient(Client.Shared.Interfaces.IBackupClientContext clientContext)
        {
            context = clientContext;
            // Is null if the context's connection is not an BRANELORConnection, and Data would then
            // throw.
            branelor = context.Connection as Client.Shared.BRANELORConnection;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取当前的运行上下文，里面包含当前连通的实体模型层和连接
        /// </summary>
        public Client.Shared.Interfaces.IBackupClientContext Context
        {
            get { return context; }
        }
        /// <summary>
        /// 当前客户端连接MCS服务器的连接对象
        /// </summary>
        public Client.Shared.BRANELORConnection Connection
        {
            get { return branelor; }
        }
        /// <summary>
        /// 客户端的数据层
        /// </summary>
        public DataModel Data
        {
            // Evaluated on each read; it is null when the connection's Data is not a DataModel,
            // and then Initialize throws NullReferenceException.
            get { return branelor.Data as DataModel; }
        }
        public BackupCommands CommandsModel
        {
            get { return backupCommands; }
        }
        #endregion

        /// <summary>
        /// 初始化备份客户端
        /// </summary>
        public void Initialize()
        {
            Data.Initialize();
        }

        /// <summary>
        /// 卸载备份客户端
        /// </summary>
        public void Uninitialize()
        {
        }

        /// <summary>
        /// 打开远程客户端
        /// </summary>
        public void RunRemoteClient()
        {
            string filePath = GlobalProperties.RemoteClientPath;
            // File.Exists returns false for a null, empty or inaccessible path, which sends that
            // path to FileNotFoundMessage. The process is started without waiting for it, and
            // Process.Start throws if the file is gone by the time it runs.
            if (System.IO.File.Exists(filePath))
            {
                Process pro = new Process();
                pro.StartInfo.FileName = filePath;
                pro.Start();
            }
            else
                Global.FileNotFoundMessage(filePath);
        }

        /// <summary>
        /// 打开配置管理
        /// </summary>
        public void RunConfigMgr()
        {
            // Same launch steps as RunRemoteClient, using the configuration manager's path.
            string filePath = GlobalProperties.ConfigManagerPath;
            if (System.IO.File.Exists(filePath))
            {
                Process pro = new Process();
                pro.StartInfo.FileName = filePath;
                pro.Start();
            }
            else
                Global.FileNotFoundMessage(filePath);
        }
    }
}
