using System;
using System.Threading;

namespace GenericClassLibrary
{
    /// <summary>
    /// Runs the work on a thread of its own; any exception the work throws is handed to the
    /// exception handler on that thread.
    /// </summary>
    public class WorkerThreadHandler : IWorkerThreadHandler
    {
        private WorkerActionDelegate work;
        private Action<Exception> exceptionHandler;

        public WorkerThreadHandler(WorkerActionDelegate work, Action<Exception> exceptionHandler)
        {
            this.work = work;
            this.exceptionHandler = exceptionHandler;
        }

        public void StartWork()
        {
            new Thread(delegate()
                       {
                           try { this.work(); }
                           catch (Exception e) { this.exceptionHandler(e); }
                       }).Start();
        }
    }
}
