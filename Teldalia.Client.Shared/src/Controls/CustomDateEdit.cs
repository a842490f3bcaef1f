using System;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// The date editor of the client's search and statistics pages.
	/// </summary>
	public class CustomDateEdit : DateEdit
	{
	}
}
