/*
 * Raises DataChanged when OnDataChanged is called, passing this receiver as sender along with the
 * changed entity type and the arguments unchanged.
 */
namespace Teldalia.Common.Data
{
	using System;

	using Teldalia.Common.Generic;

	public class RemoteDataChangeReceiver : MarshalByRefForever, IDataChangeReceiver
	{
		public event EntityListChangeHandler DataChanged;
		public void OnDataChanged( System.Type entityType, EntityListChangedEventArgs e )
		{
			if( DataChanged != null )
				DataChanged( this, entityType, e );
		}
	}
}
