/*
 * Contract for an object that receives text messages describing the current database task.
 */
namespace Teldalia.Support.DBConfig
{
    public interface IDBTaskOwner
    {
        void UpdateCurrentDbTask(string message);
    }
}
