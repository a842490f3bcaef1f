/*
 * Event signature for entity list changes, carrying the sender, the runtime Type of the changed
 * entity and the change details.
 */
using System;

namespace Teldalia.Common.Data
{
	public delegate void EntityListChangeHandler(object sender, Type entityType, EntityListChangedEventArgs e);
}
