/*
 * Pairs the DataChanged event with an OnDataChanged hook that takes the changed entity type and
 * the change details.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface IDataChangeReceiver
	{
		event EntityListChangeHandler DataChanged;
		void OnDataChanged(Type entityType, EntityListChangedEventArgs e);
	}
}
