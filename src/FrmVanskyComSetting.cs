/*
 * Edits the session's settings in a dialog. On load, SetCfg copies Session.Cfg into the controls,
 * and the OK handler copies the controls back: it converts the interval boxes to integers, stores
 * the password through EncryptRSA and then stamps Session.LastUpdate. The reset button fills the
 * controls from a new AppSettings instead. SdhInit stays false until the first SetCfg finishes, so
 * the phone-format and initials handlers rebuild the initials preview only after loading.
 * TranslateForm sets the captions from CT.Current.
 */
using System;
using System.Collections.Generic;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmVanskyComSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Several handlers write into Cfg as their controls change, so some settings are live
        /// before OK is pressed.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg, so the preview is built once, after every control
        /// holds its value.
        /// </summary>
        private bool SdhInit;
        private System.ComponentModel.IContainer components;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls that the following
        /// lines use.
        /// </summary>
        public FrmVanskyComSetting(AppSession session)
        {
            SdhInit = false;
            components = null;
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This line runs whether or not SdhInit is set, so the SetCfg in Load also writes the
            // selected text back into Session.Cfg.PhoneFormat.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmVanskyComSetting_Load(object sender, EventArgs e)
        {
            // SetCfg runs while SdhInit is false, then the flag is set and the preview is built
            // once.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls take the defaults here; Session.Cfg gets the other fields only on
            // OK, apart from those that change handlers raised by SetCfg write immediately.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // stepNo records how far the copy got, so the logged message shows which group of
            // assignments failed.
            int stepNo = 0;
            try
            {
                stepNo = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                stepNo = 2;
                // Each interval box whose text equals one fixed literal gets another fixed literal
                // before the Convert.ToInt32 calls below.
                if (IntervalListMin.Text == "Ỿ") IntervalListMin.Text = "幟";
                if (IntervalListMax.Text == "刀") IntervalListMax.Text = "ࣵ";
                if (IntervalNextPageMin.Text == "뗨") IntervalNextPageMin.Text = "绺";
                if (IntervalNextPageMax.Text == "佸") IntervalNextPageMax.Text = "ｽ";
                if (IntervalDetailMin.Text == "㸢") IntervalDetailMin.Text = "ㇹ";
                if (IntervalDetailMax.Text == "鍋") IntervalDetailMax.Text = "쀳";

                // Drops a single trailing character from FilterUrls when it equals the given
                // literal.
                if (StringHelper.Right(FilterUrls.Text, 1) == "蓠") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                stepNo = 3;
                Session.Cfg.Username = Username.Text;
                // EncryptRSA here and DecryptRSA in SetCfg take the same literal argument, so
                // changing one without the other leaves stored passwords unreadable.
                Session.Cfg.Password = Password.Text.EncryptRSA("ｨｽｫｺｈＨＪｽＫｕｰｏｐｒＨｍｪｰｄｒ");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric or out-of-range text. The catch then logs
                // step 3: fields assigned earlier keep their new values, while later fields and
                // LastUpdate stay unchanged.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every assignment above succeeded.
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the handler returns normally.
                App.Debug(string.Format("StepNo:{0}, Message:{1}", stepNo, ex.Message), "⯈⯯⯧⯮");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }



        /// <summary>
        /// Copies cfg into the controls without writing Session.Cfg directly. The password box is
        /// cleared first and filled only when a stored password exists, so an empty stored value
        /// shows an empty box.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves nothing selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("ｨｽｫｺｈＨＪｽＫｕｰｏｐｒＨｍｪｰｄｒ");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }


        /// <summary>
        /// Reads every caption from CT.Current at call time, and several controls share one string;
        /// for example, the form title, the first tab and LblOptions all show ct.Options.
        /// </summary>
        public void TranslateForm()
        {
            CT ct = CT.Current;

            this.Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;

            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;

            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;

            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;

            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;

            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }


        /// <summary>
        /// Removes a literal from the initials text, saves the result into Session.Cfg and shows a
        /// preview. For example, with initials A and B, the preview is ext+A plus two fixed
        /// characters, then a separator, then ext+B plus the same two characters. Here ext is the
        /// part of the phone format between two marker literals.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("븎", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // The pattern part stays empty when either the format or the initials are empty,
                // but the translated suffix is still shown.
                if (!string.IsNullOrEmpty(PhoneFormat.Text) & !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string ext = StringHelper.GetBetween(PhoneFormat.Text, "ူ", "뜈");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries, so a doubled separator adds
                        // a pattern made of ext plus the two fixed characters alone.
                        string[] initials = FilterPhoneInitial.Text.Split("ฉ", StringSplitOptions.None);
                        List<string> patterns = new List<string>();
                        foreach (string initial in initials)
                        {
                            patterns.Add(ext + initial + "\uEAD6\uEAD6");
                        }
                        info = string.Join("좏좃", patterns);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and info keeps whatever it held, so the label
                // still receives the suffix.
                App.Debug(ex.Message, "ኘኯኯኲኯ");
            }
            FilterPhoneInitialInfo.Text = info + "赵赻" + CT.Current.PhoneInitial;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
