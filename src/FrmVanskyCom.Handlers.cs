/*
 * Handles three form events: the settings dialog, which saves the session and rebuilds the browser
 * when the blocked-URL text changes; a list refresh; and a category change that records the
 * category and opens its listing page.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Summary description for FrmVanskyCom.
    /// </summary>
	public partial class FrmVanskyCom : FrmWithCallBack
	{
        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            string urlFilter = Session.Cfg.FilterUrls;
            FrmVanskyComSetting settingForm = new FrmVanskyComSetting(this.Session);
            settingForm.Render();
            settingForm.ShowDialog();
            if (settingForm.IsOK)
            {
                SaveSession(true);
                // The filter text is compared before and after the dialog, so the browser is
                // rebuilt only when that text changed.
                if (urlFilter != Session.Cfg.FilterUrls)
                {
                    Driver?.DisposeAsync();
                    Browser?.DisposeBrowser();
                    SetupBrowser();
                    await Browser.InitBrowser();
                }
            }
            settingForm.Dispose();
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(true);
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records how far the handler got, so the logged error names the stage that failed.
            int step = 0;
            try
            {
                step = 1;
                Session.Category = Category.Text;
                step = 2;
                string cateId = GetCategoryId(Session.Category);
                step = 3;
                var url = UrlUtama + $"?zone_id={cateId}";
                step = 4;
                if (Browser != null)
                {
                    // Stopping first cancels any page still loading; whether the new listing
                    // loaded is not checked.
                    Browser.WebView.Stop();
                    await Browser.NavigateAndWaitAsync(url, 30000);
                }
            }
            catch (Exception ex)
            {
                AddLog($"Error category index change {step}: " + ex.Message);
            }

        }
    }
}
