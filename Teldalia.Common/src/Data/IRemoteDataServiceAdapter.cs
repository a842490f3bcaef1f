/*
 * Extends IDataService with shared and saved file access and their change events. It adds the
 * custom field and license registration calls, whose signatures match those on IRemoteDataService.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data
{
	public interface IRemoteDataServiceAdapter : IDataService, ISharedFileProvider, ISharedFileNotification, ISavedFileProvider, ISavedFileNotification
	{
		void UpdateCustomField(TeldaliaBase entity);
		void UpdateCustomField(ISortedBindingList entityList);

        void RegisterLicense(int serverID, string systemKey, string license);
	}
}
