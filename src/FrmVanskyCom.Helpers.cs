/*
 * Helper members of a scraping window: a modal countdown dialog shown on the UI thread, log
 * messages filed under the tool's name, control labels taken from the current language strings,
 * and a parameter value read from a URL.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        public void ShowWaiting(int inSecond)
        {
            // Invoke runs the dialog on the UI thread and blocks the caller until the dialog
            // closes.
            Invoke(new Action(() =>
            {
                FrmInfoTimeout Frm = new FrmInfoTimeout();
                Frm.LimitSec = inSecond;
                Frm.ShowDialog();
                Frm.Dispose();
            }));
        }

        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // Without a log view, messages are silently dropped.
            if (Log != null)
                Log.AddData(ToolName, Message, Category, AddToDebug);
        }

        public void TranslateForm()
        {
            CT c = CT.Current;
            LblCategory.Text = c.Category;
            LblLimitResults.Text = c.LimitResults;
            LblData.Text = c.Data;
            LblSaveToList.Text = c.SaveToList;
            LblOptions.Text = c.Options;
            IsDebug.Text = c.IsDebug;
            IsLoadImages.Text = c.IsLoadImages;
            BtnProses.Text = c.Start;
            BtnContinue.Text = c.Continue;
            BtnExportToExcel.Text = c.ExportToExcel;
            BtnOtherOptions.Text = c.OtherOptions;
            BtnActions.Text = c.Actions;
            MnClearCache.Text = c.ClearCache;
            MnTest.Text = c.Test;
            TabProcess.Text = c.Process;
            TabResult.Text = c.Results;
            TabLogs.Text = c.Logs;

            // The log and result views relabel their own controls.
            Log?.Translate();
            Result?.Translate();
        }

        private string GetQueryParameter(string url, string paramName)
        {
            string separator = "ᶫ";
            // Looks for the name followed by the one-character separator, at the start or after '?' or
            // '&'; for example, "a?xidᶫ1&idᶫ42&x=1" with "id" passes "xidᶫ", finds index 8, skips three
            // characters to 11, meets '&' at 13 and returns "42".
            int index = url.IndexOf(paramName + separator);
            while (index > 0 && url[index - 1] != '?' && url[index - 1] != '&')
                index = url.IndexOf(paramName + separator, index + 1);
            if (index == -1)
            {
                return null;
            }
            index += paramName.Length + 1;
            int endIndex = url.IndexOf('&', index);
            if (endIndex == -1)
            {
                // With no later '&', the value runs to the end of the URL.
                endIndex = url.Length;
            }
            return url.Substring(index, endIndex - index);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
