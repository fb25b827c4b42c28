/*
 * Provides a one-shot timeout flag built on System.Timers.Timer. StartTimeOutTimer creates a timer
 * for the configured interval. When it elapses, OnTimeOut runs on a thread-pool thread, disposes
 * the timer and sets TimeOut for callers to poll. RestartTimeOutTimer restarts the countdown of an
 * existing timer. ChangeTimeOutTime stops any running timer, and the new interval applies from the
 * next start. IsTimerRunning reports whether a timer object exists. Stopping and the existence
 * check share a lock, while starting and restarting do not take it.
 */
using System;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Summary description for Timer.
	/// </summary>
    public class MTimer
    {
        private System.Timers.Timer TimeOutTimer = null;
        private bool _TimeOut = false;
        public bool TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }

        private readonly Object thisCode = new Object();

        /// <summary>
        /// The interval is in milliseconds; the constructor always overwrites this default.
        /// </summary>
        private int _TimeOutTime = 10000;		// Normal Timeout = 10 Seconds

        public MTimer(int TimeOutTime)
        {
            _TimeOutTime = TimeOutTime;
        }

        /// <summary>
        /// Each call stops and releases any existing timer before building a new one, so only
        /// one timer runs at a time.
        /// </summary>
        public void StartTimeOutTimer()
        {
            StopTimeOutTimer();

            TimeOut = false;

            TimeOutTimer = new System.Timers.Timer();
            TimeOutTimer.Interval = _TimeOutTime;
            TimeOutTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimeOut);
            TimeOutTimer.Start();
        }

        public void RestartTimeOutTimer()
        {
            // With no timer present, this behaves exactly like StartTimeOutTimer.
            if (TimeOutTimer == null)
            {
                StartTimeOutTimer();
            }
            else
            {
                // Stopping and then starting runs the full interval again from now and clears any
                // earlier timeout.
                TimeOutTimer.Stop();
                TimeOutTimer.Interval = _TimeOutTime;
                TimeOut = false;
                TimeOutTimer.Start();
            }

        }

        public void StopTimeOutTimer()
        {
            lock (thisCode)
            {
                if (TimeOutTimer != null)
                {
                    TimeOutTimer.Stop();
                    TimeOutTimer.Close();
                    TimeOutTimer.Dispose();
                    TimeOutTimer = null;
                }
            }
        }

        public void ChangeTimeOutTime(int iNewTimeOutTime)
        {
            StopTimeOutTimer();

            _TimeOutTime = iNewTimeOutTime;
        }

        public bool IsTimerRunning()
        {
            lock (thisCode)
            {
                if (TimeOutTimer != null)
                    return true;
                else
                    return false;
            }
        }

        private void OnTimeOut(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Disposing the timer here makes it fire only once, and afterwards IsTimerRunning
            // reports false.
            StopTimeOutTimer();

            TimeOut = true;
        }
    }
}
