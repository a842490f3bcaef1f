/*
 * Loads a keyboard driver packaged as a .ksi assembly and hands out adapters from it, keeping the
 * driver in separate AppDomains that are unloaded when done. The class derives from
 * MarshalByRefObject, so an instance created inside another domain is reached through a proxy and
 * its protected Core methods run there. Load reads the driver's specification through a
 * short-lived domain. CreateAdapter and ReleaseAdapter share one longer-lived domain counted by
 * _refCount, and Dispose tears it down. Assembly resolve handlers map requested names to .ksi or
 * .dll files beside the driver file.
 */
namespace Teldalia.Client.Shared.Keyboard
{
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Reflection;
    using Teldalia.Common.Protocols.Keyboard;
    using Teldalia.Common.Generic;

    [Serializable]
    public class KSIData : MarshalByRefObject, IDisposable
    {
        protected KSIData _ksiData = null;
        protected AppDomain _domain = null;
        protected object _objFactory = null;
        /// <summary>
        /// Number of adapters handed out and not yet released; the shared domain is created when
        /// this is zero and unloaded when it drops back to zero.
        /// </summary>
        protected int _refCount = 0;

        protected string _filePath = string.Empty;
        protected KeyboardSpecification _specification = null;

        public KSIData()
            : this(string.Empty)
        {
        }

        public KSIData(string filePath)
        {
            _filePath = filePath;

            if (!string.IsNullOrEmpty(_filePath))
            {
                this.Load();
            }
        }

        public string FilePath
        {
            get
            {
                return _filePath;
            }
            protected set
            {
                if (_filePath == value)
                {
                    return;
                }

                _filePath = value;
            }
        }

        /// <summary>
        /// These properties read straight from _specification, so they throw NullReferenceException
        /// when Load found no specification.
        /// </summary>
        public string Manufacturer
        {
            get
            {
                return _specification.Manufacturer;
            }
        }

        public int ModelID
        {
            get
            {
                return _specification.ModelID;
            }
        }

        public string ModelName
        {
            get
            {
                return _specification.ModelName;
            }
        }

        public KeyboardAdapterMethod AdapterMethod
        {
            get
            {
                return _specification.AdapterMethod;
            }
        }

        public string DisplayText
        {
            get
            {
                return string.Format("{0} {1}", this.Manufacturer, this.ModelName);
            }
        }

        #region RemoteCoreMethodsAndProperties

