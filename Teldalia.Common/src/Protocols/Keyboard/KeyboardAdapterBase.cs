/*
 * Base class for keyboard adapters. It keeps an ID made once per instance, a started flag and the
 * setting string passed to Start, and raises CommandFired for subscribers when a derived adapter
 * calls OnCommandFired. Start stores the setting and sets the flag, and Stop clears the flag.
 */
using System;
using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Protocols.Keyboard
{
	[Serializable]
	public class KeyboardAdapterBase : MarshalByRefForever
	{
		protected bool isStarted;
		protected string adapterSetting;
		/// <summary>
		/// Set once when the instance is created; KeyboardFactoryBase uses it as the adapter's
		/// registry key.
		/// </summary>
		protected Guid adapterId = Guid.NewGuid();

		public KeyboardAdapterBase()
		{
		}
		
		#region events

		public event EventHandler<KeyboardEventArgs> CommandFired;
		protected void OnCommandFired(Enum command, object[] param)
		{
			// With no subscribers the event is null, so raising it would throw a
			// NullReferenceException.
			if (CommandFired == null)
            {
				return;
            }

			CommandFired(this, new KeyboardEventArgs(command, param));
		}

		protected void OnCommandFired(Enum command)
		{
			// The cast selects the array overload, so subscribers receive null parameters.
			this.OnCommandFired(command, (object[])null);
		}

		#endregion

		#region properties

		public Guid ID
		{
			get { return adapterId; }
		}

		public bool IsStarted
		{
			get
			{
				return this.isStarted;
			}
		}

		#endregion

		#region protocol

		public virtual void Start(string setting)
		{
			this.adapterSetting = setting;
			this.isStarted = true;
		}

		public virtual void Stop()
		{
			this.isStarted = false;
		}

		public virtual void Dispose()
		{
		}

		#endregion

	}
}
