// Stands in for the broadcast engine of Belikov.GenuineChannels (BroadcastEngine): a Dispatcher
// whose transparent proxy calls the same method on every receiver that joined it, drops a
// receiver that throws or gives no answer in time, and reports the results to
// BroadcastCallFinishedHandler.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

namespace Belikov.GenuineChannels.BroadcastEngine
{
    public delegate void BroadcastCallFinishedHandler(Dispatcher dispatcher, IMessage message, ResultCollector resultCollector);

    /// <summary>Results of one broadcast call, by receiver.</summary>
    public class ResultCollector
    {
        /// <summary>Receiver → return value of those that answered.</summary>
        public readonly Hashtable Successful = new Hashtable(SameObject.Comparer);
        /// <summary>Receiver → exception of those that failed or did not answer in time.</summary>
        public readonly Hashtable Failed = new Hashtable(SameObject.Comparer);
    }

    /// <summary>Compares receivers by reference, so that no call goes to a (maybe dead) remote receiver.</summary>
    internal class SameObject : IEqualityComparer
    {
        public static readonly SameObject Comparer = new SameObject();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }

    public class Dispatcher
    {
        private readonly List<MarshalByRefObject> receivers = new List<MarshalByRefObject>();
        private readonly BroadcastProxy proxy;

        public Dispatcher(Type interfaceToSupport)
        {
            proxy = new BroadcastProxy(this, interfaceToSupport);
            ReceiveResultsTimeOut = TimeSpan.FromSeconds(120);
        }

        /// <summary>The object that implements the interface; a call on it goes to every receiver.</summary>
        public object TransparentProxy
        {
            get { return proxy.GetTransparentProxy(); }
        }

        public TimeSpan ReceiveResultsTimeOut { get; set; }

        /// <summary>With true a call on TransparentProxy returns at once and the receivers are called in the background.</summary>
        public bool CallIsAsync { get; set; }

        public BroadcastCallFinishedHandler BroadcastCallFinishedHandler { get; set; }

        public void Add(MarshalByRefObject receiver)
        {
            lock (receivers)
                if (receivers.FindIndex(r => ReferenceEquals(r, receiver)) < 0)
                    receivers.Add(receiver);
        }

        public void Remove(MarshalByRefObject receiver)
        {
            lock (receivers)
                receivers.RemoveAll(r => ReferenceEquals(r, receiver));
        }

        public void Clear()
        {
            lock (receivers)
                receivers.Clear();
        }

        private ResultCollector Broadcast(IMethodCallMessage call)
        {
            MarshalByRefObject[] targets;
            lock (receivers)
                targets = receivers.ToArray();

            var collector = new ResultCollector();
            int pending = targets.Length;
            var done = new ManualResetEvent(pending == 0);
            foreach (MarshalByRefObject target in targets)
            {
                MarshalByRefObject receiver = target;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        object result = call.MethodBase.Invoke(receiver, (object[])call.Args.Clone());
                        lock (collector)
                            collector.Successful[receiver] = result;
                    }
                    catch (Exception ex)
                    {
                        lock (collector)
                            collector.Failed[receiver] = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    }
                    if (Interlocked.Decrement(ref pending) == 0)
                        done.Set();
                });
            }
            done.WaitOne(ReceiveResultsTimeOut);

            lock (collector)
            {
                foreach (MarshalByRefObject receiver in targets)
                    if (!collector.Successful.ContainsKey(receiver) && !collector.Failed.ContainsKey(receiver))
                        collector.Failed[receiver] = new TimeoutException("The receiver did not answer within " + ReceiveResultsTimeOut + ".");
                foreach (MarshalByRefObject receiver in collector.Failed.Keys)
                    Remove(receiver);
            }

            BroadcastCallFinishedHandler handler = BroadcastCallFinishedHandler;
            if (handler != null)
                handler(this, call, collector);
            return collector;
        }

        private class BroadcastProxy : RealProxy
        {
            private readonly Dispatcher dispatcher;

            public BroadcastProxy(Dispatcher dispatcher, Type interfaceToSupport) : base(interfaceToSupport)
            {
                this.dispatcher = dispatcher;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                object returnValue = method.ReturnType.IsValueType && method.ReturnType != typeof(void)
                    ? Activator.CreateInstance(method.ReturnType) : null;
                if (dispatcher.CallIsAsync)
                {
                    ThreadPool.QueueUserWorkItem(delegate { dispatcher.Broadcast(call); });
                }
                else
                {
                    ResultCollector collector = dispatcher.Broadcast(call);
                    foreach (DictionaryEntry entry in collector.Successful)
                    {
                        returnValue = entry.Value;
                        break;
                    }
                }
                return new ReturnMessage(returnValue, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
