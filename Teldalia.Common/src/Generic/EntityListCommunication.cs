using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.FileIO;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// Serializable so it can cross remoting; T must derive from TeldaliaBase.
	/// </summary>
	[Serializable]
	public delegate void EntityListReceiveHandler<T>(SortedBindingList<T> entityList) where T : TeldaliaBase;
}
