/*
 * Event data holding the current tick value and whether the timer is still running; both are set
 * only by the constructor.
 */
using System;

namespace EyeCare4Us {
    public class OnTickArgs : EventArgs {
        private int currentValue;
        private bool stillPlaying;

        public int CurrentValue {
            get { return currentValue; }
        }

        public bool StillPlaying {
            get { return stillPlaying; }
        }

        public OnTickArgs(int currentValue, bool stillPlaying) {
            this.currentValue = currentValue;
            this.stillPlaying = stillPlaying;
        }
    }
}
