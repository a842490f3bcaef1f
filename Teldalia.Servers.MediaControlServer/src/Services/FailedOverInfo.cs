/*
 * Groups one FailoverHistory record with a list of Device entries; the list starts empty, so
 * callers can add to it without a null check.
 */
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Security;

namespace  Teldalia.Servers.MediaControlServer.Services
{
	internal class FailedOverInfo
	{
		public FailoverHistory FailoverHistory;
		public List<Device> FailoverDevices = new List<Device>();
	}
}
