/*
 * Keeps a process-wide catalogue of keyboard driver models found as .ksi files in a library
 * directory, keyed by model ID. All public members are static and go through one lazily created
 * instance. Load must be called, after setting LibraryDirectory if needed, before the lookups
 * return anything. Each KSIData in the catalogue owns the domain behind its adapters, so adapters
 * are created and released here by model ID.
 */
namespace Teldalia.Client.Shared.Keyboard
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Protocols.Keyboard;

    /// <summary>
    /// KSI Driver Structure.
    /// </summary>
    [Serializable]
    public class KSILoader : MarshalByRefObject
    {
        private static KSILoader instance = null;
        /// <summary>
        /// Defaults to a "Keyboard" folder beside the assembly that contains this class.
        /// </summary>
        protected string libraryDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Keyboard");
        protected Dictionary<int, KSIData> dicModels = new Dictionary<int, KSIData>();

        public KSILoader()
        {
        }

        protected static KSILoader Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KSILoader();
                }
                return instance;
            }
        }

        public static string LibraryDirectory
        {
            get { return KSILoader.Instance.libraryDirectory; }
            // Changing the directory does not reload the catalogue; call Load afterwards to pick
            // up the new folder.
            set
            {
                if (KSILoader.Instance.libraryDirectory == value)
                {
                    return;
                }

                KSILoader.Instance.libraryDirectory = value;
            }
        }

        #region Methods

        /// <summary>
        /// Disposing each entry unloads any adapter domain it still holds before the map is
        /// emptied.
        /// </summary>
        protected void ClearInformations()
        {
            lock (dicModels)
            {
                foreach (var data in this.dicModels.Values)
                {
                    data.Dispose();
                }
                dicModels.Clear();
            }
        }

        /// <summary>
        /// Constructing KSIData loads the specification. A file without one makes ModelID throw,
        /// which the catch logs, so the file is skipped. IDs of zero or less are rejected too,
        /// which lets FindModel use 0 to mean "not found". A second file whose ID is already
        /// present makes Add throw, and it is likewise logged and skipped.
        /// </summary>
        protected void AddInformation(FileInfo fileInfo)
        {
            try
            {
                KSIData data = new KSIData(fileInfo.FullName);
                if (data.ModelID <= 0)
                {
                    return;
                }

                lock (dicModels)
                {
                    dicModels.Add(data.ModelID, data);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when add model information. the error is {0}", ex);
            }
        }

        protected void LoadInformations()
        {
            this.ClearInformations();

            if (!Directory.Exists(this.libraryDirectory))
            {
                return;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(this.libraryDirectory);
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                // The extension check ignores case, so ".KSI" files are included too.
                if (string.Equals(fileInfo.Extension, ".ksi", StringComparison.OrdinalIgnoreCase))
                {
                    this.AddInformation(fileInfo);
                }
            }
        }

        public static void Load()
        {
            KSILoader.Instance.LoadInformations();
        }

        /// <summary>
        /// Returns a new map of each model ID to "Manufacturer ModelName", so callers can change it
        /// without touching the catalogue.
        /// </summary>
        public static Dictionary<int, string> GetModels()
        {
            Dictionary<int, string> dicModelsForReturn = new Dictionary<int, string>();

            lock (KSILoader.Instance.dicModels)
            {
                foreach (var ksiData in KSILoader.Instance.dicModels.Values)
                {
                    dicModelsForReturn.Add(ksiData.ModelID, ksiData.DisplayText);
                }
            }

            return dicModelsForReturn;
        }

        public static int FindModel(string modelName)
        {
            lock (KSILoader.Instance.dicModels)
            {
                foreach (var ksiData in KSILoader.Instance.dicModels.Values)
                {
                    // Matches the display text exactly, case included, and returns the first
                    // match.
                    if (ksiData.DisplayText == modelName)
                    {
                        return ksiData.ModelID;
                    }
                }
            }
            return 0;
        }

        public static KeyboardAdapterMethod GetAdapterMethod(int id)
        {
            lock (KSILoader.Instance.dicModels)
            {
                if (!KSILoader.Instance.dicModels.ContainsKey(id))
                {
                    return KeyboardAdapterMethod.None;
                }
                return KSILoader.Instance.dicModels[id].AdapterMethod;
            }
        }

        public static KSIAdapter CreateAdapter(int id)
        {
            lock (KSILoader.Instance.dicModels)
            {
                if (!KSILoader.Instance.dicModels.ContainsKey(id))
                {
                    return null;
                }
                // The lock is held while the adapter is created, so catalogue changes wait until
                // it is done.
                return KSILoader.Instance.dicModels[id].CreateAdapter();
            }
        }

        public static KSIAdapter CreateAdapter(string modelName)
        {
            int id = KSILoader.FindModel(modelName);
            if (id <= 0)
            {
                return null;
            }
            return KSILoader.CreateAdapter(id);
        }

        /// <summary>
        /// The caller's reference is set to null only when the ID is known. For an unknown ID the
        /// adapter is left as it was and is not released.
        /// </summary>
        public static void ReleaseAdapter(int id, ref KSIAdapter adapter)
        {
            lock (KSILoader.Instance.dicModels)
            {
                if (!KSILoader.Instance.dicModels.ContainsKey(id))
                {
                    return;
                }
                KSILoader.Instance.dicModels[id].ReleaseAdapter(adapter);
                adapter = null;
            }
        }

        public static void Clear()
        {
            KSILoader.Instance.ClearInformations();
        }

        #endregion
    }
}
