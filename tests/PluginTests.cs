/*
 * Runs AppPlugin on a Windows Forms message loop: Open gives each test its own account number and
 * session file, points BaseUrl at a local page folder and removes detail delays, and WaitIdle
 * pumps messages until the session reports IDLE.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class PluginTests
    {
        private static AppPlugin Open(int id, Action<AppSettings> setup = null)
        {
            // Work posted to this context runs only while messages are pumped, as WaitIdle does.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Starts with no saved session; later asserts read T<id>.json back, so the ids differ
            // per test.
            File.Delete("T" + id + ".json");
            var plugin = new AppPlugin(new Account { Code = "T", Id = id }, null);
            var cfg = plugin.FrmPlugin.Session.Cfg;
            cfg.BaseUrl = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/secondamano")).AbsoluteUri;
            // With no delay between detail pages, runs finish well inside WaitIdle's 30 seconds.
            cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
            setup?.Invoke(cfg);
            plugin.PluginForm().Show();
            return plugin;
        }

        private static void WaitIdle(AppPlugin plugin)
        {
            // Polls for at most 30 seconds, so the final assert fails instead of the test hanging.
            var end = DateTime.UtcNow.AddSeconds(30);
            while (plugin.FrmPlugin.Session.LastProcess != "IDLE" && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal("IDLE", plugin.FrmPlugin.Session.LastProcess);
        }

        [Fact]
        public void NameIsCodeThenId()
        {
            var name = new AppPlugin(new Account { Code = "T", Id = 7 }, null).Name();
            Assert.StartsWith("T", name);
            Assert.EndsWith("7", name);
        }

        [Fact]
        public async Task StartCollectsLeadsAndReopensThem()
        {
            var plugin = Open(1);
            Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
            await plugin.Start();
            WaitIdle(plugin);
            var session = plugin.FrmPlugin.Session;
            // The counts total 3 here and in the phone-only test, which has 1 kept and 2 ignored.
            Assert.Equal(2, plugin.FrmPlugin.Result.Datas.Count);
            Assert.Equal(1, session.JmlIgnored);
            Assert.Contains("/api/users/u3", Assert.Single(session.Logs).Message);
            // A new plugin for the same account, with T1.json left in place, is expected to show
            // the leads again.
            Assert.Equal("Giulia Bianchi", new AppPlugin(new Account { Code = "T", Id = 1 }, null).FrmPlugin.Result.Datas[1].Name);
        }

        [Fact]
        public void StartButtonWithSaveOnlyHasPhoneKeepsLeadsWithPhone()
        {
            var plugin = Open(2, cfg => cfg.IsSaveOnlyHasPhone = true);
            plugin.FrmPlugin.BtnProses.PerformClick();
            WaitIdle(plugin);
            Assert.Equal("+39 333 1234567", Assert.Single(plugin.FrmPlugin.Result.Datas).Phone);
            Assert.Equal(2, plugin.FrmPlugin.Session.JmlIgnored);
        }

        [Fact]
        public async Task StopClosesTheWindowAndEndsTheJob()
        {
            var plugin = Open(3);
            await plugin.Start();
            plugin.Stop();
            WaitIdle(plugin);
            // Stop is expected to dispose the form before any lead is added or the page moves past
            // 1.
            Assert.True(plugin.FrmPlugin.IsDisposed);
            Assert.Empty(plugin.FrmPlugin.Result.Datas);
            Assert.Equal(1, plugin.FrmPlugin.Session.Page);
        }

        [Fact]
        public void ResetCountSavesZeroCounters()
        {
            var plugin = Open(4);
            plugin.FrmPlugin.Session.JmlInsert = 5;
            // ResetCount must both zero the counter and write the session file, which is read back
            // here.
            plugin.ResetCount();
            Assert.Equal(0, JsonConvert.DeserializeObject<AppSession>(File.ReadAllText("T4.json")).JmlInsert);
        }

        [Fact]
        public void FilterUrlsBlockMatchingRequests()
        {
            var plugin = Open(5, cfg => cfg.FilterUrls = "*/blocked/*\r*.png");
            var browser = plugin.FrmPlugin.Browser.CoreWebView2;
            browser.Navigate("https://example.com/open");
            browser.Navigate("https://example.com/blocked/1");
            browser.Navigate("https://example.com/a.png");
            // Blocked navigations leave Source unchanged, so only the first URL remains.
            Assert.Equal("https://example.com/open", browser.Source);
            Assert.False(plugin.FrmPlugin.Waiting.Visible);
        }

        [Fact]
        public void SertAnswersNullToOtherAssemblies()
        {
            // Expected to give null when called from this test assembly.
            Assert.Null(Module1.SERT("abc", 1));
        }
    }
}
