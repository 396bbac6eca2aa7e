/*
 * Provides two callback timers built on System.Threading.Timer, each arming its timer for a single
 * expiry and re-arming it from its handler. TimerOneShot calls its client when an armed period
 * expires while Running, and Kick and Stop act on that expiry through the Running, Stopped and
 * Kicked state. TimerSync calls its client at a fixed rate, measuring each tick against the time
 * it was due so delays do not add up. One lock covers its Start, Stop and handler, so they never
 * overlap.
 */
using System;
using System.Threading;

namespace UIConfigurator.Misc
{
    public class TimerOneShot : IDisposable
    {
        /// <summary>
        /// Period stored by Kick while not Stopped, used by the handler to re-arm; 0 means none is
        /// stored.
        /// </summary>
        private int _kicked;

        private bool _running;
        private bool _stopped;

        private readonly System.Threading.Timer _timer;
        private readonly TimerCallback _myCallback;
        private readonly TimerCallback _clientCallback;

        private readonly object _kickLock = new object();
        private readonly object _runningLock = new object();
        private readonly object _stoppedLock = new object();
        private readonly object _timerLock = new object();

        public TimerOneShot(TimerCallback clientCallback)
        {
            Kicked = 0;
            Running = false;
            Stopped = true;

            _clientCallback = clientCallback;
            _myCallback = TimerHandler;
            // Created disarmed; only Kick arms it.
            _timer = new Timer(_myCallback, null, Timeout.Infinite, Timeout.Infinite);
        }

        public int Kicked
        {
            get { return _kicked; }
            private set
            {
                lock (_kickLock)
                {
                    _kicked = value;
                }
            }
        }

        public bool Running
        {
            get { return _running; }
            private set
            {
                lock (_runningLock)
                {
                    _running = value;
                }
            }
        }

        public bool Stopped
        {
            get { return _stopped; }
            private set
            {
                lock (_stoppedLock)
                {
                    _stopped = value;
                }
            }
        }

        public void Kick(int period)
        {
            Running = true;

            // While Stopped, Kick arms the timer directly and clears any stored period, so a
            // second Kick before expiry restarts the wait with the new period.
            if (Stopped)
            {
                _timer.Change(period, Timeout.Infinite);
                Kicked = 0;
            }
            else
            {
                Kicked = period;
            }
        }

        /// <summary>
        /// Only clears Running and leaves the timer armed; the pending expiry still runs the
        /// handler, which then sets Stopped and skips the client callback.
        /// </summary>
        public void Stop()
        {
            if (Running)
            {
                Running = false;
            }
        }

        private void TimerHandler(object obj)
        {
            lock (_timerLock)
            {
                if (Running)
                {
                    // The client is called only when no period is stored, and it receives null as
                    // its state.
                    if (Kicked == 0)
                    {
                        Stop();
                        Stopped = true;
                        _clientCallback(null);
                    }
                    else
                    {
                        Stopped = false;
                        // Starts the stored wait and clears Kicked in one step, so a kick made
                        // meanwhile is not lost; another kick is needed to extend it again.
                        _timer.Change(Interlocked.Exchange(ref _kicked, 0), Timeout.Infinite);
                    }
                }
                else
                {
                    Stopped = true;
                }
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    public class TimerSync : IDisposable
    {
        public bool Running { get; private set; }

        private uint _repeat;

        /// <summary>
        /// State object passed to every client callback.
        /// </summary>
        private readonly object _obj;
        /// <summary>
        /// Time the current tick was due; it advances by the repeat period on each tick rather than
        /// being reset from the clock.
        /// </summary>
        private DateTime _expectedTick;

        private readonly object _timerLock = new object();
        private readonly object _tickLock = new object();

        private readonly TimerCallback _myCallback;
        private readonly TimerCallback _clientCallback;

        private Timer _timer;

        protected DateTime ExpectedTick
        {
            get
            {
                lock (_tickLock)
                {
                    return _expectedTick;
                }
            }
            set
            {
                lock (_tickLock)
                {
                    _expectedTick = value;
                }
            }
        }

        public TimerSync(TimerCallback clientCallback, object obj)
        {
            Running = false;

            _clientCallback = clientCallback;
            _myCallback = TimerHandler;
            _obj = obj;
        }

        public void Dispose()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        public void Start(uint period)
        {
            Start(period, period);
        }

        /// <summary>
        /// Any earlier timer is disposed first, so only one timer is ever active. Start and Stop
        /// wait for a tick being handled, which uses the timer.
        /// </summary>
        public void Start(uint initial, uint repeat)
        {
            lock (_timerLock)
            {
                Dispose();
                _repeat = repeat;
                Running = true;
                ExpectedTick = DateTime.Now.AddMilliseconds(initial);
                _timer = new Timer(_myCallback, _obj, initial, Timeout.Infinite);
            }
        }

        public void Stop()
        {
            lock (_timerLock)
            {
                Running = false;
                Dispose();
            }
        }

        private void TimerHandler(object obj)
        {
            lock (_timerLock)
            {
                if (Running)
                {
                    _clientCallback(obj);

                    // Running is checked again because the callback may have called Stop on this
                    // thread, which the reentrant lock allows and which disposes and nulls the
                    // timer.
                    if (_repeat > 0 && Running)
                    {
                        // Lateness is measured after the callback returns. Example: repeat 100 and
                        // a handler finishing 30 ms past ExpectedTick gives a 70 ms delay;
                        // lateness over 80 ms is held at the 20 ms floor.
                        TimeSpan ts = DateTime.Now - ExpectedTick;
                        var nextDelay = Math.Max(20, (int)_repeat - (int)ts.TotalMilliseconds);

                        ExpectedTick = ExpectedTick.AddMilliseconds(_repeat);
                        _timer.Change(nextDelay, Timeout.Infinite);
                    }
                    else
                    {
                        // A repeat of 0 gives a single tick, after which the timer is disposed.
                        Dispose();
                    }
                }
                else
                {
                    Dispose();
                }
            }
        }
    }
}
