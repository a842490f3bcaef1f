/*
 * Describes a keyboard model: its manufacturer, model ID and name, adapter method and a test
 * string. It controls its own serialization. GetObjectData writes five named values, and the
 * deserialization constructor reads them back by the same names. Each read is separate, so one
 * missing or unreadable entry leaves only that field at its default.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Protocols.Keyboard
{
	[Serializable]
	public class KeyboardSpecification : ISerializable
	{
		private string _manufacturer;
		private int _modelId;
		private string _modelName;
		private KeyboardAdapterMethod _adapterMethod;
        private string _test;

        public KeyboardSpecification()
        {
        }
        
        /// <summary>
        /// Each value is read in its own try block. For example, if the data has no "Test" entry,
        /// _test stays null and the other four fields still load.
        /// </summary>
        public KeyboardSpecification(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this._manufacturer = info.GetString("Manufacturer");
            }
            catch
            {	
			}
			try
			{
				// A missing or non-integer entry leaves ModelID at 0.
				this._modelId = info.GetInt32("ModelID");
			}
			catch
			{
			}	
			try
			{
				this._modelName = info.GetString("ModelName");
			}
			catch
			{
			}
			try
			{
				// GetValue returns an object, which is cast back to the enum type.
				this._adapterMethod = (KeyboardAdapterMethod) info.GetValue("AdapterMethod", typeof(KeyboardAdapterMethod)); 
			}
			catch
			{
			}
            try
            {
                this._test = info.GetString("Test");
            }
            catch
            {
            }
        }

		public string Manufacturer
		{
			get { return this._manufacturer; }
			set { this._manufacturer = value; }
		}

		public int ModelID
		{
			get { return this._modelId; }
			set { this._modelId = value; }
		}

		public string ModelName
		{
			get { return this._modelName; }
			set { this._modelName = value; }
		}

		public KeyboardAdapterMethod AdapterMethod
		{
			get { return this._adapterMethod; }
			set { this._adapterMethod = value; }
		}

        public string Test
        {
            get { return this._test; }
            set { this._test = value; }
        }

		/// <summary>
		/// The names used here must match the names the serialization constructor reads. A renamed
		/// key is silently skipped on load and leaves that field at its default.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Manufacturer", this._manufacturer);
			info.AddValue("ModelID", this._modelId);
			info.AddValue("ModelName",	this._modelName);
            info.AddValue("AdapterMethod", this._adapterMethod);
            info.AddValue("Test", this._test);
		}
	}
}
