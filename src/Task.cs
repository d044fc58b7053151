using System;
using System.Windows.Threading;

namespace EyeCare4Us {
    /// <summary>
    /// Contador de segundos que avanza de uno en uno hasta un límite y avisa en cada segundo
    /// </summary>
    public class Task {
        #region vars

        /// <summary>
        /// Firma de los manejadores que se invocan cada vez que pasa un segundo
        /// </summary>
        public delegate void OnTickHandler(Task source, OnTickArgs e);

        /// <summary>
        /// Se invoca cada segundo, en el hilo de la interfaz, con el valor actual
        /// </summary>
        public event OnTickHandler OnTick;

        private DispatcherTimer timer;
        private int limit;
        private int currentValue;

        /// <summary>
        /// Cantidad de segundos en que la tarea termina
        /// </summary>
        public int Limit {
            get { return limit; }
        }

        /// <summary>
        /// Indica si la tarea está contando
        /// </summary>
        public bool IsPlaying {
            get { return timer.IsEnabled; }
        }

        #endregion

        /// <summary>
        /// Constructor de la clase Task
        /// </summary>
        /// <param name="limit">Segundos en que la tarea termina</param>
        /// <param name="currentValue">Valor desde el que se empieza a contar</param>
        public Task(int limit, int currentValue) {
            this.limit = limit;
            this.currentValue = currentValue;
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += new EventHandler(timer_Tick);
        }

        #region Funciones

        /// <summary>
        /// Empieza o continúa la cuenta
        /// </summary>
        public void Play() {
            timer.Start();
        }

        /// <summary>
        /// Detiene la cuenta
        /// </summary>
        public void Stop() {
            timer.Stop();
        }

        /// <summary>
        /// Avanza un segundo y se detiene al llegar al límite
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            currentValue++;
            bool stillPlaying = currentValue < limit;
            if (!stillPlaying) Stop();
            if (OnTick != null) OnTick(this, new OnTickArgs(currentValue, stillPlaying));
        }

        #endregion
    }
}
