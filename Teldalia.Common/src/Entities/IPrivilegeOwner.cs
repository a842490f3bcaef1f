namespace Teldalia.Common.Entities
{
    public interface IPrivilegeOwner
    {
        /// <summary>
        /// Unique key for this object
        /// </summary>
        int ID { get; }

       string Name { get; }

       string Description { get; }

       /// <summary>
       /// Together with ID, this tells a user apart from a role.
       /// </summary>
       PrivilegeOwnerType OwnerType { get; }

       bool IsAdministrator { get; }
    }


}
