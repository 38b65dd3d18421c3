namespace Obsalin
{
    partial class FrmVanskyComSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabOptions = new System.Windows.Forms.TabPage();
            this.TabFilters = new System.Windows.Forms.TabPage();
            this.LblLogin = new Sunny.UI.UILabel();
            this.LblUsername = new Sunny.UI.UILabel();
            this.Username = new Sunny.UI.UITextBox();
            this.LblPassword = new Sunny.UI.UILabel();
            this.Password = new Sunny.UI.UITextBox();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
            this.LblPhoneFormat = new Sunny.UI.UILabel();
            this.PhoneFormat = new Sunny.UI.UIComboBox();
            this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
            this.FilterPhoneInitial = new Sunny.UI.UITextBox();
            this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
            this.LblInterval = new Sunny.UI.UILabel();
            this.LblIntervalList = new Sunny.UI.UILabel();
            this.IntervalListMin = new Sunny.UI.UITextBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.IntervalListMax = new Sunny.UI.UITextBox();
            this.LblSecond1 = new Sunny.UI.UILabel();
            this.LblIntervalNextPage = new Sunny.UI.UILabel();
            this.IntervalNextPageMin = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.IntervalNextPageMax = new Sunny.UI.UITextBox();
            this.LblSecond2 = new Sunny.UI.UILabel();
            this.LblIntervalDetail = new Sunny.UI.UILabel();
            this.IntervalDetailMin = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.IntervalDetailMax = new Sunny.UI.UITextBox();
            this.LblSecond3 = new Sunny.UI.UILabel();
            this.BtnReset = new Sunny.UI.UISymbolButton();
            this.LblFilterUrls = new Sunny.UI.UILabel();
            this.FilterUrls = new Sunny.UI.UITextBox();
            this.Tab1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab1
            // 
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);
            this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab1.Name = "Tab1";
            this.Tab1.SelectedIndex = 0;
            this.Tab1.TabIndex = 0;
            // 
            // TabOptions
            // 
            this.TabOptions.Controls.Add(this.LblLogin);
            this.TabOptions.Controls.Add(this.LblUsername);
            this.TabOptions.Controls.Add(this.Username);
            this.TabOptions.Controls.Add(this.LblPassword);
            this.TabOptions.Controls.Add(this.Password);
            this.TabOptions.Controls.Add(this.LblOptions);
            this.TabOptions.Controls.Add(this.IsSaveOnlyHasPhone);
            this.TabOptions.Controls.Add(this.LblPhoneFormat);
            this.TabOptions.Controls.Add(this.PhoneFormat);
            this.TabOptions.Controls.Add(this.LblFilterPhoneInitial);
            this.TabOptions.Controls.Add(this.FilterPhoneInitial);
            this.TabOptions.Controls.Add(this.FilterPhoneInitialInfo);
            this.TabOptions.Controls.Add(this.LblInterval);
            this.TabOptions.Controls.Add(this.LblIntervalList);
            this.TabOptions.Controls.Add(this.IntervalListMin);
            this.TabOptions.Controls.Add(this.uiLabel11);
            this.TabOptions.Controls.Add(this.IntervalListMax);
            this.TabOptions.Controls.Add(this.LblSecond1);
            this.TabOptions.Controls.Add(this.LblIntervalNextPage);
            this.TabOptions.Controls.Add(this.IntervalNextPageMin);
            this.TabOptions.Controls.Add(this.uiLabel7);
            this.TabOptions.Controls.Add(this.IntervalNextPageMax);
            this.TabOptions.Controls.Add(this.LblSecond2);
            this.TabOptions.Controls.Add(this.LblIntervalDetail);
            this.TabOptions.Controls.Add(this.IntervalDetailMin);
            this.TabOptions.Controls.Add(this.uiLabel1);
            this.TabOptions.Controls.Add(this.IntervalDetailMax);
            this.TabOptions.Controls.Add(this.LblSecond3);
            this.TabOptions.Controls.Add(this.BtnReset);
            this.TabOptions.Name = "TabOptions";
            this.TabOptions.Text = "Options";
            // 
            // TabFilters
            // 
            this.TabFilters.Controls.Add(this.LblFilterUrls);
            this.TabFilters.Controls.Add(this.FilterUrls);
            this.TabFilters.Name = "TabFilters";
            this.TabFilters.Text = "Filters";
            // 
            // LblLogin
            // 
            this.LblLogin.Location = new System.Drawing.Point(15, 10);
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Size = new System.Drawing.Size(200, 23);
            this.LblLogin.TabIndex = 1;
            this.LblLogin.Text = "Login";
            // 
            // LblUsername
            // 
            this.LblUsername.Location = new System.Drawing.Point(30, 40);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new System.Drawing.Size(120, 23);
            this.LblUsername.TabIndex = 2;
            this.LblUsername.Text = "Username:";
            // 
            // Username
            // 
            this.Username.Location = new System.Drawing.Point(160, 38);
            this.Username.Name = "Username";
            this.Username.Size = new System.Drawing.Size(220, 29);
            this.Username.TabIndex = 3;
            // 
            // LblPassword
            // 
            this.LblPassword.Location = new System.Drawing.Point(30, 75);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(120, 23);
            this.LblPassword.TabIndex = 4;
            this.LblPassword.Text = "Password:";
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(160, 73);
            this.Password.Name = "Password";
            this.Password.Size = new System.Drawing.Size(220, 29);
            this.Password.TabIndex = 5;
            this.Password.PasswordChar = '*';
            // 
            // LblOptions
            // 
            this.LblOptions.Location = new System.Drawing.Point(15, 110);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new System.Drawing.Size(200, 23);
            this.LblOptions.TabIndex = 6;
            this.LblOptions.Text = "Options";
            // 
            // IsSaveOnlyHasPhone
            // 
            this.IsSaveOnlyHasPhone.Location = new System.Drawing.Point(30, 138);
            this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
            this.IsSaveOnlyHasPhone.Size = new System.Drawing.Size(400, 23);
            this.IsSaveOnlyHasPhone.TabIndex = 7;
            this.IsSaveOnlyHasPhone.Text = "Save only leads that have a phone";
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            // 
            // LblPhoneFormat
            // 
            this.LblPhoneFormat.Location = new System.Drawing.Point(30, 172);
            this.LblPhoneFormat.Name = "LblPhoneFormat";
            this.LblPhoneFormat.Size = new System.Drawing.Size(120, 23);
            this.LblPhoneFormat.TabIndex = 8;
            this.LblPhoneFormat.Text = "Phone format:";
            // 
            // PhoneFormat
            // 
            this.PhoneFormat.Location = new System.Drawing.Point(160, 170);
            this.PhoneFormat.Name = "PhoneFormat";
            this.PhoneFormat.Size = new System.Drawing.Size(220, 29);
            this.PhoneFormat.TabIndex = 9;
            this.PhoneFormat.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.PhoneFormat.Items.AddRange(new object[] {
            "Canada (+1)",
            "United States (+1)",
            "China (+86)",
            "Hong Kong (+852)",
            "Taiwan (+886)"});
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            // 
            // LblFilterPhoneInitial
            // 
            this.LblFilterPhoneInitial.Location = new System.Drawing.Point(30, 207);
            this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
            this.LblFilterPhoneInitial.Size = new System.Drawing.Size(120, 23);
            this.LblFilterPhoneInitial.TabIndex = 10;
            this.LblFilterPhoneInitial.Text = "Phone initials:";
            // 
            // FilterPhoneInitial
            // 
            this.FilterPhoneInitial.Location = new System.Drawing.Point(160, 205);
            this.FilterPhoneInitial.Name = "FilterPhoneInitial";
            this.FilterPhoneInitial.Size = new System.Drawing.Size(220, 29);
            this.FilterPhoneInitial.TabIndex = 11;
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            // 
            // FilterPhoneInitialInfo
            // 
            this.FilterPhoneInitialInfo.Location = new System.Drawing.Point(30, 238);
            this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
            this.FilterPhoneInitialInfo.Size = new System.Drawing.Size(480, 23);
            this.FilterPhoneInitialInfo.TabIndex = 12;
            // 
            // LblInterval
            // 
            this.LblInterval.Location = new System.Drawing.Point(15, 268);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Size = new System.Drawing.Size(200, 23);
            this.LblInterval.TabIndex = 13;
            this.LblInterval.Text = "Intervals";
            // 
            // LblIntervalList
            // 
            this.LblIntervalList.Location = new System.Drawing.Point(30, 298);
            this.LblIntervalList.Name = "LblIntervalList";
            this.LblIntervalList.Size = new System.Drawing.Size(120, 23);
            this.LblIntervalList.TabIndex = 14;
            this.LblIntervalList.Text = "List page:";
            // 
            // IntervalListMin
            // 
            this.IntervalListMin.Location = new System.Drawing.Point(160, 296);
            this.IntervalListMin.Name = "IntervalListMin";
            this.IntervalListMin.Size = new System.Drawing.Size(50, 29);
            this.IntervalListMin.TabIndex = 15;
            this.IntervalListMin.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(215, 298);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(15, 23);
            this.uiLabel11.TabIndex = 16;
            this.uiLabel11.Text = "-";
            // 
            // IntervalListMax
            // 
            this.IntervalListMax.Location = new System.Drawing.Point(235, 296);
            this.IntervalListMax.Name = "IntervalListMax";
            this.IntervalListMax.Size = new System.Drawing.Size(50, 29);
            this.IntervalListMax.TabIndex = 17;
            this.IntervalListMax.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblSecond1
            // 
            this.LblSecond1.Location = new System.Drawing.Point(295, 298);
            this.LblSecond1.Name = "LblSecond1";
            this.LblSecond1.Size = new System.Drawing.Size(100, 23);
            this.LblSecond1.TabIndex = 18;
            this.LblSecond1.Text = "seconds";
            // 
            // LblIntervalNextPage
            // 
            this.LblIntervalNextPage.Location = new System.Drawing.Point(30, 333);
            this.LblIntervalNextPage.Name = "LblIntervalNextPage";
            this.LblIntervalNextPage.Size = new System.Drawing.Size(120, 23);
            this.LblIntervalNextPage.TabIndex = 19;
            this.LblIntervalNextPage.Text = "Next page:";
            // 
            // IntervalNextPageMin
            // 
            this.IntervalNextPageMin.Location = new System.Drawing.Point(160, 331);
            this.IntervalNextPageMin.Name = "IntervalNextPageMin";
            this.IntervalNextPageMin.Size = new System.Drawing.Size(50, 29);
            this.IntervalNextPageMin.TabIndex = 20;
            this.IntervalNextPageMin.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(215, 333);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(15, 23);
            this.uiLabel7.TabIndex = 21;
            this.uiLabel7.Text = "-";
            // 
            // IntervalNextPageMax
            // 
            this.IntervalNextPageMax.Location = new System.Drawing.Point(235, 331);
            this.IntervalNextPageMax.Name = "IntervalNextPageMax";
            this.IntervalNextPageMax.Size = new System.Drawing.Size(50, 29);
            this.IntervalNextPageMax.TabIndex = 22;
            this.IntervalNextPageMax.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblSecond2
            // 
            this.LblSecond2.Location = new System.Drawing.Point(295, 333);
            this.LblSecond2.Name = "LblSecond2";
            this.LblSecond2.Size = new System.Drawing.Size(100, 23);
            this.LblSecond2.TabIndex = 23;
            this.LblSecond2.Text = "seconds";
            // 
            // LblIntervalDetail
            // 
            this.LblIntervalDetail.Location = new System.Drawing.Point(30, 368);
            this.LblIntervalDetail.Name = "LblIntervalDetail";
            this.LblIntervalDetail.Size = new System.Drawing.Size(120, 23);
            this.LblIntervalDetail.TabIndex = 24;
            this.LblIntervalDetail.Text = "Ad detail:";
            // 
            // IntervalDetailMin
            // 
            this.IntervalDetailMin.Location = new System.Drawing.Point(160, 366);
            this.IntervalDetailMin.Name = "IntervalDetailMin";
            this.IntervalDetailMin.Size = new System.Drawing.Size(50, 29);
            this.IntervalDetailMin.TabIndex = 25;
            this.IntervalDetailMin.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(215, 368);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(15, 23);
            this.uiLabel1.TabIndex = 26;
            this.uiLabel1.Text = "-";
            // 
            // IntervalDetailMax
            // 
            this.IntervalDetailMax.Location = new System.Drawing.Point(235, 366);
            this.IntervalDetailMax.Name = "IntervalDetailMax";
            this.IntervalDetailMax.Size = new System.Drawing.Size(50, 29);
            this.IntervalDetailMax.TabIndex = 27;
            this.IntervalDetailMax.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblSecond3
            // 
            this.LblSecond3.Location = new System.Drawing.Point(295, 368);
            this.LblSecond3.Name = "LblSecond3";
            this.LblSecond3.Size = new System.Drawing.Size(100, 23);
            this.LblSecond3.TabIndex = 28;
            this.LblSecond3.Text = "seconds";
            // 
            // BtnReset
            // 
            this.BtnReset.Location = new System.Drawing.Point(400, 366);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(150, 33);
            this.BtnReset.TabIndex = 29;
            this.BtnReset.Text = "Reset to default";
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // LblFilterUrls
            // 
            this.LblFilterUrls.Location = new System.Drawing.Point(15, 10);
            this.LblFilterUrls.Name = "LblFilterUrls";
            this.LblFilterUrls.Size = new System.Drawing.Size(500, 23);
            this.LblFilterUrls.TabIndex = 30;
            this.LblFilterUrls.Text = "Blocked URLs:";
            // 
            // FilterUrls
            // 
            this.FilterUrls.Location = new System.Drawing.Point(15, 40);
            this.FilterUrls.Name = "FilterUrls";
            this.FilterUrls.Size = new System.Drawing.Size(535, 340);
            this.FilterUrls.TabIndex = 31;
            this.FilterUrls.Multiline = true;
            this.FilterUrls.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FrmVanskyComSetting
            // 
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.ClientSize = new System.Drawing.Size(580, 500);
            this.Controls.Add(this.Tab1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmVanskyComSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.FrmVanskyComSetting_Load);
            this.Tab1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
