using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    public abstract class DataStoreBase : Dictionary<Type, object>
    {
        /// <summary>
        /// Serializes the items in the storage into the given stream.
        /// </summary>
        /// <param name="stream">The stream in which to serialize to.</param>
        public virtual void Serialize(Stream stream)
        {
            var binarySerializationData = new Dictionary<Type, object>();

            foreach (var pair in this.Keys)
            {
                binarySerializationData.Add(pair, this[pair]);
            }

            var binaryFormatter = new BinaryFormatter();

            binaryFormatter.Serialize(stream, binarySerializationData);
        }

        /// <summary>
        /// Saves the items in the storage binary to the given file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public virtual void SaveToFile(string fileName)
        {
            Utilities.CreateDirectory(fileName);
            var stream = new FileStream(fileName, FileMode.Create);
            try
            {
                this.Serialize(stream);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Deserializes the items in the given stream into the storage.
        /// </summary>
        /// <param name="stream">The stream in which to deserialize from.</param>
        public virtual void Deserialize(Stream stream)
        {
            var binaryFormatter = new BinaryFormatter();

            var binaryDeserializationData = (Dictionary<Type, object>) binaryFormatter.Deserialize(stream);

            this.Clear();

            foreach (Type objectToLoad in binaryDeserializationData.Keys)
            {
                this.Add(objectToLoad, binaryDeserializationData[objectToLoad]);
            }
        }

        /// <summary>
        /// Loads the items in the storage from the given binary file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public virtual void LoadFromFile(string fileName)
        {
            var stream = new FileStream(fileName, FileMode.Open);
            try
            {
                this.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Loads the items from the dictionary to override the storage
        /// </summary>
        /// <param name="dataList">Items to be loaded into the database.</param>
        public virtual void LoadFromDictionary(Dictionary<Type, object> dataList)
        {
            lock (this)
            {
                this.Clear();

                foreach (Type objectToLoad in dataList.Keys)
                {
                    this.Add(objectToLoad, dataList[objectToLoad]);
                }
            }
        }
    }
}
