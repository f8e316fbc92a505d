/*
 * Everything here runs on the form's UI thread, apart from the reverse lookup that the scan sends
 * to the thread pool. At construction, the side boxes are filled with this machine's details: its
 * first IPv4 address and that address's mask, the first IPv4 gateway and DNS server found across
 * all interfaces, the account name and the profile folder. Scan Network takes the /24 prefix of
 * the local address and pings hosts .1 through .255 one at a time, resolving a name for each one
 * that replies. The list and the count are filled only when the whole sweep ends. Export copies
 * the list's headers and rows into a new worksheet and saves it only if the user picks a file.
 */
using OfficeOpenXml;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;

namespace Boomer_Network_Scan
{
    public partial class Form1 : Form
    {

        public Form1()
        {
            InitializeComponent();
            (string ipAddress, string subnetMask) = GetLocalIPAddress();
            string gatewayIp = GetGatewayIPAddress();
            string dnsServerIp = GetDNSServerIP();
            tbLocalIp.Text = ipAddress;
            tbLocalSubnet.Text = subnetMask;
            tbLocalGateway.Text = gatewayIp;
            tbDNS.Text = dnsServerIp;
            string userName = WindowsIdentity.GetCurrent().Name;
            string currentDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            tbUserName.Text = userName;
            tbUserDirectory.Text = currentDir;
        }

        /// <summary>
        /// Takes the first IPv4 address in the order the resolver lists this host's addresses, then
        /// looks up the mask on whichever interface holds that exact address.
        /// </summary>
        private (string ipAddress, string subnetMask) GetLocalIPAddress()
        {
            string ipAddress = "";
            string subnetMask = "";

            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipAddress = ip.ToString();
                    subnetMask = GetSubnetMask(ip);
                    break;
                }
            }

