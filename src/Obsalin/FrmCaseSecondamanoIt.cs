/*
 * Runs a form that collects leads from a classifieds API: it loads a per-account session from a
 * JSON file, then on Start pages through the ad listing for the chosen category, looks up each
 * ad's user, and adds rows to the Result grid. The shared Session object carries the processing
 * flag, page number, seen ids, counters and logs between runs. SwitchStart launches GetDetail,
 * whose loop ends in SwitchEnd, which writes the session back to disk. The Load handler must
 * finish initializing the browser before GetDetail navigates it.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using System.Threading.Tasks;

namespace Obsalin
{
    public partial class FrmCaseSecondamanoIt : FrmWithCallBack
    {
        public readonly AppSession Session;
        private readonly string sessionFile;
        private readonly WebClient client = new WebClient();
        private readonly Random random = new Random();

        public FrmCaseSecondamanoIt(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            // The file name joins account code and id, e.g. Code "A" and Id 7 give "A7.json",
            // relative to the working directory.
            sessionFile = account.Code + account.Id + ".json";
            Session = File.Exists(sessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(sessionFile))
                : new AppSession(account.Code, Text, new AppSettings());
            // Forcing IDLE lets SwitchStart accept a new start even if the file was saved mid-run.
            Session.LastProcess = "IDLE";
            // Restored results refill the grid, so later saves keep them along with new rows.
            Session.Results.ForEach(Result.Datas.Add);
            BtnProses.Text = BaseConfig<TranslationText>.Current.Start;
        }

        public void Start()
        {
            Session.Category = Category.Text;
            Session.TargetLimit = (int)LimitResults.Value;
            SwitchStart();
        }

        public void ResetCount()
        {
            SaveSession(true);
        }

        private async void FrmCaseSecondamanoIt_Load(object sender, EventArgs e)
        {
            Waiting.Visible = true;
            TimerWaiting.Start();
            // InitFilter and the later navigation both need CoreWebView2, so this await must come
            // first.
            await Browser.EnsureCoreWebView2Async();
            InitFilter();
            HideWaiting();
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
            {
                // Clearing the flag does not stop at once; GetDetail sees it at its next
                // CanCollect check, possibly after a pending fetch or delay, and then calls
                // SwitchEnd.
                Session.IsProcessing = false;
            }
            else
            {
                Start();
            }
        }

        /// <summary>
        /// As async void, its caller does not wait for it, and exceptions thrown outside Get are
        /// not caught here.
        /// </summary>
        private async void GetDetail()
        {
            Session.LastProcess = "DETAIL";
            Progres.Value = 0;
            // Only inserted leads advance the progress bar, so ignored ads never count toward the
            // limit.
            Progres.Maximum = Session.TargetLimit;
            while (CanCollect())
            {
                var targets = await Get<LeadTarget[]>("/api/ads/" + Session.Category + "/" + Session.Page);
                if (targets == null || targets.Length == 0)
                {
                    // A failed or empty page ends the run.
                    break;
                }
                Session.Targets.AddRange(targets);
                foreach (var target in targets)
                {
                    if (!CanCollect())
                    {
                        break;
                    }
                    // ListIds is saved with the session, so ids seen in earlier runs are skipped
                    // too.
                    if (Session.ListIds.Contains(target.Id))
                    {
                        Session.JmlIgnored++;
                        continue;
                    }
                    Session.ListIds.Add(target.Id);
                    Browser.CoreWebView2.Navigate(target.Url);
                    var user = await Get<OlxUser>("/api/users/" + target.UserId);
                    // Because && binds tighter than ||, the ad is ignored when the user lookup
                    // failed, or when the phone-only option is on and the phone is empty.
                    if (user == null || Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.data.phone))
                    {
                        Session.JmlIgnored++;
                    }
                    else
                    {
                        Result.Datas.Add(new Lead { Id = target.Id, Name = user.data.name, Phone = user.data.phone, Url = target.Url });
                        Session.JmlInsert++;
                        ProgressCheck();
                    }
                    // Random.Next excludes its upper bound, so +1 makes the maximum reachable: min
                    // 2 and max 5 give 2 to 5 seconds.
                    await Task.Delay(random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
                }
                // The page advances only when the whole page was processed, so a stopped run
                // resumes on the same page and relies on ListIds to skip what was done.
                if (CanCollect())
                {
                    Session.Page++;
                }
            }
            Session.LastProcess = "IDLE";
            SwitchEnd();
        }

        private bool CanCollect()
        {
            return Session.IsProcessing && Progres.Value < Session.TargetLimit;
        }

        private async Task<T> Get<T>(string path)
        {
            try
            {
                // The base URL from settings is joined directly with the path, so it must not end
                // in a slash if paths start with one.
                return JsonConvert.DeserializeObject<T>(await client.DownloadStringTaskAsync(Session.Cfg.BaseUrl + path));
            }
            catch (Exception ex)
            {
                Session.Logs.Add(new Log { Date = DateTime.UtcNow, Message = path + ": " + ex.Message });
                // Errors are logged with the path and yield null for reference types, which
                // callers treat as no data.
                return default;
            }
        }

        private void SaveSession(bool isReset)
        {
            if (isReset)
            {
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;
            }
            // The grid is copied into the session before serializing, so the file holds every
            // displayed row.
            Session.SetData(Result.Datas.ToList(), Session.Logs);
            File.WriteAllText(sessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
        }

        private void SwitchStart()
        {
            BtnContinue.Visible = false;
            // A start is ignored unless the state is IDLE; GetDetail sets DETAIL while it runs.
            if (Session.LastProcess == "IDLE")
            {
                //IDLE state
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<TranslationText>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }

        private void HideWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void InitFilter()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Entries are split on carriage return only.
                var urlFilters = Session.Cfg.FilterUrls.Split("\r", StringSplitOptions.None);
                Browser.InitFilterUrl(urlFilters, CoreWebView2WebResourceContext.All);
            }
        }

        private void SwitchEnd()
        {
            // progress IDLE
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled =true;
            BtnRefreshList.Enabled =true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<TranslationText>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.UtcNow;
            // Passing false keeps the counters, unlike ResetCount.
            SaveSession(false);
        }

        private void ProgressCheck()
        {
            Progres.Value = Progres.Value + 1;
        }
    }
}
