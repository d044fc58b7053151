using System;
using System.Windows;

namespace EyeCare4Us {
    /// <summary>
    /// Inicio de la aplicación: alterna el tiempo de trabajo y los descansos
    /// </summary>
    public partial class App : Application {
        private Task workingTask;

        /// <summary>
        /// Inicia un periodo de trabajo que abre el descanso al terminar
        /// </summary>
        private void startWorking() {
            workingTask = new Task(AppConfigManager.WorkingTime, 0);
            workingTask.OnTick += new Task.OnTickHandler(workingTask_OnTick);
            workingTask.Play();
        }

        #region Events

        private void Application_Startup(object sender, StartupEventArgs e) {
            startWorking();
        }

        private void workingTask_OnTick(Task source, OnTickArgs e) {
            if (!e.StillPlaying) {
                BreakWindow breakWindow = new BreakWindow();
                breakWindow.Closed += new EventHandler(breakWindow_Closed);
                breakWindow.Show();
            }
        }

        private void breakWindow_Closed(object sender, EventArgs e) {
            if (AppConfigManager.Loop)
                startWorking();
            else
                Shutdown();
        }

        #endregion
    }
}
