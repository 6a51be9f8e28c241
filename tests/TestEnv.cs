using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Validator keeps the open form in static fields, as the program does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorviTec.Tests
{
    /// <summary>
    /// What the program sets up around a form: the Data folder beside the executable, and a window
    /// with the scrolling panel and the page picture.
    /// </summary>
    public static class TestEnv
    {
        private static readonly object locker = new object();
        private static bool linked;

        /// <summary>
        /// Utl.DataDir is the Data folder beside the running executable; under dotnet test that is
        /// the test host, so the link there is pointed at this build's Data folder once a run.
        /// </summary>
        public static void EnsureData()
        {
            lock (locker)
            {
                string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
                bool isLink = File.Exists(Utl.DataDir) || (Directory.Exists(Utl.DataDir) && new DirectoryInfo(Utl.DataDir).Attributes.HasFlag(FileAttributes.ReparsePoint));
                if (linked || (Directory.Exists(Utl.DataDir) && !isLink) || !Directory.Exists(built)) return;
                linked = true;
                using (var p = Process.Start(new ProcessStartInfo("ln", string.Format("-sfn \"{0}\" \"{1}\"", built, Utl.DataDir)) { UseShellExecute = false }))
                    p.WaitForExit();
            }
        }

        public class Host : IDisposable
        {
            public Form Form { get; private set; }
            public Panel Panel { get; private set; }
            public PictureBox Picture { get; private set; }

            public Host()
            {
                Form = new Form();
                Panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
                Picture = new PictureBox();
                Panel.Controls.Add(Picture);
                Form.Controls.Add(Panel);
                Form.Show();
            }

            public void Dispose()
            {
                Form.Dispose();
            }
        }

        /// <summary>
        /// Builds the document as MainF.NewDoc does: the template's DataForm, its DataFormUI on the
        /// host's panel and picture, the Validator context and the first recalculation. prepare
        /// changes the template before its controls are made.
        /// </summary>
        public static DataFormUI Open(Host host, string templateName, Action<DataForm> prepare = null)
        {
            EnsureData();
            DataForm data = DataForm.GetDataForm(templateName);
            if (prepare != null) prepare(data);
            Validator.SetContext(data);
            var ui = new DataFormUI(data, host.Panel, host.Picture, new NoHint(), null);
            Validator.SetContext(ui);
            Validator.Recalc(new DataItem { Name = "OPEN_DONE" }, new TextBox(), true);
            ui.PageID = 1;
            return ui;
        }

        private class NoHint : IHint
        {
            public void SetHint(DataItem hintItem) { }
        }
    }
}
