using Teldalia.Common.Entities;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// 행 단위나 역할 단위 식별을 위하여 CustomPermission을 만들어 줄 수 있는 인터페이스
    /// </summary>
    public interface ICustomPermission
    {
        /// <summary>
        /// 권한의 주인 객체를 리턴한다.
        /// </summary>
        IPrivilegeOwner PrivilegeOwner { get; }
        /// <summary>
        /// 권한의 주인의 ID를 리턴한다.
        /// </summary>
        int PrivilegeOwnerID { get; }

        /// <summary>
        /// The name that goes with PermissionID.
        /// </summary>
        string PermissionName { get; }
         /// <summary>
        /// 어떤 권한인지
        /// </summary>
        int PermissionID { get; set; }

         /// <summary>
        /// 권한레벨, Permissions(Allowed, ...)
        /// </summary>
        int PrivLevel { get; set; }
        /// <summary>
        /// 적용대상아이디
        /// </summary>
        int RelatedTargetEntityID { get; set; }
        /// <summary>
        /// System.Permission(어떤 권한인지)
        /// </summary>
        Permission Permission { get; set; }
        /// <summary>
        /// TargetEntityID와 PrivilegeOwnerID는 외래키 참조가 아리지만
        /// 어떻게 줄지 모르기 때문에 ID값을 그대로 둔다.
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Both ownerID and ownerType have to match, because a User and a Role can share the same
        /// numeric ID.
        /// </summary>
        bool IsPrivilegeOwner(int ownerID, PrivilegeOwnerType ownerType);
         
    }//interface ICustomPermission
}
