/*
 * Publishes entity list changes through DataChanged and hands out an IDataChangeReceiver for one
 * entity type, chosen either by generic type argument or by runtime Type.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface IDataChangeNotification
	{
		event EntityListChangeHandler DataChanged;
		IDataChangeReceiver GetDataChangeByEntity<T>() where T : TeldaliaBase;
        IDataChangeReceiver GetDataChangeByEntity(Type entityType);

	}
}
