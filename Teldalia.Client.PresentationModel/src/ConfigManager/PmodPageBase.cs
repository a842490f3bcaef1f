/*
 * Abstract base for configuration manager pages that pass data to and from the main page. It keeps
 * the PmodConfigManager given to the constructor and forwards that manager's DataModel, Capabilty
 * and CommandModel, each of which is null when no manager was given. Derived pages report results
 * through the events declared here. Those events are raised by protected virtual helpers that do
 * nothing when no handler is attached. Derived classes must implement InitPmod and Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using System.Windows.Forms;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// 目前是配置管理的基类    说明：主页面和其他页面界面传递数据的类
    /// </summary>
    public abstract class PmodPageBase : IDisposable, INotifyPropertyChanged //目前是配置管理的基类
    {
        #region 变量
        protected PmodConfigManager pmodConfigManager;
        protected object selectedEntity;//选中实体类
        protected bool isAddingNew;
        #endregion

        #region 构造函数

        public PmodPageBase(PmodConfigManager model)
        {
            pmodConfigManager = model;
            // InitPmod is called from the base constructor, so an override runs after the derived
            // class's field initializers but before its constructor body; anything that body sets
            // is not yet available inside InitPmod.
            InitPmod();
        }

        #endregion

        #region 属性
        /// <summary>
        /// 获取实体模型
        /// </summary>
        public DataModel DataModel
        {
            get { return pmodConfigManager == null ? null : pmodConfigManager.DataModel; }
        }

        public DbCapability Capability
        {
            get { return pmodConfigManager == null ? null : pmodConfigManager.Capabilty; }
        }

        /// <summary>
        /// 获取配置管理模型
        /// </summary>
        public PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        /// <summary>
        /// 获取命令模型
        /// </summary>
        public ConfigManagerCommands CommandModel
        {
            get { return pmodConfigManager == null ? null : pmodConfigManager.CommandModel; }
        }

        public virtual object SelectedEntity
        {
            get { return selectedEntity; }
            // Raises SelectedObjectChanged on every assignment, even when the same object is
            // assigned again.
            set
            {
                selectedEntity = value;
                OnSelectedObjectChanged(selectedEntity);
            }
        }

        /// <summary>
        /// Read-only here; derived pages change the protected isAddingNew field directly.
        /// </summary>
        public virtual bool IsAddingNew
        {
            get { return isAddingNew; }
        }
        #endregion

        #region 事件
        #region 数据验证出错事件
        public event ValidationErrorHandler ValidationError;
        protected virtual void OnValidationError(List<ValidationError> errors)
        {
            if (ValidationError != null)
            {
                ValidationError(errors);
            }
        }
        #endregion

        #region 值改变事件
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region 可编辑数据改变事件
        public event EventHandler EditableDataChanged;
        protected virtual void OnEditableDataChanged()
        {
            if (EditableDataChanged != null)
            {
                EditableDataChanged(this, new EventArgs());
            }
        }
        #endregion

        #region 选中对象改变事件
        /// <summary>
        /// ObjectEventHandler receives only the selected object, with no sender.
        /// </summary>
        public event ObjectEventHandler SelectedObjectChanged;
        protected virtual void OnSelectedObjectChanged(object selectedObject)
        {
            if (SelectedObjectChanged != null)
                SelectedObjectChanged(selectedObject);
        }
        #endregion
        #region 客户端界面消息显示
        public event MessageRaisedEventHandler MessageRaised;
        protected virtual void OnMessageRaised(List<MessageInformation> msgList)
        {
            if (MessageRaised != null)
                MessageRaised(this, new MessageRaisedEventArgs(msgList));
        }

        /// <summary>
        /// Single-message form of the list overload; both wrap their payload in
        /// MessageRaisedEventArgs with this page as sender.
        /// </summary>
        protected virtual void OnMessageRaised(MessageInformation msg)
        {
            if (MessageRaised != null)
                MessageRaised(this, new MessageRaisedEventArgs(msg));
        }

        /// <summary>
        /// Parameter order differs from MessageInformation's: contents comes first here, but title
        /// is passed first below. The message is an Error with an OK button and carries the
        /// exception.
        /// </summary>
        protected virtual void OnErrorMessageRaised(string contents, string title, Exception ex)
        {
            MessageInformation msg = new MessageInformation(MessageType.Error, title, contents, MessageBoxButtons.OK, ex);
            OnMessageRaised(msg);
        }
        #endregion
        #endregion

        #region 方法
        protected abstract void InitPmod();

        public abstract void Dispose();
        #endregion
    }
}
