/*
 * Runs a caller-supplied delegate on one background worker thread, either a single time or
 * repeatedly with a fixed sleep between runs. Public calls only set flags and start the thread on
 * first use; the worker loop polls those flags, so state is shared through plain fields rather
 * than locks. When a control is supplied, each run is marshalled onto that control's UI thread
 * with Control.Invoke. Dispose clears the loop flag, waits up to a timeout for the loop to finish,
 * then aborts the thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Threading
{
    public class ExtendedThread:IDisposable
    {
        public delegate void ExThreadCanel(object sender, EventArgs e);
        public event ExThreadCanel CanelThread;

        private Delegate _del;
        private object _arg;
        private Control _ctrl;
        /// <summary>
        /// While true the worker loop keeps iterating; Dispose clears it to end the loop.
        /// </summary>
        private bool _isReadyToExecute; //checked inside the thread loop
        private bool _keepExecuting;
        /// <summary>
        /// Cleared by the worker right before each run unless _keepExecuting is set, so one-shot
        /// mode runs exactly once per request.
        /// </summary>
        private bool _executeFunction; //checked inside thread loop before executing _delegate
        /// <summary>
        /// Raised for the whole lifetime of ThreadStart; Dispose spins on it to give the loop a
        /// chance to exit on its own.
        /// </summary>
        private bool _isInnerThreadBusy;
        private int _delayBetweenExecutions;
        private Thread _innerThread;

        public bool IsCannel
        {
            get
            {
                // Unstarted counts as cancelled, so this is true before the first Execute call as
                // well as after the thread ends.
                ThreadState state = _innerThread.ThreadState;
                if ((state & (ThreadState.Unstarted | ThreadState.Stopped | ThreadState.Aborted)) != 0)
                    return true;

                return false;
            }
        }
        public Thread InnerThread { get { return _innerThread; } }
        public bool IsExecutingFunction { get { return _executeFunction; } }
        public bool IsReadyToExecute { get { return _isReadyToExecute; } }
        /// <summary>
        /// Dispose nulls the thread, which is the only marker of disposal.
        /// </summary>
        public bool IsDisposed { get { return _innerThread == null; } }        

         #region Constractors
        public ExtendedThread(ExtendedThreadDelegate del)
        {
            Init(del, null, null);
        }
        public ExtendedThread(ExtendedThreadDelegate del, Control ctrl)
        {
            Init(del, null, ctrl);
        }
        public ExtendedThread(ExtendedThreadArgumentDelegate del, object arg)
        {
            // A null arg is rejected because ThreadStart picks the delegate type by testing _arg
            // for null; a null here would make it cast to the parameterless delegate.
            if (arg == null) throw new ArgumentNullException("arg");

            Init(del, arg, null);
        }
        public ExtendedThread(ExtendedThreadArgumentDelegate del, object arg, Control ctrl)
        {
            if (arg == null) throw new ArgumentNullException("arg");

            Init(del, arg, ctrl);
        }
        #endregion

        #region Methodes
        private void Init(Delegate del, object arg, Control ctrl)
        {
            if (del == null) throw new ArgumentNullException("del");
            
            _del = del;
            _arg = arg;
            _ctrl = ctrl;

            _innerThread = new Thread(new ThreadStart(ThreadStart));
            // A background thread does not keep the process alive once the foreground threads
            // exit.
            _innerThread.IsBackground = true;
        }
        public void Dispose()
        {
            Dispose(0);
        }       
        public void Dispose(int timeout)
        {
            if (!IsDisposed)
            {
                _isReadyToExecute = false;

                // Example: timeout 200 lets the spin below wait until the worker finishes or about
                // 200 ms pass; the default of 0 skips straight to Abort.
                if (timeout < 0) timeout = 0;
                DateTime fromTime = DateTime.Now;
                double toTime = new TimeSpan(fromTime.Ticks).TotalMilliseconds + timeout;

                //let the innerthread finish the execution of the loop
                while (_isInnerThreadBusy && new TimeSpan(DateTime.Now.Ticks).TotalMilliseconds < toTime) ;

                _executeFunction = false;
                _isInnerThreadBusy = false;

                _innerThread.Abort();
                _innerThread = null;
            }
        }

        public void ExecuteFunctionOnceThenPause()
        {
            //The reason for initiallizing _keepExecuting to false is a case where the previous
            //call to this function is in readycompleted to execute but didn't execute yet.
            _keepExecuting = false;
            // One-shot mode still loops after the run, idling with a 1 ms sleep until another
            // request or Dispose.
            _delayBetweenExecutions = 1;
            ExecuteFunction();            
        }
        public void ExecuteFunctionAndKeepExecuting(int delayBetweenExecutions)
        {
            _keepExecuting = true;
            _delayBetweenExecutions = delayBetweenExecutions;
            // Negative delays become 0, which makes Thread.Sleep just yield between runs.
            if (_delayBetweenExecutions < 0) _delayBetweenExecutions = 0;
            ExecuteFunction();
        }

        private void ExecuteFunction()
        {
            if (IsDisposed) throw new Exception("The inner thread was disposed.");
            _executeFunction = true;

            // The thread is started only on the first request; later requests just set
            // _executeFunction so the running loop picks them up.
            if (!_isReadyToExecute)
            {
                _isReadyToExecute = true;
                _innerThread.Start();
            }
        }

        public void Pause()
        {
            // Takes effect when the loop copies this value into _executeFunction at its next run,
            // and that run still executes.
            _keepExecuting = false;
        }
        
        private void ThreadStart()
        {
            _isInnerThreadBusy = true;
            
            //begin thread loop
            try
            {
                while (_isReadyToExecute)
                {
                    if (_executeFunction)
                    {
                        // Copied before the call, so a Pause or a new request made during the run
                        // is seen on the next iteration.
                        _executeFunction = _keepExecuting;
                        
                        if (_ctrl == null)
                        {
                            if (_arg == null)
                                ((ExtendedThreadDelegate)_del).Invoke();
                            else
                                ((ExtendedThreadArgumentDelegate)_del).Invoke(_arg);
                        }
                        else
                            DispatchToGui();
                    }

                    Thread.Sleep(_delayBetweenExecutions);
                }
            }
            catch (Exception ex)
            {
                // A failure while still active is wrapped and rethrown on the worker thread;
                // during Dispose the flag is already false, so the exception is not wrapped here.
                if (_isReadyToExecute)
                    throw new Exception("The function you want to execute threw an exeption.\nPlease do your error handling inside that function.\n" + ex.Message);
                _isReadyToExecute = false;
            }
            //end thread loop

            _executeFunction = false;
            _isInnerThreadBusy = false;
        }
        private void DispatchToGui()
        {
            // Control.Invoke needs a window handle; without one the worker throws, and
            // ThreadStart's catch wraps it again.
            if (_ctrl.IsHandleCreated)
            {
                try
                {
                    // Invoke blocks the worker until the UI thread has run the delegate, so the
                    // sleep delay counts from the end of each run.
                    if (_arg == null)
                        _ctrl.Invoke(_del);
                    else
                        _ctrl.Invoke(_del, new object[] { _arg });
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not dispatch to the Gui.\n" + ex.Message);
                }
            }
            else
            {
                throw new Exception("Please make sure a handle for the control (form) is created before trying to dispatch to it.");
            }
        }
        #endregion
    }

    #region EventArgs
    public class CancelThreadEventArgs : EventArgs
    {
        private ExtendedThread _extendedThread;
        /// <summary>
        /// Holds the thread instance the event refers to.
        /// </summary>
        public CancelThreadEventArgs(ExtendedThread param)
        {
            _extendedThread = param;
        }

        public ExtendedThread CurrExThread { get { return _extendedThread; } }

        private delegate CancelThreadEventArgs IsThreadCancel(object sender, CancelThreadEventArgs e);
    }
    #endregion

     #region delegates
    /// <summary>
    /// Used when no argument is supplied; ThreadStart casts _del to this type whenever _arg is
    /// null.
    /// </summary>
    public delegate void ExtendedThreadDelegate();
    public delegate void ExtendedThreadArgumentDelegate(object arg);
    #endregion
}
