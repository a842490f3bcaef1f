using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Teldalia.Common.Generic;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// Provides methods to dynamic library load
    /// </summary>
    public class DynamicLibraryLoader : IDisposable
    {
        // Windows library handle
        protected IntPtr ptrLibHandle;

        // Debug library name
        protected string debugFileName;

        // Release library name
        protected string releaseFileName;

        // Path to library directory
        protected string directoryPath;

        // Dictionary that contains addrress of functions
        protected Dictionary<string, IntPtr> dicProcAddresses = new Dictionary<string, IntPtr>();

        /// <summary>
        /// By default sets current directory as LibraryDirectory
        /// </summary>
        public DynamicLibraryLoader()
        {
            // The default directory is the folder of this assembly, not the process's current
            // directory.
            if (Assembly.GetExecutingAssembly() != null)
                directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Gets or sets path to directory that contains library
        /// </summary>
        public string DirectoryPath
        {
            get { return directoryPath; }
            set { directoryPath = value; }
        }

        /// <summary>
        /// Gets or sets debug library name
        /// </summary>
        public string DebugFileName
        {
            get { return debugFileName; }
            set { debugFileName = value; }
        }

        /// <summary>
        /// Gets debug library path
        /// </summary>
        protected string DebugFilePath
        {
            get
            {
                // With no directory set, the bare file name is passed on, and the system's normal
                // library search order applies.
                if (String.IsNullOrEmpty(directoryPath)) 
                    return debugFileName;
                else 
                    return Path.Combine(directoryPath, debugFileName);
            }
        }

        /// <summary>
        /// Gets or sets release library name
        /// </summary>
        public string ReleaseFileName
        {
            get { return releaseFileName; }
            set { releaseFileName = value; }
        }

        /// <summary>
        /// Gets release library path
        /// </summary>
        protected string ReleaseFilePath
        {
            get
            {
                if (String.IsNullOrEmpty(directoryPath)) 
                    return releaseFileName;
                else 
                    return Path.Combine(directoryPath, releaseFileName);
            }
        }

        /// <summary>
        /// Gets library handle
        /// </summary>
        public IntPtr LibraryHandle { get { return ptrLibHandle; } }

        /// <summary>
        /// Gets boolean indicates whether a library is loaded
        /// </summary>
        public bool IsLoaded { get { return (ptrLibHandle != IntPtr.Zero); } }

        /// <summary>
        /// Loads first debug library then release library if there is no debug
        /// </summary>
        /// <returns>Returns true if library loaded successfully</returns>
        public virtual bool Load()
        {
            // Loading again while a handle is held does nothing and reports success.
            if (IsLoaded) return true;

            try
            {
                // The debug build is preferred. If it exists but fails to load, loading falls
                // through to the release build.
                if (!String.IsNullOrEmpty(debugFileName) && File.Exists(DebugFilePath))
                {
                    ptrLibHandle = API.LoadLibraryEx(DebugFilePath, IntPtr.Zero, 0);
                    if (ptrLibHandle != IntPtr.Zero) return true;
                }
                if (!String.IsNullOrEmpty(releaseFileName) && File.Exists(ReleaseFilePath))
                {
                    // SetDllDirectory adds the library folder to the process-wide search path, so
                    // libraries that the release build depends on can be found next to it.
                    if(Directory.Exists(directoryPath))
                        API.SetDllDirectory(DirectoryPath);
                    
                    ptrLibHandle = API.LoadLibraryEx(ReleaseFilePath, IntPtr.Zero, 0);
                }
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            if (ptrLibHandle == IntPtr.Zero) return false;
            else return true;
        }

        /// <summary>
        /// Free library
        /// </summary>
        public virtual void Free()
        {
            if (!IsLoaded) return;
            try
            {
                // Function addresses are invalid once the library is unloaded, so the cache is
                // cleared together with the handle.
                API.FreeLibrary(ptrLibHandle);
                ptrLibHandle = IntPtr.Zero;
                dicProcAddresses.Clear();
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Gets pointer to function by his enumerator name
        /// </summary>
        /// <param name="eFunction">Name of function</param>
        /// <returns>Returns pointer to specified function</returns>
        public IntPtr GetProcAddress(Enum eFunction)
        {
            // The enum member's name must match the exported function name exactly.
            return GetProcAddress(eFunction.ToString());
        }

        /// <summary>
        /// Gets pointer to function by his name
        /// </summary>
        /// <param name="functionName">Name of function</param>
        /// <returns>Returns pointer to specified function</returns>
        public IntPtr GetProcAddress(string functionName)
        {
            if (!IsLoaded) throw new Exception("The library was not loaded.");
            
            // Lookups are cached per name. A failed lookup is cached as zero too, so it is logged
            // only once, and later calls return zero silently.
            if (dicProcAddresses.ContainsKey(functionName))
                return dicProcAddresses[functionName];

            IntPtr procAddress = API.GetProcAddress(ptrLibHandle, functionName);
            if (procAddress == IntPtr.Zero)
                LogWriter.ErrorWrite(GetType(), "Can't get '{0}' function address. The error code is {1}", 
                    functionName, Marshal.GetLastWin32Error());

            dicProcAddresses[functionName] = procAddress;
            return procAddress;
        }

        /// <summary>
        /// Gets a Delegate for this function and 
        /// marshals a function pointer to a delegate of a specified type.
        /// </summary>
        /// <param name="functionName">Name of function</param>
        /// <param name="t">Type of delegate</param>
        /// <returns>Returns delegate to specified function</returns>
        public Delegate GetProcAddress(string functionName, Type t)
        {
            IntPtr procAddress = GetProcAddress(functionName);
            // Returns null instead of throwing when the function is not exported.
            if (procAddress == IntPtr.Zero) return null;
            return Marshal.GetDelegateForFunctionPointer(procAddress, t);
        }

        /// <summary>
        /// Free library
        /// </summary>
        public virtual void Dispose()
        {
            // Only Dispose or Free releases the handle, since the class has no finalizer.
            this.Free();
        }
    }
}
