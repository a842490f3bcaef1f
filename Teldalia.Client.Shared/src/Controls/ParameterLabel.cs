using System;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// A label whose text is a format ({0}, {1}...) filled with its Parameters, given as one
	/// "|"-separated string (e.g. "role|Admins|Site A").
	/// </summary>
	public class ParameterLabel : LabelControl
	{
		private string format;
		private string parameters = string.Empty;

		public string Parameters
		{
			get { return parameters; }
			set
			{
				if (format == null)
					format = base.Text;
				parameters = value ?? string.Empty;
				base.Text = string.Format(format, (object[])parameters.Split('|'));
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				format = value;
				base.Text = value;
			}
		}
	}
}
