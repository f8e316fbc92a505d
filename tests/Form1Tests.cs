/*
 * Tests drive Form1 through its real controls, finding each one by name and checking what it
 * shows. Tests that need events start the form with Application.Run and act from Shown,
 * BeginInvoke or a Forms timer, so every step runs on the message loop thread. Handlers copy
 * results into locals and close the form, and the assertions run once the loop has ended. The
 * export test reads the saved workbook back through EPPlus with Row.
 */
using OfficeOpenXml;

// Windows Forms under Mono wants one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Boomer_Network_Scan.Tests
{
    /// <summary>
    /// Runs inside the stand-in network of stubs/scanlab.sh, as the README says.
    /// </summary>
    public class Form1Tests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested controls; indexing [0] throws when no control has the
            // name, so a renamed control fails the test here.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartShowsTheLocalNetwork()
        {
            using Form1 form = new();

            // These values are checked right after construction, without showing the form, so the
            // form must fill them before it is shown.
            Assert.Equal("10.20.30.10", Find<TextBox>(form, "tbLocalIp").Text);
            Assert.Equal("255.255.255.0", Find<TextBox>(form, "tbLocalSubnet").Text);
            Assert.Equal("10.20.30.1", Find<TextBox>(form, "tbLocalGateway").Text);
            Assert.Equal("10.20.30.1", Find<TextBox>(form, "tbDNS").Text);
        }

        [Fact]
        public void ScanListsEachAnsweringDeviceOnceAfterTwoScans()
        {
            Form1 form = new();
            Button scan = Find<Button>(form, "btScanNetwork");
            TextBox ipCount = Find<TextBox>(form, "tbIpCount");
            ListView list = Find<ListView>(form, "listView1");
            int scans = 0;
            string[] rows = [];
            string countShown = "";
            int progress = 0;

            // tbIpCount is set before the rows are added: read them once the click handler has returned.
            ipCount.TextChanged += (sender, e) =>
            {
                // Clearing the box before the second scan also raises this event; returning on
                // empty text keeps that clear from counting as a scan.
                if (ipCount.Text == "")
                {
                    return;
                }
                // BeginInvoke queues the work until the click handler has returned, when every row
                // is in the list.
                form.BeginInvoke(new Action(() =>
                {
                    // The first finished scan starts a second one, so the assertions below check
                    // that rescanning adds no duplicate rows.
                    if (++scans == 1)
                    {
                        ipCount.Text = "";
                        scan.PerformClick();
                        return;
                    }
                    rows = list.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).ToArray();
                    countShown = ipCount.Text;
                    progress = Find<ProgressBar>(form, "progressBar1").Value;
                    form.Close();
                }));
            };
            form.Shown += (sender, e) => scan.PerformClick();
            Application.Run(form);

            // Assert.Single with a value passes only if exactly one row equals it.
            Assert.Single(rows, "10.20.30.1 router.lan");
            Assert.Single(rows, "10.20.30.5 printer.lan");
            Assert.Single(rows, "10.20.30.20 nas.lan");
            Assert.Equal(rows.Length.ToString(), countShown);
            Assert.Equal(255, progress);
        }

        [Fact]
        public void ExportWritesTheListOnSaveAndNothingOnCancel()
        {
            // A fresh GUID directory keeps a file from an earlier run from faking the result of
            // the cancel check.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "devices.xlsx");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Form1 form = new();
            ListView list = Find<ListView>(form, "listView1");
            list.Items.Add(new ListViewItem(["10.20.30.1", "router.lan", "Unknown"]));
            list.Items.Add(new ListViewItem(["10.20.30.20", "nas.lan", "Static"]));
            Button export = Find<Button>(form, "btSaveAsExcel");
            string? answer = null;
            bool writtenOnCancel = true;

            // The save dialog is a form of its own under Mono: answer it as a person would.
            using System.Windows.Forms.Timer timer = new() { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Ticks before the dialog opens, or with no answer pending, do nothing.
                Form? dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                if (dialog == null || answer == null)
                {
                    return;
                }
                List<Control> controls = dialog.Controls.Cast<Control>().ToList();
                if (answer == "Save")
                {
                    controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                }
                Button button = controls.OfType<Button>().First(candidate => candidate.Text == answer);
                // The answer is cleared before the click so later ticks leave the next dialog
                // alone.
                answer = null;
                button.PerformClick();
            };
            timer.Start();
            form.Shown += (sender, e) =>
            {
                answer = "Cancel";
                export.PerformClick();
                // PerformClick returns only after the modal dialog closes, while the timer keeps
                // ticking inside it, so this check runs after the Cancel.
                writtenOnCancel = File.Exists(path);
                answer = "Save";
                export.PerformClick();
                form.Close();
            };
            Application.Run(form);

            Assert.False(writtenOnCancel);
            using ExcelPackage package = new(new FileInfo(path));
            // Worksheets in this EPPlus version are numbered from 1.
            ExcelWorksheet sheet = package.Workbook.Worksheets[1];
            Assert.Equal(["IP Address", "HOST", "IP State"], Row(sheet, 1));
            Assert.Equal(["10.20.30.1", "router.lan", "Unknown"], Row(sheet, 2));
            Assert.Equal(["10.20.30.20", "nas.lan", "Static"], Row(sheet, 3));
            Assert.Equal("@", sheet.Cells[3, 1].Style.Numberformat.Format);
        }

        private static string[] Row(ExcelWorksheet sheet, int row)
        {
            return [.. Enumerable.Range(1, 3).Select(column => sheet.Cells[row, column].Text)];
        }
    }
}
