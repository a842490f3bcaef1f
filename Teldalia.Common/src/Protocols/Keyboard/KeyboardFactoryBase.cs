/*
 * Keeps a registry of the adapters it creates, keyed by adapter ID. Derived factories override
 * CreateAdapterCore and ReleaseAdapterCore to build and free adapters, and override
 * LoadSpecification to fill the specification. CreateAdapter registers each new adapter.
 * ReleaseAdapter and ClearAdapters free adapters through ReleaseAdapterCore before removing them.
 * Every change to the registry happens under a lock on the dictionary.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Protocols;
using Teldalia.Common.Protocols.Keyboard;

namespace Teldalia.Common.Protocols.Keyboard
{
	[Serializable]
	public class KeyboardFactoryBase : MarshalByRefObject
	{
		/// <summary>
		/// GetSpecification returns this same instance, so callers who change it change the
		/// factory's specification.
		/// </summary>
		protected KeyboardSpecification specification = new KeyboardSpecification();
		protected Dictionary<Guid, Object> dicAdapters = new Dictionary<Guid, Object>();

		public KeyboardFactoryBase()
		{
			// This virtual call runs before a derived constructor's body has executed.
			this.LoadSpecification(specification);
		}
				
		protected virtual void LoadSpecification(KeyboardSpecification spec)
		{
			return;
		}

		protected virtual Object CreateAdapterCore()
		{
			return null;
		}

		protected virtual void ReleaseAdapterCore(Object adapter)
		{
		}

		public KeyboardSpecification GetSpecification()
		{
			return this.specification;
		}

		public virtual Object CreateAdapter()
		{
			Object adapter = this.CreateAdapterCore();

			lock (this.dicAdapters)
			{
				// The adapter must be a KeyboardAdapterBase, because its ID becomes the key. Add
				// throws if that ID is already registered.
				this.dicAdapters.Add(((KeyboardAdapterBase) adapter).ID, adapter);
			}

			return adapter;
		}

		public virtual void ReleaseAdapter(Guid id)
		{
			lock (this.dicAdapters)
			{
				// Unknown or already released IDs are ignored.
				if (!this.dicAdapters.ContainsKey(id))
                {
					return;
                }

				this.ReleaseAdapterCore(this.dicAdapters[id]);
				this.dicAdapters.Remove(id);
			}
			return;
		}

		public virtual void ClearAdapters()
		{
			lock (this.dicAdapters)
			{
				foreach(Object adapter in this.dicAdapters.Values)
                {
					// This runs while the dictionary is being enumerated, so ReleaseAdapterCore
					// must not add or remove entries.
					this.ReleaseAdapterCore(adapter);
                }

				this.dicAdapters.Clear();
			}
		}
	}
}
