using System;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Events
{
    /// <summary>
    /// The result of an video system command, for asynchronous call
    /// </summary>
    public class ResultOfVideoSystem
    {
        /// <summary>
        /// The AcguireStorageSeverManagement service result
        /// </summary>
        public class AcguireStorageSeverManagement : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public AcguireStorageSeverManagement(IVideoParameters parameters)
                : base(parameters)
            {
            }

            /// <summary>
            /// The event handler
            /// </summary>
            public delegate void EventHandler(ResultOfVideoSystem.AcguireStorageSeverManagement result);
        }

        /// <summary>
        /// The ReleaseStorageServerManagement service result
        /// </summary>
        public class ReleaseStorageServerManagement : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public ReleaseStorageServerManagement(IVideoParameters parameters)
                : base(parameters)
            {
            }

            /// <summary>
            /// The event handler
            /// </summary>
            public delegate void EventHandler(ResultOfVideoSystem.ReleaseStorageServerManagement result);
        }

        /// <summary>
        /// The GetStorageConfiguration service result
        /// </summary>
        public class GetStorageConfiguration : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public GetStorageConfiguration(IVideoParameters parameters)
                : base(parameters)
            {
                // An absent or unreadable value gives an empty string, which leaves
                // StorageInformations as an empty instance.
                StorageInformationXML = SafeParameter.AsString(parameters, "StorageInformations", "");
                if (StorageInformationXML != string.Empty)
                {
                    // The field is readonly, but its object is filled in place. Deserialization
                    // therefore happens on the instance created by the field initializer.
                    StorageInformations.DeserializeFromText(StorageInformationXML);
                }
            }

            /// <summary>
            /// The storage informations.
            /// </summary>
            public readonly StorageInformations StorageInformations = new StorageInformations();
            /// <summary>
            /// The storage information type enum.
            /// </summary>
            public readonly CoreServiceVideoSystem.StorageInfoEnum StorageInfoKind;
            /// <summary>
            /// The storage information xml.
            /// </summary>
            public readonly string StorageInformationXML;

            /// <summary>
            /// The event handler
            /// </summary>
            public delegate void EventHandler(ResultOfVideoSystem.GetStorageConfiguration result);
        }

        /// <summary>
        /// The SetStorageConfiguration service result
        /// </summary>
        public class SetStorageConfiguration : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public SetStorageConfiguration(IVideoParameters parameters)
                : base(parameters)
            {
            }

            /// <summary>
            /// The event handler
            /// </summary>
            public delegate void EventHandler(ResultOfVideoSystem.SetStorageConfiguration result);
        }

        /// <summary>
        /// The FindRecordData service result
        /// </summary>
        public class FindRecordData : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public FindRecordData(IVideoParameters parameters)
                : base(parameters)
            {
                // FileInformations stays null when the key is absent or empty, and also when both
                // parse attempts fail.
                string temp = SafeParameter.AsString(parameters, "FileInformations", "");
                if (temp != string.Empty)
                {
                    // The reply may hold either a single record element or a list, so the single
                    // form is tried first and wrapped in a one-item list.
                    try
                    {
                        RecordFileInformations information = Generic.XmlUtilites.DeserializeFromString(temp, typeof(RecordFileInformations)) as RecordFileInformations;
                        fileInformations = new List<RecordFileInformations>();
                        fileInformations.Add(information);
                    }
                    catch { }
                    // The list form is tried afterwards and overwrites the single-item result. If
                    // it fails, the earlier value is kept. If the deserializer returns something
                    // other than a list, the as cast turns it into null and replaces the earlier
                    // value.
                    try
                    {
                        fileInformations =
                            Generic.XmlUtilites.DeserializeFromString(temp, typeof(List<RecordFileInformations>)) as
                            List<RecordFileInformations>;
                    }
                    catch { }
                }
            }

            /// <summary>
            /// The file informations.
            /// </summary>
            public List<RecordFileInformations> FileInformations
            {
                get { return fileInformations; }
            }

            private List<RecordFileInformations> fileInformations;
        }
    }
}
