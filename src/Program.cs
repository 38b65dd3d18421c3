using System;
using System.Dynamic;
using System.Threading;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Program
    {
        /// <summary>Starts the tool: --site URL sets the site's base address, --server URL the lead-list server's.</summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Application.Run(CreateForm(args));
        }

        public static FrmVanskyCom CreateForm(string[] args)
        {
            var menu = new ToolMenu();
            var form = new FrmVanskyCom(new Account { Code = "local", Id = 1 }, menu);
            menu.Form = form;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--site") form.UrlUtama = args[i + 1];
                if (args[i] == "--server") Sorting.ServerUrl = args[i + 1];
            }
            form.Start();
            return form;
        }
    }

    /// <summary>The host's menu: takes the tool's calls, whatever their name, and shows the text it is
    /// given in the tool's window title.</summary>
    class ToolMenu : DynamicObject
    {
        public Form Form;
        string title;

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            title = title ?? Form.Text;
            Form.Text = title + " (" + args[args.Length - 1] + ")";
            result = null;
            return true;
        }
    }
}
