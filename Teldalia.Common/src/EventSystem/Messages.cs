/*
 * Three message classes, each built once through its constructor and then read-only: a connection
 * event type, an entity list change paired with the entity's Type, and a transaction event type
 * with its arguments. None of the constructors validate their arguments, so nulls are stored as
 * given.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// Data Context의 연결 상태 변경 메시지
    /// </summary>
    public class ConnectionEventMessage
    {
        private ConnectionEventType _eventType;
        public ConnectionEventType EventType
        {
            get { return _eventType; }
        }

        public ConnectionEventMessage(ConnectionEventType eventType)
        {
            _eventType = eventType;
        }
    }

    /// <summary>
    /// 엔티티 리스트가 변경된 이벤트.
    /// </summary>
    public class DataChangedMessage
    {
        private Type _entityType;
        public Type EntityType
        {
            get { return _entityType; }
        }

        private EntityListChangedEventArgs _eventArgs;
        public EntityListChangedEventArgs EventArgs
        {
            get { return _eventArgs; }
        }
        
        /// <summary>
        /// Both values are stored as given; a null entity type or null args is not rejected.
        /// </summary>
        public DataChangedMessage(Type entityType, EntityListChangedEventArgs eventArgs)
        {
            _entityType = entityType;
            _eventArgs = eventArgs;
        }
    }

    /// <summary>
    /// Data Context의 트렌젝션 발생 메시지
    /// </summary>
    public class TransactionEventMessage
    {
        private TransacionEventType _eventType;
        private TransactionEventArgs _eventArgs;
        public TransacionEventType EventType
        {
            get { return _eventType; }
        }
        public TransactionEventArgs EventArgs
        {
            get { return _eventArgs; }
        }


        /// <summary>
        /// Type and arguments are stored without checks and cannot be changed afterwards.
        /// </summary>
        public TransactionEventMessage(TransacionEventType eventType, TransactionEventArgs eventArgs)
        {
            _eventType = eventType;
            _eventArgs = eventArgs;
        }
    }
}
