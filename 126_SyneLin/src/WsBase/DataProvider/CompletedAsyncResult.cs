/*
 * Wraps a value that is already available as an IAsyncResult that always reports itself as
 * complete and as completed synchronously. This fits Begin/End style calls whose result exists at
 * Begin time. AsyncState and Data both return the stored value.
 */
using System;
using System.Threading;

namespace SyneLin.WsBase.DataProvider
{
    public class CompletedAsyncResult<T> : IAsyncResult
    {
        T data;

        public CompletedAsyncResult(T data)
        {
            this.data = data;
        }

        public T Data { get { return data; } }

        #region IAsyncResult Members

        public object AsyncState
        {
            get { return (Object)data; }
        }

        public WaitHandle AsyncWaitHandle
        {
            // No wait handle is created, so reading this property throws. Because IsCompleted is
            // always true, callers have nothing to wait for.
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }

        #endregion
    }
}
