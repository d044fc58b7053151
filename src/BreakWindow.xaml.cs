using System;
using System.Windows;
using System.Windows.Controls;

namespace EyeCare4Us {
    /// <summary>
    /// Interaction logic for BreakWindow.xaml
    /// </summary>
    public partial class BreakWindow : Window {
        private MusicPlayer musicPlayer;
        private Task task;
        private bool isPlaying = false;
        /// <summary>
        /// Constructor de la clase BreakWindow
        /// </summary>
        public BreakWindow() {
            InitializeComponent();
        }

        private void btnPlay_Click(object sender, RoutedEventArgs e) {
            play();
        }

        /// <summary>
        /// Controla el botón Play/Pause
        /// </summary>
        private void play() {
            // isPlaying is changed only by playUI and stopUI, so the flag and the button text
            // always switch together.
            if (isPlaying) {
                task.Stop();
                stopUI();
                stopMusic();
            }
            else {
                // A new Task is built on every start and seeded with the bar's current value, so
                // continuing after a pause starts from where the bar was left.
                task = new Task(AppConfigManager.RestTime, (int)pbMain.Value);
                task.OnTick += new Task.OnTickHandler(task_OnTick);
                task.Play();
                playUI();
                playMusic();
            }
        }

        /// <summary>
        /// Reproduce la música de fondo
        /// </summary>
        private void playMusic() {
            // The player is created once and reused, so pause and continue drive the same output
            // device.
            if (musicPlayer == null) musicPlayer = new MusicPlayer();
            musicPlayer.Play();
        }

        /// <summary>
        /// Detiene la músida de fondo
        /// </summary>
        private void stopMusic() {
            if (musicPlayer != null) {
                musicPlayer.Stop();
            }
        }

        /// <summary>
        /// Se invoca cada vez que pasa un segundo y actualiza la barra de progreso con respecto a la cantidad de tiempo esperado originalmente
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void task_OnTick(Task source, OnTickArgs e) {
            // Maximum is set again on every tick from the Task's Limit, so the bar's scale follows
            // the Task.
            pbMain.Maximum = source.Limit;
            pbMain.Value = e.CurrentValue;
            // Closing the window here also runs Window_Closing, which stops and disposes the
            // music.
            if (!e.StillPlaying) {
                this.Close();
            }
        }

        /// <summary>
        /// Reinicia la clase de tiempo y la barra de progreso
        /// </summary>
        private void restart() {
            // The bar returns to zero, so the next start seeds a new Task with 0.
            if (task != null && task.IsPlaying)
                task.Stop();
            pbMain.Value = 0;
            stopUI();
            stopMusic();
        }

        /// <summary>
        /// Configura la interfaz a pausada
        /// </summary>
        private void stopUI() {
            btnPlay.Content = AppConfigManager.ContinueText;
            isPlaying = false;
        }

        /// <summary>
        /// Configura la interfaz a reproduciendo
        /// </summary>
        private void playUI() {
            isPlaying = true;
            btnPlay.Content = AppConfigManager.PauseText;
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e) {
            restart();
        }

        #region Events

        private void Window_Initialized(object sender, EventArgs e) {
            this.Focus();
            lnkRestart.Inlines.Add(AppConfigManager.RestartText);
            grdImage.Background = new ImageBrushGenerator().getRandomImage();
            // The break starts on its own as soon as the window is initialized.
            play();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            stopMusic();
            // The player used here is the one created by the play() call in Window_Initialized.
            musicPlayer.Dispose();
        }

        #endregion

    }
}
