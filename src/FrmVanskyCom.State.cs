/*
 * Moves the form's controls and session flags between the idle and running states. RefreshState
 * shows Continue when a last process is recorded. For the Start command, it also locks the inputs,
 * resumes processing and launches GetDetail. Finishing undoes this and saves the session.
 * CloseWaiting and CurrentProgress update the waiting and progress indicators.
 */
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Z.ExtensionMethods;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using Encoding = System.Text.Encoding;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        private void RefreshState()
        {
            // Any non-empty last process shows Continue.
            BtnContinue.Visible = !Session.LastProcess.Equals("");
            if (Session.LastProcess.Equals(ConstCommands.Start))
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = "Stop";
                BtnProses.Enabled = true;

                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                // GetDetail is async void and is not awaited, so RefreshState returns at
                // GetDetail's first await.
                this.GetDetail();
            }
        }
        private void CloseWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void InitRequestFilter()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Each line of the setting is one filter entry; an empty setting installs none.
                Browser.InitFilterUrl(Session.Cfg.FilterUrls.Split("\r\n"));
            }
        }

        private void Finishing()
        {
            Session.IsStopScroll = false;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = "Start";
            BtnProses.Enabled = true;
            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.Now;
            // The session is saved with IsProcessing false, so the next load treats the run as
            // completed.
            SaveSession();
        }

        private void CurrentProgress()
        {
            // GetDetail sets Maximum and the starting Value, so one step per visited target
            // reaches Maximum once every target has been visited.
            Progres.Value = Progres.Value + 1;
        }
    }
}
