using Mapster;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        private void InitializeStartAndTabs()
        {
            this.BtnExportToExcel.Location = new System.Drawing.Point(492, 12);
            this.BtnExportToExcel.MinimumSize = new System.Drawing.Size(1, 1);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnExportToExcel.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnExportToExcel.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.Size = new System.Drawing.Size(151, 33);
            this.BtnExportToExcel.Style = Sunny.UI.UIStyle.Colorful;
            this.BtnExportToExcel.TabIndex = 7;
            this.BtnExportToExcel.Text = "导出";
            this.BtnExportToExcel.Visible = false;
            this.BtnExportToExcel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            // 
            // LblOptions
            // 
            this.LblOptions.Font = new System.Drawing.Font("宋体", 12F);
            this.LblOptions.Location = new System.Drawing.Point(13, 118);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new System.Drawing.Size(127, 23);
            this.LblOptions.Style = Sunny.UI.UIStyle.Colorful;
            this.LblOptions.TabIndex = 14;
            this.LblOptions.Text = "可用选项：";
            this.LblOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblOptions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblLimitResults
            // 
            this.LblLimitResults.Font = new System.Drawing.Font("宋体", 12F);
            this.LblLimitResults.Location = new System.Drawing.Point(13, 48);
            this.LblLimitResults.Name = "LblLimitResults";
            this.LblLimitResults.Size = new System.Drawing.Size(127, 23);
            this.LblLimitResults.Style = Sunny.UI.UIStyle.Colorful;
            this.LblLimitResults.TabIndex = 13;
            this.LblLimitResults.Text = "自定义结果：";
            this.LblLimitResults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblLimitResults.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // IsLoadImages
            // 
            this.IsLoadImages.CheckBoxColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.IsLoadImages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IsLoadImages.Font = new System.Drawing.Font("宋体", 12F);
            this.IsLoadImages.Location = new System.Drawing.Point(265, 118);
            this.IsLoadImages.MinimumSize = new System.Drawing.Size(1, 1);
            this.IsLoadImages.Name = "IsLoadImages";
            this.IsLoadImages.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.IsLoadImages.Size = new System.Drawing.Size(223, 23);
            this.IsLoadImages.Style = Sunny.UI.UIStyle.Colorful;
            this.IsLoadImages.TabIndex = 10;
            this.IsLoadImages.Text = "显示图片";
            this.IsLoadImages.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.IsLoadImages.CheckedChanged += new System.EventHandler(this.IsLoadImages_CheckedChanged);
            // 
            // BtnProses
            // 
            this.BtnProses.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnProses.Enabled = false;
            this.BtnProses.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnProses.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnProses.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnProses.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.Font = new System.Drawing.Font("宋体", 10.5F);
            this.BtnProses.Location = new System.Drawing.Point(384, 12);
            this.BtnProses.MinimumSize = new System.Drawing.Size(1, 1);
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnProses.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnProses.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.Size = new System.Drawing.Size(86, 33);
            this.BtnProses.Style = Sunny.UI.UIStyle.Colorful;
            this.BtnProses.TabIndex = 2;
            this.BtnProses.Text = "开始爬取";
            this.BtnProses.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            // 
            // Progres
            // 
            this.Progres.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            this.Progres.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Progres.ForeColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Progres.Location = new System.Drawing.Point(492, 12);
            this.Progres.MinimumSize = new System.Drawing.Size(70, 3);
            this.Progres.Name = "Progres";
            this.Progres.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Progres.Size = new System.Drawing.Size(239, 33);
            this.Progres.Style = Sunny.UI.UIStyle.Colorful;
            this.Progres.TabIndex = 4;
            this.Progres.Text = null;
            this.Progres.Visible = false;
            this.Progres.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TabResult
            // 
            this.TabResult.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            this.TabResult.Location = new System.Drawing.Point(0, 0);
            this.TabResult.Name = "TabResult";
            this.TabResult.Size = new System.Drawing.Size(200, 60);
            this.TabResult.TabIndex = 1;
            this.TabResult.Text = "采集结果";
            // 
            // TabLogs
            // 
            this.TabLogs.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            this.TabLogs.Location = new System.Drawing.Point(0, 0);
            this.TabLogs.Name = "TabLogs";
            this.TabLogs.Size = new System.Drawing.Size(200, 60);
            this.TabLogs.TabIndex = 2;
            this.TabLogs.Text = "日志";
            // 
            // TimerWaiting
            // 
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            // 
            // MnActions
            // 
            this.MnActions.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            this.MnActions.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.MnActions.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.MnActions.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MnActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnClearCache,
            this.MnTest});
            this.MnActions.Name = "MnActions";
            this.MnActions.Size = new System.Drawing.Size(186, 68);
            this.MnActions.Style = Sunny.UI.UIStyle.Colorful;
            this.MnActions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // MnClearCache
            // 
            this.MnClearCache.Name = "MnClearCache";
            this.MnClearCache.Size = new System.Drawing.Size(185, 32);
            this.MnClearCache.Text = "清理浏览器缓存";
            this.MnClearCache.Click += new System.EventHandler(this.MnClearCache_Click);
            // 
            // MnTest
            // 
            this.MnTest.Name = "MnTest";
            this.MnTest.Size = new System.Drawing.Size(185, 32);
            this.MnTest.Text = "测试用";
            this.MnTest.Click += new System.EventHandler(this.MnTest_Click);
            // 
            // FrmVanskyCom
            // 
            this.AllowShowTitle = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(960, 650);
            this.Controls.Add(this.MainContainer);
            this.Name = "今日时尚";
            this.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
            this.PageIndex = 1012;
            this.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.ShowTitle = true;
            this.Style = Sunny.UI.UIStyle.Colorful;
            this.Symbol = 362073;
            this.Text = "Análisis Financiero UFC";
            this.MainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainContainer)).EndInit();
            this.MainContainer.ResumeLayout(false);
            this.Tab1.ResumeLayout(false);
            this.TabProcess.ResumeLayout(false);
            this.MnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
