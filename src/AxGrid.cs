/*
 * Shows a list of records in a read-only grid that rebuilds whenever AdaPerubahan is set to true.
 * Writers add or clear items under a lock on the list, and the refresh copies the list under the
 * same lock before binding it, so the grid shows a snapshot. AxLog lists timestamped log entries.
 * AxScrape lists leads, raises OpenUrl with a row's URL on double-click and exports its rows to an
 * .xlsx file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiniExcel = MiniExcelLibs.MiniExcel;

namespace Obsalin
{
    /// <summary>A grid over a list shared with the session; setting AdaPerubahan ("has changes") refreshes it.</summary>
    public class AxGrid<T> : UserControl
    {
        /// <summary>
        /// With automatic columns off, only the names given to the constructor appear, and each is
        /// bound to the record property of the same name.
        /// </summary>
        public readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
        };
        bool adaPerubahan;

        /// <summary>
        /// Can be swapped for a list held elsewhere; every access in this class locks on the list
        /// object itself.
        /// </summary>
        public List<T> Datas { get; set; } = new List<T>();

        public bool AdaPerubahan
        {
            get => adaPerubahan;
            set
            {
                adaPerubahan = value;
                // False only clears the flag. True refreshes the grid, posting the refresh to the
                // UI thread with BeginInvoke when set from another thread, so workers can add rows
                // without touching the grid.
                if (!value) return;
                if (InvokeRequired) BeginInvoke(new Action(RefreshView));
                else RefreshView();
            }
        }

        protected AxGrid(params string[] columns)
        {
            foreach (string column in columns)
                Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column, DataPropertyName = column, Width = 130 });
            Controls.Add(Grid);
        }

        void RefreshView()
        {
            adaPerubahan = false;
            // Binding a copy keeps later adds out of the bound source until the next refresh.
            lock (Datas) Grid.DataSource = Datas.ToList();
            if (Grid.RowCount > 0) Grid.FirstDisplayedScrollingRowIndex = Grid.RowCount - 1;
        }

        public void AddData(T data)
        {
            lock (Datas) Datas.Add(data);
            AdaPerubahan = true;
        }

        public void ClearData()
        {
            lock (Datas) Datas.Clear();
            AdaPerubahan = true;
        }

        /// <summary>Shows what is still pending when a run stops.</summary>
        public void Stop()
        {
            AdaPerubahan = true;
        }

        public void Translate()
        {
            CT ct = CT.Current;
            foreach (DataGridViewColumn column in Grid.Columns)
                column.HeaderText = (string)typeof(CT).GetProperty(column.Name == "Category" ? "Type" : column.Name).GetValue(ct);
        }
    }

    /// <summary>The Logs view.</summary>
    public class AxLog : AxGrid<Log>
    {
        public AxLog() : base("Time", "Category", "Message")
        {
            Grid.Columns["Message"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        public void AddData(string source, string message, string category, bool addToDebug)
        {
            AddData(new Log { Time = DateTime.Now, Source = source, Message = message, Category = category });
            if (addToDebug) App.Debug(message, category);
        }
    }

    /// <summary>The Results view: a row a lead; opening a row asks to open its ad.</summary>
    public class AxScrape : AxGrid<Lead>
    {
        public event EventHandler<string> OpenUrl;
        public AxLog Log { get; set; }
        public string ToolName { get; set; } = "";

        public AxScrape() : base("Name", "Phone", "Email", "Search", "Country", "Address", "Url")
        {
            Grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0) OpenUrl?.Invoke(this, ((Lead)Grid.Rows[e.RowIndex].DataBoundItem).Url);
            };
        }

        /// <summary>Writes the results to an .xlsx with a header row; an empty name gives a file named
        /// after the tool and the time in the app's folder.</summary>
        public string ExportData(string name)
        {
            // Stamping the time to the second keeps exports made in different seconds from
            // overwriting each other.
            if (string.IsNullOrEmpty(name)) name = Path.Combine(App.PathApp, ToolName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx");
            Directory.CreateDirectory(Path.GetDirectoryName(name));
            List<Lead> leads;
            lock (Datas) leads = Datas.ToList();
            MiniExcel.SaveAs(name, leads.Select(l => new { l.Name, l.Phone, l.Email, l.Search, l.Country, l.Address, l.Url }), overwriteFile: true);
            Log?.AddData(ToolName, string.Format(CT.Current.Exported, name), ClsRE.Info, true);
            return name;
        }
    }
}
