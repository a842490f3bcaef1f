using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Entities
{
    public interface IActionItem
    {
        /// <summary>
        /// ActionBehavior를 deserialize하여 지정된 포맷으로 반환한다.
        /// </summary>
        /// <param name="actionBehavior">strong class</param>
        /// <returns>deserialize가 성공하면 true, 실패하면 false를 반환한다.</returns>
        bool DeserializeBehavior<T>(out T actionBehavior) where T : class;

        /// <summary>
        /// ActionBehavior 파라미터를 지정된 포맷으로서 serialize하여 ActionBehavior에게 설정한다.
        /// </summary>
        /// <param name="actionBehavior">serialize하고자 하는 strong class</param>
        /// <returns>serialize가 성공하면 true, 실패하면 false를 반환한다.</returns>
        bool SerializeBehavior<T>(T actionBehavior) where T : class;

        /// <summary>
        /// EmergencyItem is the node this action targets. Its name, node type and image type are
        /// exposed as read-only properties beside it.
        /// </summary>
        ITeldaliaTreeNode  EmergencyItem { get; set; }
        string EmergencyItemName { get; }
        string ActionDescription { get; set; }
        ActionType ActionType { get; }        
        string RelatedEntityName { get; }
        TeldaliaNodeType RelatedEntityNodeType { get; }
        TeldaliaNodeType RelatedEntityImageType { get; }
        TeldaliaBase RelatedEntity { get; }
        
    }
}
