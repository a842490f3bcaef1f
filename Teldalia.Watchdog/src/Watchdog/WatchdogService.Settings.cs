/*
 * Exposes the watchdog's settings, stored through a LocalSettingsManager named "Watchdog" with
 * auto-saving turned on, by way of a shared Default instance created on first use. SmtpSettings is
 * kept as XML text under "SmtpSettings" and "General": the getter returns null when
 * deserialization fails, and the setter skips the write when serialization fails. IpSettings is
 * read and written as plain text under "IPSettings".
 */
using System;

using Teldalia.Common.Data;
using Teldalia.Common.Net;
using Teldalia.Common.Generic;

namespace Teldalia.Watchdog
{
	/// <summary>
	/// Summary description for Settings.
	/// </summary>
	public class WatchdogSettings : IDisposable
	{
		/// <summary>缺省的Settings对象
		/// </summary>
		private static WatchdogSettings _defaultSettings;

		private LocalSettingsManager _settings = new LocalSettingsManager("Watchdog", null);

		/// <summary>缺省的Settings对象
		/// </summary>
		public static WatchdogSettings Default
		{
			get
			{
				// Created on the first access; every later access returns the same instance.
				if (WatchdogSettings._defaultSettings == null)
				{
					WatchdogSettings._defaultSettings = new WatchdogSettings();
				}
				return _defaultSettings;
			}
		}

		public WatchdogSettings()
		{
			this._settings.UseAutoSaving = true;
		}

		public SmtpInfo SmtpSettings
		{
			get
			{
				string valueText = this._settings.GetSettingValue("SmtpSettings", "General", null);

				SmtpInfo smtpInfo = null;

				// A false result, such as for text that is not valid SmtpInfo XML, is returned as
				// null rather than as a partly filled object.
				if (!Utilities.DeserializeXml<SmtpInfo>(valueText, out smtpInfo))
				{
					return null;
				}

				return smtpInfo;
			}
			set
			{
				string valueText = string.Empty;

				if (!Utilities.SerializeXml<SmtpInfo>(value, out valueText))
				{
					// When serialization fails, the stored value is left unchanged and no error is
					// raised.
					return;
				}

				this._settings.SetSettingValue("SmtpSettings", "General", valueText, null);
			}
		}

		public string IpSettings
		{
			get
			{
				return this._settings.GetSettingValue("IPSettings", "General", null);
			}
			set
			{
				this._settings.SetSettingValue("IPSettings", "General", value, null);
			}
		}

		public void Dispose()
		{
			// Releases the manager; Default still refers to this instance afterwards.
			this._settings.Dispose();
		}
	}
}
