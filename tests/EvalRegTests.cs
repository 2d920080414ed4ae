using System;
using System.Collections.Generic;
using System.Reflection;
using EvalReg;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Xunit;

namespace Tests
{
    // The trial check as a new user meets it. Mono reads HOME once per process, so each test starts as a first install
    // by deleting the check's registry key (named by the title the check uses: the entry assembly's, else EvalReg's).
    public class EvalRegTests : IDisposable
    {
        static readonly string Title = new AssemblyInfo(Assembly.GetEntryAssembly() ?? typeof(EvalRegister).Assembly).Title;

        public EvalRegTests() { Clear(); }

        public void Dispose() { Clear(); }

        static void Clear()
        {
            if (Interaction.GetAllSettings(Title, "Install") != null)
                Interaction.DeleteSetting(Title);
        }

        static List<string> Run(out EvalRegister check)
        {
            var c = new EvalRegister();
            List<string> shown = Ui.Answer(c.CheckEvalRegister);
            check = c;
            return shown;
        }

        // Stores a value encrypted the way the check stores it.
        static void Save(string name, string value)
        {
            string key = (string)typeof(EvalRegister).GetField("EncryptionKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Interaction.SaveSetting(Title, "Install", name, new EvalHelper().Encrypt(ref value, ref key));
        }

        [Fact]
        public void FirstRunShowsTheDemoSplashAndTheNextRunCountsOn()
        {
            List<string> shown = Run(out EvalRegister check);
            Assert.Single(shown);
            Assert.Contains("THIS IS A DEMO VERSION!", shown[0]);
            Assert.Contains("Times worked: 1 ", shown[0]);
            Assert.True(check.DemoVersion);
            Assert.False(check.ExpireVersion);

            shown = Run(out check);
            Assert.Contains("Times worked: 2 ", Assert.Single(shown));
            Assert.False(check.ExpireVersion);
        }

        [Fact]
        public void HundredRunsExpireTheDemo()
        {
            Run(out _);
            Save("TimesWorked", "100");
            List<string> shown = Run(out EvalRegister check);
            Assert.Equal(Title + " - DEMO EXPIRED!!!", shown[0]);
            Assert.True(check.ExpireVersion);
        }

        [Fact]
        public void InstallMoreThanAMonthAgoExpiresTheDemo()
        {
            Save("Installation", Conversions.ToString(DateAndTime.Today.AddMonths(-1).AddDays(-1)));
            List<string> shown = Run(out EvalRegister check);
            Assert.Equal(Title + " - DEMO EXPIRED!!!", shown[0]);
            Assert.True(check.ExpireVersion);
        }
    }
}
