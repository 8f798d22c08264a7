/*
 * Runs an action once, on the UI thread, after a delay in milliseconds. SetTimeout builds a timer
 * that stops itself on its first tick. DelayExecute first stops a timer the caller passed in,
 * which gives debounce behaviour.
 */
using System;
using System.Timers;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function
{
    public class Utility
    {
        /// <summary>
        /// The caller must keep the returned timer and pass it back on the next call. Example at
        /// 300: calls at 0 ms and 200 ms stop the first timer, so the action runs once, near 500
        /// ms.
        /// </summary>
        public static Timer DelayExecute(Timer timer,Action action, double interval = 300)
        {
            if(timer != null)
            {
                timer.Enabled = false;
                timer = null;
            }

            return SetTimeout(interval, action);
        }

        public static Timer SetTimeout(double interval, Action action)
        {
            var timer = new Timer(interval);
            timer.Elapsed += delegate (object sender, ElapsedEventArgs e)
            {
                // Disabling the timer inside Elapsed turns it into a one-shot. The action is then
                // sent to the main thread, because Elapsed fires off the UI thread.
                timer.Enabled = false;
                Device.BeginInvokeOnMainThread(() =>
                {
                    action.Invoke();
                });
            };
            timer.Enabled = true;
            return timer;
        }

    }
}
