/*
 * Wraps a keyboard factory object and calls its methods through reflection on KeyboardFactoryBase.
 * Any failure is logged and turned into a null result.
 */
namespace Teldalia.Client.Shared.Keyboard
{
    using System;
    using System.Reflection;
    using Teldalia.Common.Protocols.Keyboard;
    using Teldalia.Common.Generic;

    public class KSIFactory
    {
        private object objFactory;
        /// <summary>
        /// Methods are looked up on the base type and invoked on objFactory, so objFactory must be
        /// that type or a subclass. Otherwise Invoke throws, and the catch returns null.
        /// </summary>
        private Type factoryType = typeof(KeyboardFactoryBase);

        public KSIFactory(object obj)
        {
            this.objFactory = obj;
        }

        public KeyboardSpecification GetSpecification()
        {
            try
            {
                MethodInfo methodInfo = factoryType.GetMethod("GetSpecification");
                if (methodInfo == null)
                {
                    return null;
                }
                return methodInfo.Invoke(objFactory, null) as KeyboardSpecification;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when call GetSpecification method of KSI. the error is {0}", ex);
                return null;
            }
        }

        public object CreateAdapter(KeyboardAdapterMethod method)
        {
            try
            {
                MethodInfo methodInfo = factoryType.GetMethod("CreateAdapter");
                if (methodInfo == null)
                {
                    return null;
                }
                // The adapter method is passed as the single argument. A signature mismatch makes
                // Invoke throw, which is logged and yields null.
                return methodInfo.Invoke(objFactory, new object[] { method });
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when call CreateAdapter method of KSI. the error is {0}", ex);
                return null;
            }
        }
    }
}
