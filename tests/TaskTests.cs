/*
 * Runs Task on a real dispatcher: each test starts the timer and then pumps a nested frame so that
 * DispatcherTimer ticks are delivered, with a time bound that keeps a test from hanging.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Xunit;

namespace EyeCare4Us.Tests {
    public class TaskTests {
        /// <summary>
        /// Pumps the dispatcher until the frame is ended or the bound passes.
        /// </summary>
        private static void pump(DispatcherFrame frame, double seconds) {
            DispatcherTimer bound = new DispatcherTimer();
            bound.Interval = TimeSpan.FromSeconds(seconds);
            bound.Tick += delegate { frame.Continue = false; };
            bound.Start();
            // PushFrame blocks and processes dispatcher work until frame.Continue becomes false,
            // set either by a test handler or by the bound timer.
            Dispatcher.PushFrame(frame);
            bound.Stop();
        }

        [Fact]
        public void CountsUpToTheLimitAndStopsItself() {
            DispatcherFrame frame = new DispatcherFrame();
            List<int> values = new List<int>();
            List<bool> stillPlaying = new List<bool>();
            // Starting at 1 with limit 3, the first tick gives 2 (2 < 3, still playing) and the
            // second gives 3, which is not below 3 and stops the timer, so exactly two events
            // arrive.
            Task task = new Task(3, 1);
            task.OnTick += delegate (Task source, OnTickArgs e) {
                values.Add(e.CurrentValue);
                stillPlaying.Add(e.StillPlaying);
                if (!e.StillPlaying) frame.Continue = false;
            };
            task.Play();
            Assert.True(task.IsPlaying);
            pump(frame, 5);
            Assert.Equal(new[] { 2, 3 }, values);
            Assert.Equal(new[] { true, false }, stillPlaying);
            Assert.False(task.IsPlaying);
        }

        [Fact]
        public void StopHaltsTheTicks() {
            int ticks = 0;
            Task task = new Task(10, 0);
            task.OnTick += delegate (Task source, OnTickArgs e) {
                ticks++;
                // Stopping inside the first handler leaves a single tick in a 2.5-second window
                // that would otherwise hold two at one-second intervals.
                source.Stop();
            };
            task.Play();
            pump(new DispatcherFrame(), 2.5);
            Assert.Equal(1, ticks);
            Assert.False(task.IsPlaying);
        }
    }
}