        protected void Load()
        {
            if (string.IsNullOrEmpty(_filePath) || !File.Exists(_filePath))
            {
                return;
            }

            // A throwaway domain holds the driver while its specification is read, and the Unload
            // in finally drops it again.
            AppDomain domain = AppDomain.CreateDomain("KSI_DataLoad");
            try
            {
                // The instance is created inside the new domain and unwrapped to a proxy, so the
                // GetFactory call below loads the driver there rather than in the calling domain.
                KSIData data = domain.CreateInstanceAndUnwrap(this.GetType().Assembly.FullName, this.GetType().FullName) as KSIData;
                data.FilePath = _filePath;

                object factory = data.GetFactory();
                if (factory == null)
                {
                    return;
                }

                // GetSpecification is looked up on KeyboardFactoryBase and invoked on the factory
                // object, so the factory has to be of that type or derive from it.
                Type ksiFactoryType = typeof(KeyboardFactoryBase);
                MethodInfo methodInfo = ksiFactoryType.GetMethod("GetSpecification");
                if (methodInfo == null)
                {
                    return;
                }
                _specification = methodInfo.Invoke(factory, null) as KeyboardSpecification;
                _objFactory = factory;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when collect KSI models. the error is {0}", ex);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Returns the cached factory when there is one; otherwise it loads the driver by name into
        /// the current domain and creates "Teldalia.Keyboard.KeyboardFactory" from it.
        /// </summary>
        protected object GetFactory()
        {
            if (_objFactory != null)
            {
                return _objFactory;
            }

            object factory = null;

            // The handler is attached only for this load and detached in finally. Detaching with a
            // new delegate works because delegates compare equal by target and method.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.factoryDomain_AssemblyResolve);
            try
            {
                string assemblyName = string.Format("{0}, Version={1}, Culture=neutral, PublicKeyToken=null", Path.GetFileNameWithoutExtension(_filePath),
                                            FileVersionInfo.GetVersionInfo(_filePath).FileVersion);

                factory = AppDomain.CurrentDomain.CreateInstanceAndUnwrap(assemblyName, "Teldalia.Keyboard.KeyboardFactory");
                _objFactory = factory;
            }
            catch (Exception ex)
            {
                // Failures are rethrown wrapped in a new exception; Load catches and logs them.
                throw new Exception("Error raised when get interface for keyboard factory.", ex);
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(this.factoryDomain_AssemblyResolve);
            }

            return factory;
        }

        protected object CreateAdapterCore()
        {
            // The adapter handler resolves further .dll dependencies from the driver directory as
            // well as the driver itself.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.adapterDomain_AssemblyResolve);
            try
            {
                object factory = this.GetFactory();
                Type ksiFactoryType = factory.GetType();
                MethodInfo methodInfo = ksiFactoryType.GetMethod("CreateAdapter");
                if (methodInfo == null)
                {
                    return null;
                }
                return methodInfo.Invoke(factory, null);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when create adapter of KSI. the error is {0}", ex);
                return null;
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(this.adapterDomain_AssemblyResolve);
            }
        }

        /// <summary>
        /// Errors while releasing are logged and swallowed, so ReleaseAdapter's reference counting
        /// still goes ahead.
        /// </summary>
        protected void ReleaseAdapterCore(Guid id)
        {
            try
            {
                object factory = this.GetFactory();
                Type ksiFactoryType = factory.GetType();
                MethodInfo methodInfo = ksiFactoryType.GetMethod("ReleaseAdapter");
                if (methodInfo == null)
                {
                    return;
                }
                methodInfo.Invoke(factory, new object[] { id });
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when release adapter of KSI. the error is {0}", ex);
            }
        }

        protected void ClearAdapterCore()
        {
            try
            {
                object factory = this.GetFactory();
                Type ksiFactoryType = factory.GetType();
                MethodInfo methodInfo = ksiFactoryType.GetMethod("ClearAdapters");
                if (methodInfo == null)
                {
                    return;
                }
                methodInfo.Invoke(factory, null);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when clear adapters of KSI. the error is {0}", ex);
            }
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// The first adapter creates a domain named after the file and a KSIData proxy in it; later
        /// adapters reuse both.
        /// </summary>
        public KSIAdapter CreateAdapter()
        {
            if (_refCount <= 0)
            {
                _domain = AppDomain.CreateDomain(string.Format("{0} Domain", System.IO.Path.GetFileNameWithoutExtension(_filePath)));
                _ksiData = _domain.CreateInstanceAndUnwrap(this.GetType().Assembly.FullName, this.GetType().FullName) as KSIData;
                _ksiData.FilePath = _filePath;
            }

            // CreateAdapterCore runs inside _domain through the proxy, and a non-null result is
            // wrapped in KSIAdapter.
            object adapter = _ksiData.CreateAdapterCore();
            if (adapter == null)
            {
                // If creating the first adapter fails, the new domain is unloaded so that no empty
                // domain is left behind. If other adapters are still outstanding, the domain
                // stays.
                if (_refCount <= 0 && _domain != null)
                {
                    _ksiData = null;
                    AppDomain.Unload(_domain);
                    _domain = null;
                }
                return null;
            }
            _refCount++;
            return new KSIAdapter(adapter);
        }

        /// <summary>
        /// Calls made while the count is zero are ignored. Otherwise the wrapper is disposed, the
        /// factory inside the domain releases the adapter by ID, and the last release disposes the
        /// proxy and unloads the domain.
        /// </summary>
        public void ReleaseAdapter(KSIAdapter adapter)
        {
            if (_refCount <= 0)
            {
                return;
            }

            adapter.Dispose();

            try
            {
                _ksiData.ReleaseAdapterCore(adapter.ID);
            }
            catch
            {
            }

            _refCount--;

            if (_refCount <= 0 && _domain != null) try
                {
                    _ksiData.Dispose();
                    _ksiData = null;
                }
                catch (Exception ex)
                {
                    LogWriter.ErrorWrite("Error raised when relesae data of KSI. the error is {0}", ex);
                }
                finally
                {
                    AppDomain.Unload(_domain);
                    _domain = null;
                }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Asks the factory in the domain to clear all its adapters, then disposes the proxy. The
        /// unload sits in finally, so it runs even when clearing fails.
        /// </summary>
        public void Dispose()
        {
            if (_domain != null) try
                {
                    _ksiData.ClearAdapterCore();
                    _ksiData.Dispose();
                    _ksiData = null;
                }
                catch (Exception ex)
                {
                    LogWriter.ErrorWrite("Error raised when relesae data of KSI. the error is {0}", ex);
                }
                finally
                {
                    AppDomain.Unload(_domain);
                    _domain = null;
                }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// e.Name is a full assembly name such as "Model1, Version=…"; only the simple name before
        /// the first comma is used, and it is looked up as a .ksi file next to the driver.
        /// </summary>
        private Assembly factoryDomain_AssemblyResolve(object sender, ResolveEventArgs e)
        {
            string[] parts = e.Name.Split(',');
            string name = Path.Combine(Path.GetDirectoryName(_filePath), string.Format("{0}.ksi", parts[0]));
            if (!File.Exists(name))
            {
                return null;
            }

            return Assembly.LoadFile(name);
        }

        /// <summary>
        /// The driver's own name resolves to its .ksi file, and any other name resolves to a .dll
        /// in the same directory. Returning null lets the load fail normally when no such file
        /// exists.
        /// </summary>
        private Assembly adapterDomain_AssemblyResolve(object sender, ResolveEventArgs e)
        {
            string[] parts = e.Name.Split(',');
            string name = string.Empty;

            if (Path.GetFileNameWithoutExtension(_filePath) == parts[0])
            {
                name = Path.Combine(Path.GetDirectoryName(_filePath), string.Format("{0}.ksi", parts[0]));
            }
            else
            {
                name = Path.Combine(Path.GetDirectoryName(_filePath), string.Format("{0}.dll", parts[0]));
            }
            if (!File.Exists(name))
            {
                return null;
            }

            return Assembly.LoadFile(name);
        }

        #endregion
    }
}
