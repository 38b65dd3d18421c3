using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmVanskyCom
    {
        private void InitializeOptions()
        {
            // 
            // Category
            // 
            this.Category.ItemSelectBackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Category.ItemSelectForeColor = System.Drawing.Color.FromArgb(238, 251, 250);
            this.Category.Location = new System.Drawing.Point(148, 13);
            this.Category.Margin = new Padding(4, 5, 4, 5);
            this.Category.MinimumSize = new System.Drawing.Size(63, 0);
            this.Category.Name = "Category";
            this.Category.Padding = new Padding(0, 0, 30, 2);
            this.Category.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Category.Size = new System.Drawing.Size(226, 29);
            this.Category.Style = Sunny.UI.UIStyle.Custom;
            this.Category.TabIndex = 1;
            this.Category.Text = global::Module1.SERT("ꃐ裵", 1596191018);
            this.Category.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.Category.Watermark = "";
            this.Category.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.Category.SelectedIndexChanged += new System.EventHandler(this.Category_SelectedIndexChanged);
            // 
            // LblCategory
            // 
            this.LblCategory.Font = new System.Drawing.Font("Tahoma", 12F);
            this.LblCategory.Location = new System.Drawing.Point(13, 14);
            this.LblCategory.Name = "LblCategory";
            this.LblCategory.Size = new System.Drawing.Size(127, 23);
            this.LblCategory.Style = Sunny.UI.UIStyle.Custom;
            this.LblCategory.TabIndex = 36;
            this.LblCategory.Text = "Ürün Grubu:";
            this.LblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCategory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // Waiting
            // 
            this.Waiting.Font = new System.Drawing.Font(global::Module1.SERT("ᇐᇴᇾᇯᇲᇮᇲᇻᇩᆽᇄᇼᇕᇸᇴ", 880152989), 12F);
            this.Waiting.ForeColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Waiting.Location = new System.Drawing.Point(382, 47);
            this.Waiting.MinimumSize = new System.Drawing.Size(1, 1);
            this.Waiting.Name = "Waiting";
            this.Waiting.Size = new System.Drawing.Size(32, 32);
            this.Waiting.Style = Sunny.UI.UIStyle.Custom;
            this.Waiting.TabIndex = 32;
            this.Waiting.Text = global::Module1.SERT("씢씔씜씁", 1750844789);
            this.Waiting.Visible = false;
            this.Waiting.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BtnOtherOptions
            // 
            this.BtnOtherOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOtherOptions.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnOtherOptions.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnOtherOptions.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnOtherOptions.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.BtnOtherOptions.Location = new System.Drawing.Point(492, 112);
            this.BtnOtherOptions.MinimumSize = new System.Drawing.Size(1, 1);
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnOtherOptions.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnOtherOptions.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.Size = new System.Drawing.Size(151, 33);
            this.BtnOtherOptions.Style = Sunny.UI.UIStyle.Custom;
            this.BtnOtherOptions.TabIndex = 11;
            this.BtnOtherOptions.Text = global::Module1.SERT("ඨඓඏංඕ\u0DC7ඨ\u0D97ඓඎඈඉඔ", 719982055);
            this.BtnOtherOptions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            // 
            // BtnActions
            // 
            this.BtnActions.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BtnActions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnActions.Enabled = false;
            this.BtnActions.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnActions.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnActions.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnActions.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.BtnActions.Location = new System.Drawing.Point(841, 12);
            this.BtnActions.MinimumSize = new System.Drawing.Size(1, 1);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnActions.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnActions.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.Size = new System.Drawing.Size(104, 33);
            this.BtnActions.Style = Sunny.UI.UIStyle.Custom;
            this.BtnActions.TabIndex = 5;
            this.BtnActions.Text = global::Module1.SERT("ԱԓԄԙԟԞԃ", 1140458864);
            this.BtnActions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnActions.Click += new System.EventHandler(this.BtnActions_Click);
            // 
            // IsDebug
            // 
            this.IsDebug.CheckBoxColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.IsDebug.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IsDebug.Font = new System.Drawing.Font("Tahoma", 12F);
            this.IsDebug.Location = new System.Drawing.Point(148, 118);
            this.IsDebug.MinimumSize = new System.Drawing.Size(1, 1);
            this.IsDebug.Name = "IsDebug";
            this.IsDebug.Padding = new Padding(22, 0, 0, 0);
            this.IsDebug.Size = new System.Drawing.Size(120, 23);
            this.IsDebug.Style = Sunny.UI.UIStyle.Custom;
            this.IsDebug.TabIndex = 9;
            this.IsDebug.Text = "Hata Ayıkla";
            this.IsDebug.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.IsDebug.CheckedChanged += new System.EventHandler(this.IsDebug_CheckedChanged);
            // 
            // LblData
            // 
            this.LblData.Font = new System.Drawing.Font("Tahoma", 12F);
            this.LblData.Location = new System.Drawing.Point(222, 48);
            this.LblData.Name = global::Module1.SERT("ຠຎ\u0E80ຨຍຘຍ", 1591152364);
            this.LblData.Size = new System.Drawing.Size(77, 23);
            this.LblData.Style = Sunny.UI.UIStyle.Custom;
            this.LblData.TabIndex = 18;
            this.LblData.Text = global::Module1.SERT("酗酒酇酒", 1883738419);
            this.LblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LimitResults
            // 
            this.LimitResults.ButtonFillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ButtonFillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.LimitResults.ButtonFillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.LimitResults.ButtonRectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ButtonRectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.LimitResults.ButtonRectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.LimitResults.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LimitResults.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            this.LimitResults.Font = new System.Drawing.Font("Tahoma", 12F);
            this.LimitResults.Location = new System.Drawing.Point(149, 47);
            this.LimitResults.Margin = new Padding(4, 5, 4, 5);
            this.LimitResults.MinimumSize = new System.Drawing.Size(1, 16);
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ScrollBarColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ShowText = false;
            this.LimitResults.Size = new System.Drawing.Size(67, 29);
            this.LimitResults.Style = Sunny.UI.UIStyle.Custom;
            this.LimitResults.TabIndex = 6;
            this.LimitResults.Text = global::Module1.SERT("Ꙉ", 827631224);
            this.LimitResults.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.LimitResults.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.LimitResults.Watermark = "";
            this.LimitResults.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.LimitResults.TextChanged += new System.EventHandler(this.LimitResults_TextChanged);
            this.LimitResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LimitResults_KeyDown);
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnExportToExcel.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnExportToExcel.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnExportToExcel.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnExportToExcel.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.Font = new System.Drawing.Font("Tahoma", 10.5F);
        }
    }
}
