using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin;
using Sunny.UI;
using Timer = System.Timers.Timer;

namespace Obsalin
{
    public partial class FrmCaseSecondamanoIt : FrmWithCallBack
    {
        private void SwitchStart()
        {
            BtnContinue.Visible = false;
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
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void ProgressCheck()
        {
            Progres.Value = Progres.Value + 1;
        }
    }
}
