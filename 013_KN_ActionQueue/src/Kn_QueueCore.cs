/*
 * Runs server requests one at a time, in enqueue order, on a single background thread, then hands
 * each result to its receiver. EnqueueSingle and EnqueueBatch copy the caller's dictionaries into
 * a private request, so later edits by the caller do not reach the queued call. Enqueue starts the
 * worker under a lock on first use. The worker posts each request through
 * Kn_DataExApi.PostHttpMessage and calls ReceiveData on the worker thread, so a UI receiver must
 * marshal the result onto its own thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using KN_Common;

namespace KN_ActionQueue
{
    /// <summary>
    /// 业务请求队列：一个工作线程按先进先出顺序执行请求，并把结果交给接收者
    /// </summary>
    public static class Kn_QueueCore
    {
        /// <summary>
        /// 请求
        /// </summary>
        private class Kn_Request
        {
            public string Business;
            public Dictionary<string, Type> ParamTypes;
            public List<Dictionary<string, string>> Rows;
            public Kn_IDataSync Receiver;
            public SqlExModule Module;
            public int RequestID;
        }

        private static readonly BlockingCollection<Kn_Request> _Queue = new BlockingCollection<Kn_Request>();
        private static readonly object _Lock = new object();
        private static Thread _Worker = null;

        /// <summary>
        /// 单条请求
        /// </summary>
        /// <param name="business">业务号</param>
        /// <param name="paramTypes">参数类型</param>
        /// <param name="values">参数值</param>
        /// <param name="receiver">接收者</param>
        /// <param name="module">策略（原样回传）</param>
        /// <param name="requestID">请求号（原样回传）</param>
        /// <param name="flag">调用方标志（本队列不区分）</param>
        public static void EnqueueSingle(string business, Dictionary<string, Type> paramTypes, Dictionary<string, string> values, Kn_IDataSync receiver, SqlExModule module, int requestID = 0, bool flag = false)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            // A null values map becomes one empty row, so a single request always carries exactly
            // one row.
            rows.Add(values == null ? new Dictionary<string, string>() : new Dictionary<string, string>(values));
            Enqueue(new Kn_Request() { Business = business, ParamTypes = CopyTypes(paramTypes), Rows = rows, Receiver = receiver, Module = module, RequestID = requestID });
        }

        /// <summary>
        /// 批量请求：每行参数执行一次，整批一个应答
        /// </summary>
        public static void EnqueueBatch(string business, Dictionary<string, Type> paramTypes, List<Dictionary<string, string>> rows, Kn_IDataSync receiver, SqlExModule module, int requestID)
        {
            List<Dictionary<string, string>> copy = new List<Dictionary<string, string>>();
            // rows must not be null, or foreach throws. Each row dictionary is copied, and an
            // empty list enqueues a request with no rows.
            foreach (Dictionary<string, string> row in rows)
            {
                copy.Add(new Dictionary<string, string>(row));
            }
            Enqueue(new Kn_Request() { Business = business, ParamTypes = CopyTypes(paramTypes), Rows = copy, Receiver = receiver, Module = module, RequestID = requestID });
        }

        private static Dictionary<string, Type> CopyTypes(Dictionary<string, Type> paramTypes)
        {
            return paramTypes == null ? null : new Dictionary<string, Type>(paramTypes);
        }

        private static void Enqueue(Kn_Request request)
        {
            // The lock makes the null check and the thread start atomic, so two first callers
            // cannot start two workers. Adding inside the lock also puts concurrent callers'
            // requests in one order.
            lock (_Lock)
            {
                if (_Worker == null)
                {
                    _Worker = new Thread(Run);
                    // As a background thread it does not keep the process alive after the last
                    // foreground thread ends; requests still queued at that point are never run.
                    _Worker.IsBackground = true;
                    _Worker.Name = "Kn_QueueCore";
                    _Worker.Start();
                }
                _Queue.Add(request);
            }
        }

        private static void Run()
        {
            // GetConsumingEnumerable blocks while the queue is empty. CompleteAdding is never
            // called on this private queue, so the loop lasts as long as the process.
            foreach (Kn_Request request in _Queue.GetConsumingEnumerable())
            {
                string errorMsg = string.Empty;
                // Server errors come back in errorMsg next to the data, and the receiver gets
                // both. The module enum is sent as its int value.
                DataTable data = Kn_DataExApi.PostHttpMessage(request.Business, request.ParamTypes, request.Rows, (int)request.Module, ref errorMsg);
                try
                {
                    // Results for a receiver that is null or reports IsDestroyed() are dropped, so
                    // a closed form is not called back.
                    if (request.Receiver != null && !request.Receiver.IsDestroyed())
                    {
                        request.Receiver.ReceiveData(errorMsg, data, request.Module, request.RequestID);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from a receiver is written to stderr and swallowed, so the
                    // worker goes on with the next request.
                    Console.Error.WriteLine(ex.ToString());
                }
            }
        }
    }
}
