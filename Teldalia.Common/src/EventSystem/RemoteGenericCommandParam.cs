/*
 * Serializable wrappers that carry one typed value as a command parameter or command result.
 * Serializing them also requires T itself to be serializable.
 */
using System;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class GenericParam<T> : ICommandMessageParam
    {
        private T _param;
        public GenericParam(T param)
        {
            _param = param;
        }

        public T Value
        {
            get { return _param; }
        }
    }

    [Serializable]
    public class GenericResult<T> : ICommandMessageResult
    {
        private T _result;
        public GenericResult(T result)
        {
            _result = result;
        }

        public T Value
        {
            get { return _result; }
        }
    }
}
