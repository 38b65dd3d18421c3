/*
 * Runs once the form is ready: enables the start and action buttons, logs that it is ready, and
 * asks whether to continue when the last session is flagged unfinished. Continuing rebinds the log
 * and result grids to the session's saved lists and makes a late-bound call on the menu form with
 * the account and the result count. Refusing resets paging and flags and starts with empty lists.
 * Both paths turn on the settings save timer and hand a DevTools context to the browser's
 * listeners without navigating.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using WebView2.DevTools.Dom;


namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        /// <summary>
        /// Holds the late-bound call site used when a session is continued; it is built on first
        /// use and kept for later calls.
        /// </summary>
        private static global::System.Runtime.CompilerServices.CallSite<global::System.Action<global::System.Runtime.CompilerServices.CallSite, object, Account, string>> menuCountSite;

        private async void PrepareSession()
        {
            BtnProses.Enabled = true;
            BtnActions.Enabled = true;
            AddLog(CT.Current.ReadyToStart, global::Module1.SERT("輍輪輢輫", 904236868), true);
            if (IsLastSessionNotCompleted)
            {
                // Clearing the flag before asking means the question comes up only once per
                // flagged session.
                IsLastSessionNotCompleted = false;
                bool isContinue = ShowAskDialog(
                    "",
                    CT.Current.SessionNotCompleted,
                    UIStyle.Orange,
                    true
                );

                if (isContinue)
                {
                    // CONTINUE SESSION
                    BtnContinue.Visible = true;
                    // Pointing the grids at the session's own lists means rows added later go into
                    // the session's lists too.
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;

                    if (menuCountSite == null)
                    {
                        menuCountSite = global::System.Runtime.CompilerServices.CallSite<global::System.Action<global::System.Runtime.CompilerServices.CallSite, object, Account, string>>.Create(global::Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(global::Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ResultDiscarded, "", null, typeof(FrmVanskyCom), new global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] { global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.None, null), global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.UseCompileTimeType, null), global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.UseCompileTimeType, null) }));
                    }

                    menuCountSite.Target(menuCountSite, FrmMenu, Account, Result.Datas.Count.ToString());
                    timerSaveSetting.Enabled = true;
                    // An empty URL skips navigation, so the driver attaches to whatever page is
                    // already loaded.
                    await Browser.InitDriver("");
                }
                else
                {
                    // RESET SESSION
                    BtnContinue.Visible = false;
                    Session.Page = 1;
                    Session.ScrollKe = 1;
                    Session.IsProcessing = false;
                    Session.IsStopScroll = false;
                    Session.Targets = new List<LeadTarget>();
                    Session.Logs = new List<Log>();
                    Session.Results = new List<Lead>();
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;
                    Session.LastUpdate = DateTime.UtcNow;
                    timerSaveSetting.Enabled = true;
                    await Browser.InitDriver("");
                }
            }

        }

    }
}
