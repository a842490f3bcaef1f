using System.Reflection;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.InteropService
{
    public partial class IMSPProtocol : IServerProtocol
    {
        /// <summary>
        /// Writes the values an IMSP message carries onto a copy of the entity with that ID and
        /// stores it: every readable property of the message sets the entity's writable property
        /// of the same name and type.
        /// </summary>
        protected void UpdateIMSPDataToEntity<TData, TEntity>(IDataStore dataStore, int entityID, TData data)
            where TData : class
            where TEntity : TeldaliaBase
        {
            TEntity stored = dataStore.FindEntityByID<TEntity>(entityID);
            if (stored == null)
            {
                throw new System.ArgumentException(string.Format("No {0} with ID {1}.", typeof(TEntity).Name, entityID));
            }

            TEntity entity = stored.Clone() as TEntity;
            foreach (PropertyInfo source in typeof(TData).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo target = typeof(TEntity).GetProperty(source.Name, BindingFlags.Public | BindingFlags.Instance);
                if (!source.CanRead || target == null || !target.CanWrite || !target.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    continue;
                }

                object value = source.GetValue(data, null);
                if (!object.Equals(value, target.GetValue(entity, null)))
                {
                    target.SetValue(entity, value, null);
                }
            }

            dataStore.UpdateEntity<TEntity>(entity);
        }
    }
}
