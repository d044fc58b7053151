/*
 * Checks AppConfigManager against the stored settings: mode20 overriding the times, values
 * surviving a Reload, and the language choosing the set of texts. The tests share static state, so
 * each one sets every value it later reads.
 */
using System;
using Xunit;

namespace EyeCare4Us.Tests {
    public class AppConfigManagerTests {
        [Fact]
        public void Mode20FixesTheTimesAndKeepsTheCustomOnes() {
            // Custom values set before mode20 is turned on must survive it: mode20 reports 1200
            // and 20, and turning it off brings back 600 and 30.
            AppConfigManager.WorkingTime = 600;
            AppConfigManager.RestTime = 30;
            AppConfigManager.Mode20 = true;
            Assert.Equal(1200, AppConfigManager.WorkingTime);
            Assert.Equal(20, AppConfigManager.RestTime);
            Assert.Equal(600, AppConfigManager.WorkingTimeCustom);
            Assert.Equal(30, AppConfigManager.RestTimeCustom);
            AppConfigManager.Mode20 = false;
            Assert.Equal(600, AppConfigManager.WorkingTime);
            Assert.Equal(30, AppConfigManager.RestTime);
        }

        [Fact]
        public void ASetValueIsSaved() {
            // A random value makes a match after Reload unlikely to come from data stored by an
            // earlier run.
            int restTime = new Random().Next(100, 1000);
            AppConfigManager.RestTime = restTime;
            AppConfigManager.Loop = false;
            UserSettings.Default.Reload();
            Assert.Equal(restTime, AppConfigManager.RestTimeCustom);
            Assert.False(AppConfigManager.Loop);
        }

        [Fact]
        public void OnlyEspañolGivesTheSpanishTexts() {
            AppConfigManager.Language = "Español";
            Assert.Equal("Pausa", AppConfigManager.PauseText);
            Assert.Equal("Continuar", AppConfigManager.ContinueText);
            Assert.Equal("Reiniciar", AppConfigManager.RestartText);
            // Lower-case español falls back to the English texts, so the language comparison is
            // case-sensitive.
            AppConfigManager.Language = "español";
            Assert.Equal("Pause", AppConfigManager.PauseText);
            Assert.Equal("Continue", AppConfigManager.ContinueText);
            Assert.Equal("Restart", AppConfigManager.RestartText);
        }
    }
}
