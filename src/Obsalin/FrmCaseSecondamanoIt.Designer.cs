using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
    partial class FrmCaseSecondamanoIt
    {
        internal ComboBox Category, SaveToList;
        internal NumericUpDown LimitResults;
        internal Button BtnAddList, BtnRefreshList, BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel;
        internal ProgressBar Progres;
        internal Label Waiting;
        internal WebView2 Browser;
        internal LeadResult Result;
        internal Timer timerSaveSetting, timerSaveToDb, TimerWaiting;

        private void InitializeComponent()
        {
            Category = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            Category.Items.AddRange(new object[] { "auto", "moto", "immobili", "lavoro" });
            Category.SelectedIndex = 0;
            LimitResults = new NumericUpDown { Value = 10 };
            SaveToList = new ComboBox();
            BtnAddList = new Button { Text = "Add list" };
            BtnRefreshList = new Button { Text = "Refresh" };
            BtnOtherOptions = new Button { Text = "Options" };
            BtnActions = new Button { Text = "Actions" };
            BtnProses = new Button();
            BtnContinue = new Button { Text = "Continue", Visible = false };
            BtnExportToExcel = new Button { Text = "Export", Visible = false };
            Progres = new ProgressBar { Visible = false };
            Waiting = new Label { Text = "Please wait...", Visible = false };
            var toolBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            toolBar.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting });
            Browser = new WebView2 { Dock = DockStyle.Fill };
            Result = new LeadResult { Dock = DockStyle.Bottom, Height = 250 };
            timerSaveSetting = new Timer { Interval = 60000 };
            timerSaveToDb = new Timer { Interval = 60000 };
            TimerWaiting = new Timer { Interval = 30000 };
            timerSaveSetting.Tick += (sender, e) => SaveSession(false);
            timerSaveToDb.Tick += (sender, e) => SaveSession(false);
            TimerWaiting.Tick += (sender, e) => HideWaiting();
            BtnProses.Click += BtnProses_Click;
            Load += FrmCaseSecondamanoIt_Load;
            FormClosed += (sender, e) => Session.IsProcessing = false;
            Controls.Add(Browser);
            Controls.Add(Result);
            Controls.Add(toolBar);
            Text = "Secondamano.it";
        }
    }
}
