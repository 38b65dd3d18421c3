/*
 * Shows a centered dialog whose label counts down once a second and closes itself when the count
 * reaches zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>A dialog that counts LimitSec seconds down and closes itself.</summary>
    public class FrmInfoTimeout : Sunny.UI.UIForm
    {
        readonly Label info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        readonly Timer timer = new Timer { Interval = 1000 };

        public int LimitSec { get; set; }

        public FrmInfoTimeout()
        {
            Size = new Size(300, 120);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(info);
            timer.Tick += (s, e) => Count();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Adds one because Count decrements first. With LimitSec 3 the label shows 3, then 2
            // and 1, and the dialog closes on the third tick.
            LimitSec++;
            Count();
            timer.Start();
        }

        void Count()
        {
            // A LimitSec of zero or less closes the dialog as soon as it is shown.
            if (--LimitSec <= 0)
            {
                timer.Stop();
                Close();
            }
            info.Text = "Waiting " + LimitSec + " s";
        }
    }
}
