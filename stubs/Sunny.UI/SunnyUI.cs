/*
 * Stand-in for the SunnyUI control library (Sunny.UI), which no registry here serves. Each control is
 * a plain subclass of the WinForms control it looks like, with the members the tool's designers and
 * code touch; the style properties are kept but only the fill and title colours are drawn.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom, Blue, Green, Orange, Colorful }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public static class ControlEx
    {
        public static void ShowContextMenuStrip(this Control control, ContextMenuStrip menu, int x, int y)
        {
            menu.Show(control, x, y);
        }
    }

    public class UIForm : Form
    {
        public bool AllowShowTitle { get; set; }
        public bool ShowTitle { get; set; }
        public int PageIndex { get; set; }
        public int Symbol { get; set; }
        public Color RectColor { get; set; } = Color.FromArgb(80, 160, 255);
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowTitle || Padding.Top == 0) return;
            using (var brush = new SolidBrush(RectColor)) e.Graphics.FillRectangle(brush, 0, 0, Width, Padding.Top);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 0, Width - 8, Padding.Top), Color.White, TextFormatFlags.VerticalCenter);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// style and showMask are ignored here, so every ask dialog looks the same and nothing
        /// covers the owner, whereas SunnyUI colours the dialog by style and, with showMask, dims
        /// the owner form behind it.
        /// </summary>
        public bool ShowAskDialog(string title, string message, UIStyle style = UIStyle.Blue, bool showMask = false)
        {
            string value = null;
            return UIMessageForm.Show(this, title, message, true, ref value);
        }

        /// <summary>
        /// showMask is ignored here too; SunnyUI can dim the owner form while the warning is shown.
        /// </summary>
        public void ShowWarningDialog(string message, bool showMask = false)
        {
            string value = null;
            UIMessageForm.Show(this, "", message, false, ref value);
        }

        public bool ShowInputStringDialog(ref string value, bool checkEmpty = false, string description = "")
        {
            return UIMessageForm.Show(this, Text, description, true, ref value) && (!checkEmpty || value != "");
        }
    }

    /// <summary>The message box behind the dialogs: a text, an optional input box, OK and (when asked) Cancel.</summary>
    public class UIMessageForm : Form
    {
        public static bool Show(IWin32Window owner, string title, string message, bool canCancel, ref string value)
        {
            using (var form = new UIMessageForm { Text = title, Width = 420, Height = 190, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var input = new TextBox { Left = 12, Top = 70, Width = 380, Text = value ?? "", Visible = value != null };
                var ok = new UIButton { Text = "OK", Left = 212, Top = 110, DialogResult = DialogResult.OK };
                var cancel = new UIButton { Text = "Cancel", Left = 312, Top = 110, DialogResult = DialogResult.Cancel, Visible = canCancel };
                form.Controls.AddRange(new Control[] { new Label { Text = message, Left = 12, Top = 12, Width = 380, Height = 52 }, input, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = canCancel ? cancel : ok;
                bool accepted = form.ShowDialog(owner) == DialogResult.OK;
                if (accepted && value != null) value = input.Text;
                return accepted;
            }
        }
    }

    public class UIEditForm : UIForm
    {
        protected UIButton btnOK = new UIButton { Text = "OK", Anchor = AnchorStyles.Right, Top = 8 };
        protected UIButton btnCancel = new UIButton { Text = "Cancel", Anchor = AnchorStyles.Right, Top = 8, DialogResult = DialogResult.Cancel };
        readonly Panel pnlBtm = new Panel { Dock = DockStyle.Bottom, Height = 48 };

        public bool IsOK { get; private set; }

        public UIEditForm()
        {
            btnOK.Click += (s, e) => { IsOK = true; DialogResult = DialogResult.OK; };
            pnlBtm.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(pnlBtm);
            CancelButton = btnCancel;
        }

        /// <summary>Lays the buttons out at the bottom right and repaints the form.</summary>
        public void Render()
        {
            btnCancel.Left = pnlBtm.Width - btnCancel.Width - 12;
            btnOK.Left = btnCancel.Left - btnOK.Width - 10;
            pnlBtm.SendToBack();
            Invalidate(true);
        }

        protected override void OnLoad(EventArgs e)
        {
            Render();
            base.OnLoad(e);
        }
    }

    public class UIButton : Button
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get => FlatAppearance.MouseOverBackColor; set => FlatAppearance.MouseOverBackColor = value; }
        public Color FillPressColor { get => FlatAppearance.MouseDownBackColor; set => FlatAppearance.MouseDownBackColor = value; }
        public Color FillSelectedColor { get; set; }
        public Color RectColor { get => FlatAppearance.BorderColor; set => FlatAppearance.BorderColor = value; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public bool StyleCustomMode { get; set; }
        public Font TipsFont { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        public UIButton()
        {
            FlatStyle = FlatStyle.Flat;
            ForeColor = Color.White;
            BackColor = Color.FromArgb(80, 160, 255);
        }
    }

    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
        public int SymbolSize { get; set; }
        public bool IsCircle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Text == "") TextRenderer.DrawText(e.Graphics, Symbol == 61473 ? "\u21bb" : "+", Font, ClientRectangle, ForeColor);
        }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer, Double }

        public UIEditType Type { get; set; }
        public Color ButtonFillColor { get; set; }
        public Color ButtonFillHoverColor { get; set; }
        public Color ButtonFillPressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public Color ButtonRectHoverColor { get; set; }
        public Color ButtonRectPressColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public string Watermark { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Type == UIEditType.Integer && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class UIComboBox : ComboBox
    {
        public new UIDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown;
            set => base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public int FilterMaxCount { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public string Watermark { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIUserControl : UserControl
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIDropControl : UIUserControl
    {
        public string Watermark { get; set; }
        public UIDropDownStyle DropDownStyle { get; set; }
    }

    /// <summary>A drop-down tree: a click opens the tree under the box; Text lists the checked nodes.</summary>
    public class UIComboTreeView : UIDropControl
    {
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };

        public TreeView TreeView { get; } = new TreeView { Width = 260, Height = 220 };
        public bool CheckBoxes { get => TreeView.CheckBoxes; set => TreeView.CheckBoxes = value; }
        public TreeNodeCollection Nodes => TreeView.Nodes;

        public UIComboTreeView()
        {
            dropDown.Items.Add(new ToolStripControlHost(TreeView) { AutoSize = false, Size = TreeView.Size });
            TreeView.AfterCheck += (s, e) => Text = string.Join("; ", Checked(Nodes).Select(n => n.Text));
            BorderStyle = BorderStyle.FixedSingle;
        }

        static TreeNode[] Checked(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => (n.Checked ? new[] { n } : new TreeNode[0]).Concat(Checked(n.Nodes))).ToArray();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            TreeView.ExpandAll();
            dropDown.Show(this, 0, Height);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text + " \u25be", Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A spinning arc while Active.</summary>
    public class UIProgressIndicator : Control
    {
        readonly Timer timer = new Timer { Interval = 100 };
        int angle;

        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        public bool Active { get => timer.Enabled; set { timer.Enabled = value; Invalidate(); } }

        public UIProgressIndicator()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Active) using (var pen = new Pen(ForeColor, 3)) e.Graphics.DrawArc(pen, 3, 3, Width - 7, Height - 7, angle, 270);
        }
    }

    public class UIProcessBar : ProgressBar
    {
        public Color FillColor { get; set; }
        public Color RectColor { get; set; }
        public new UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISplitContainer : SplitContainer
    {
        public enum UICollapsePanel { None, Panel1, Panel2 }

        public Color ArrowColor { get; set; }
        public UICollapsePanel CollapsePanel { get; set; }
        public string TagString { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITabControl : TabControl
    {
        public Color FillColor { get; set; }
        public object Frame { get; set; }
        public string MainPage { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSelectedHighColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, e.Index == SelectedIndex ? TabSelectedForeColor : ForeColor);
        }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }
}