            return (ipAddress, subnetMask);
        }

        /// <summary>
        /// Checks every unicast address on every interface, so a resolved address that is not bound
        /// to any interface gives "".
        /// </summary>
        private string GetSubnetMask(IPAddress ipAddress)
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation? unicastIPAddressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (unicastIPAddressInformation.Address.Equals(ipAddress))
                    {
                        return unicastIPAddressInformation.IPv4Mask.ToString();
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Returns the first IPv4 gateway in interface order, even if that interface is not the one
        /// holding the local address shown above.
        /// </summary>
        private string GetGatewayIPAddress()
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (GatewayIPAddressInformation gatewayIPAddressInformation in networkInterface.GetIPProperties().GatewayAddresses)
                {
                    if (gatewayIPAddressInformation.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return gatewayIPAddressInformation.Address.ToString();
                    }
                }
            }

            return string.Empty;
        }

        private string GetNetworkPrefix(string ipAddress)
        {
            string[] parts = ipAddress.Split('.');
            return parts[0] + "." + parts[1] + "." + parts[2] + ".";
        }

        /// <summary>
        /// Pings run one after another, so an address that never answers costs up to 100 ms; a
        /// sweep where nothing answers takes about 255 × 100 ms ≈ 25.5 s, plus lookup time for
        /// hosts that do answer. Entries are added in ascending host order and keyed by address, so
        /// each address appears once.
        /// </summary>
        private async Task<Dictionary<string, string[]>> ScanNetworkAsync(string networkPrefix)
        {
            Dictionary<string, string[]> activeDevices = new();

            using (Ping ping = new())
            {
                // The counter moves for every address tried, success or not, so the bar reaches
                // its Maximum of 255 after the last one.
                int progress = 0;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = 255;

                for (int i = 1; i <= 255; i++)
                {
                    string targetIP = networkPrefix + i.ToString();

                    try
                    {
                        // Timeouts and other non-Success statuses are skipped without a result,
                        // and exceptions are swallowed below so one bad address does not end the
                        // sweep.
                        PingReply reply = await ping.SendPingAsync(targetIP, 100);

                        if (reply.Status == IPStatus.Success)
                        {
                            // The reverse lookup blocks, so it runs off the UI thread.
                            string deviceName = await Task.Run(() => GetDeviceName(targetIP));
                            // This reads only this machine's own interfaces, so a remote host gets
                            // "Unknown"; only the local address can show DHCP or Static.
                            string ipAssignmentType = GetIPAssignmentType(targetIP);

                            activeDevices.Add(targetIP, new string[] { deviceName, ipAssignmentType });
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The awaits resume on the UI context, so the bar can be set directly here.
                    progressBar1.Value = ++progress;
                }
            }

            return activeDevices;
        }


        /// <summary>
        /// Reverse lookup by address; any failure, including an address with no name record, gives
        /// "Unknown".
        /// </summary>
        private string GetDeviceName(string ipAddress)
        {
            try
            {
                IPHostEntry? hostEntry = Dns.GetHostEntry(ipAddress);
                return hostEntry.HostName;
            }
            catch (Exception)
            {
                // If unable to retrieve the device name, return a default value
                return "Unknown";
            }
        }

        /// <summary>
        /// Matches by string form. Prefix origins other than Dhcp and Manual fall through to
        /// "Unknown".
        /// </summary>
        private string GetIPAssignmentType(string ipAddress)
        {
            // Retrieve the network interface associated with the IP address
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation? unicastIPAddressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (unicastIPAddressInformation.Address.ToString() == ipAddress)
                    {
                        // Check the IP assignment type
                        if (unicastIPAddressInformation.PrefixOrigin == PrefixOrigin.Dhcp)
                        {
                            return "DHCP";
                        }
                        else if (unicastIPAddressInformation.PrefixOrigin == PrefixOrigin.Manual)
                        {
                            return "Static";
                        }
                    }
                }
            }

            // If unable to determine the IP assignment type, return a default value
            return "Unknown";
        }

        private async void btScanNetwork_Click(object sender, EventArgs e)
        {
            // Old rows vanish as soon as the button is pressed, but the count box keeps its old
            // value until the scan ends.
            listView1.Items.Clear(); // Clear existing list items

            (string localIPAddress, _) = GetLocalIPAddress();
            Console.WriteLine("Local IP Address: " + localIPAddress);

            // Without an IPv4 address there is no /24 to scan.
            if (localIPAddress == "")
            {
                return;
            }

            string networkPrefix = GetNetworkPrefix(localIPAddress); // Extract the network prefix from the local IP address
            Console.WriteLine("Network Prefix: " + networkPrefix);

            // Disabled while the scan runs, so a second click cannot start another scan.
            btScanNetwork.Enabled = false;
            // The list stays empty until this await finishes, because results are added only after
            // the whole range is swept.
            Dictionary<string, string[]> activeDevices = await ScanNetworkAsync(networkPrefix); // Start the network scan asynchronously
            btScanNetwork.Enabled = true;

            int ipCount = activeDevices.Count;
            tbIpCount.Text = ipCount.ToString();

            // Iterate through the active devices and add them to the ListView
            foreach (KeyValuePair<string, string[]> device in activeDevices)
            {
                // The address is the first column, and Value[0] and Value[1] fill the HOST and IP
                // State columns, matching the three headers.
                ListViewItem item = new(device.Key);
                item.SubItems.Add(device.Value[0]); // Device name
                item.SubItems.Add(device.Value[1]); // IP Assignment Type
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns the first IPv4 DNS server across interfaces in enumeration order, or empty if
        /// there is none.
        /// </summary>
        private string GetDNSServerIP()
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (IPAddress dnsAddress in networkInterface.GetIPProperties().DnsAddresses)
                {
                    if (dnsAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return dnsAddress.ToString();
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Wired to Load but empty; all startup work happens in the constructor.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {


        }

        private void btSaveAsExcel_Click(object sender, EventArgs e)
        {
            if (listView1 != null)
            {
                ExportToExcel(listView1);
            }
        }
        /// <summary>
        /// Headers go in row 1 and items start at row 2 because worksheet cells are 1-based, so
        /// item 0's third subitem lands in row 2, column 3.
        /// </summary>
        private void ExportToExcel(ListView listView)
        {
            // Set before the package below is constructed.
            ExcelPackage.LicenseContext = LicenseContext.Commercial; // Set the license context

            using (ExcelPackage package = new())
            {
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");

                // Write column headers
                for (int i = 0; i < listView.Columns.Count; i++)
                {
                    worksheet.Cells[1, i + 1].Value = listView.Columns[i].Text;
                }

                // Write data rows
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    ListViewItem item = listView.Items[i];

                    for (int j = 0; j < item.SubItems.Count; j++)
                    {
                        ExcelRange cell = worksheet.Cells[i + 2, j + 1];
                        cell.Value = item.SubItems[j].Text;
                        // The "@" format marks the cell as text, so values such as addresses keep
                        // their exact text when the workbook is opened.
                        cell.Style.Numberformat.Format = "@"; // Set the number format to text
                    }
                }

                using SaveFileDialog saveFileDialog = new()
                {
                    Filter = "Excel files (*.xlsx)|*.xlsx",
                    Title = "Export to Excel"
                };

                // On Cancel, nothing is written and the workbook is discarded when the using block
                // ends.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new(saveFileDialog.FileName);
                    package.SaveAs(fileInfo);
                }
            }
        }

    }




}
