/*
 * Drives the main window through its jobs, each test started by Ui.Run, which shows the window on
 * a thread of its own and waits for the search page before the test body runs. A test usually
 * searches with F1, selects a row by its type letter and opens it with the config button. It then
 * reads private fields of the page on show through Ui.Get and checks the texts, states and
 * message-box texts that result. Tests that touch the settings file delete it in a finally block,
 * and the set-and-save test writes the module's first values back, so each later test meets the
 * same file and module state.
 */
using SOLRINIX.Initializer;
using SOLRINIX.NetConfig;
using SOLRINIX.Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The jobs of shared/JOBS.md through the program's main window, run beside the stand-in module.
/// </summary>
public class JobTests
{
    static string LocalEndPoint
    {
        get { return IPTrans.GetIPAddress()[0] + ":48893"; }
    }

    [Fact]
    public void StartShowsTheSearchPageWithOneListenerPerCard()
    {
        Ui.Run(ui =>
        {
            // Ui.Run has already waited for one listener per local address; here each of them must
            // also be listening, and the title must be the English text.
            Assert.IsType<NetControlBroadcast>(ui.Form.Page);
            Assert.Equal("Net Config", ui.Form.Text);
            Assert.All(ui.Get<List<BctBroadcast>>("bctSearchArray"), listener => Assert.True(listener.IsActive));
        });
    }

    [Fact]
    public void TextsComeFromTheSettingsFileInEnglishWhenItNamesNoLanguage()
    {
        // With no settings file the window uses English and writes its text tables into a new
        // file, which is then read back.
        File.Delete(IniSettings.FileName);
        try
        {
            // The button shows the table entry "Broadcast" with "(F1)" added, so editing the entry
            // changes only the word before it.
            Ui.Run(ui => Assert.Equal("Broadcast(F1)", ui.Get<Button>("btnSearch").Text));
            string settings = File.ReadAllText(IniSettings.FileName);
            // The written file also holds the other language's table, keyed by page, language and
            // index.
            Assert.Contains("net/netbroadcast/CHS/0=网络模块配置软件", settings);
            // An entry edited in the file is kept and used.
            File.WriteAllText(IniSettings.FileName, settings.Replace("net/netbroadcast/ENG/1=Broadcast", "net/netbroadcast/ENG/1=Search"));
            Ui.Run(ui => Assert.Equal("Search(F1)", ui.Get<Button>("btnSearch").Text));
        }
        finally
        {
            // Deleted again so later tests start with no file, since each window reads it when it
            // starts.
            File.Delete(IniSettings.FileName);
        }
    }

    [Fact]
    public void ChineseNamedInTheSettingsFileReachesBothPages()
    {
        // No line end after the setting: the tables added to the file must not join its line.
        File.WriteAllText(IniSettings.FileName, "LANGUAGE=CHS");
        try
        {
            Ui.Run(ui =>
            {
                // The title comes from the table the setting names, first on the search page and
                // then, after opening the "U" module, on its page as well.
                Assert.Equal("网络模块配置软件", ui.Form.Text);
                ui.Open("U");
                Assert.Equal("网络参数配置(UT版)", ui.Form.Text);
                Assert.Equal("获取参数", ui.Get<Button>("btnGetInfo").Text);
            });
        }
        finally
        {
            File.Delete(IniSettings.FileName);
        }
    }

    [Fact]
    public void SearchListsEachModuleOnceAndASecondSearchListsThemAgain()
    {
        Ui.Run(ui =>
        {
            // Each probe goes to the card's broadcast address and to 255.255.255.255, so every
            // module answers twice.
            List<ListViewItem> rows = ui.Search();
            // All four modules answer from one address, so it is taken from the first row's remote
            // endpoint, the part before the colon.
            string ip = rows[0].SubItems[5].Text.Split(':')[0];
            // Columns are type, IP, MAC, name, local endpoint and remote endpoint; the "U" module
            // answers from port 1500 and the others from 48899.
            string[] expected =
            {
                "A|" + ip + "|020000000003|STUB-A|" + LocalEndPoint + "|" + ip + ":48899",
                "C|" + ip + "|020000000004|STUB-C|" + LocalEndPoint + "|" + ip + ":48899",
                "U|" + ip + "|020000000002|AD-NU|" + LocalEndPoint + "|" + ip + ":1500",
                "W|" + ip + "|020000000001|STUB-W|" + LocalEndPoint + "|" + ip + ":48899",
            };
            // Each row is joined into one string and the rows are sorted, so the check does not
            // depend on the order the replies arrived in.
            Func<List<ListViewItem>, IEnumerable<string>> text = list => list.Select(row =>
                string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).OrderBy(row => row);
            Assert.Equal(expected, text(rows));
            NetControlBroadcast page = (NetControlBroadcast)ui.Form.Page;
            List<BctParam> first = page.BctParamArray;
            Assert.Equal(4, first.Count);
            // The second search builds a new list instead of adding to the first, and the doubled
            // replies still give four rows.
            Assert.Equal(expected, text(ui.Search()));
            Assert.NotSame(first, page.BctParamArray);
            Assert.Equal(4, page.BctParamArray.Count);
        });
    }

    [Fact]
    public void ClickingARowShowsItAndHandsItToTheHost()
    {
        Ui.Run(ui =>
        {
            ui.Search();
            ListViewItem row = ui.Select("A");
            // Selecting a row fills the status label with its IP and MAC followed by a line end,
            // enables the config button and puts the row's BctParam into the main window's
            // bctParam.
            Assert.Equal("Current IP:" + row.SubItems[1].Text + "  MAC:020000000003" + Environment.NewLine, ui.Get<Label>("lblStatus").Text);
            Assert.True(ui.Get<Button>("btnDeal").Enabled);
            Assert.Equal("020000000003", ui.HostParam.MAC);
            // A click that leaves no row selected disables the config button.
            row.Selected = false;
            // OnClick is raised directly because setting Selected alone does not run the list's
            // click handling.
            ui.Raise(ui.Get<ListView>("listView_Dev"), "OnClick");
            Assert.False(ui.Get<Button>("btnDeal").Enabled);
        });
    }

    [Fact]
    public void ConfigButtonClosesTheSearchAndOpensTheUPage()
    {
        Ui.Run(ui =>
        {
            // The list is copied first: once the page changes, Get reads from the new page, so the
            // listeners must be taken while the search page is on show.
            List<BctBroadcast> listeners = ui.Get<List<BctBroadcast>>("bctSearchArray").ToList();
            ui.Open("U");
            // Leaving the search page stops each listener.
            Assert.All(listeners, listener => Assert.False(listener.IsActive));
            Assert.IsType<NetControlU>(ui.Form.Page);
            // On the "U" page the label reads "Device IP:" with no line end, and Open has already
            // waited for the message of the first parameter read.
            Assert.Equal("Device IP:" + ui.HostParam.IP + "  MAC:020000000002", ui.Get<Label>("lblStatus").Text);
            Assert.Equal("Get All Parameters ok!", ui.Messages.Last());
        });
    }

    [Fact]
    public void RowMenuCopiesTheIPAndIsDisabledWithNoRowSelected()
    {
        Ui.Run(ui =>
        {
            ui.Search();
            ContextMenuStrip menu = ui.Get<ContextMenuStrip>("cmsMenu");
            // With no row selected, opening the menu must disable every item.
            ui.Raise(menu, "OnOpening", new CancelEventArgs());
            Assert.All(menu.Items.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));
            string ip = ui.Select("W").SubItems[1].Text;
            ui.Raise(menu, "OnOpening", new CancelEventArgs());
            Assert.All(menu.Items.Cast<ToolStripItem>(), item => Assert.True(item.Enabled));
            // The clipboard can be read here because Ui.Run starts its thread in the
            // single-threaded apartment.
            ui.Get<ToolStripMenuItem>("tsmiCopyIP").PerformClick();
            Assert.Equal(ip, Clipboard.GetText());
        });
    }

    [Fact]
    public void UPageShowsTheModuleSettingsAndKeepsThemOnAWrongPassword()
    {
        Ui.Run(ui =>
        {
            ui.Open("U");
            string ip = ui.HostParam.IP;
            string[] shown = Texts(ui);
            Assert.Equal(new[] { ip, "255.255.0.0", ip.Substring(0, ip.LastIndexOf('.')) + ".254", "8899", "server.lan", "8900",
                "115200", "8", "NONE", "1", "7", "8080", "TCP Client", "Static IP" }, shown);
            Assert.Equal(new[] { true, true, false, false, false }, Checks(ui));
            Assert.StartsWith("admin", ui.Get<TextBox>("txtUserName").Text);
            // A refused password shows an error message and leaves every field as it was, so a
            // failed read does not blank the form.
            ui.Get<TextBox>("txtPassword").Text = "wrong";
            ui.Click("btnGetInfo");
            Assert.Equal("Get Public Parameters Error!", ui.Messages.Last());
            Assert.Equal(shown, Texts(ui));
        });
    }

    /// <summary>
    /// The fourteen settings controls in a fixed order that other tests index into: 0 is the IP, 3
    /// the port, 5 the remote port and 6 the baud rate. Get&lt;Control&gt; reads text boxes and
    /// combo boxes alike.
    /// </summary>
    static string[] Texts(Ui ui)
    {
        string[] boxes = { "txtIP", "txtNetMask", "txtGateWay", "txtPort", "txtRemoteIP", "txtRemotePort", "cmbBaudRate", "cmbData", "cmbParity", "cmbStop", "txtDevID", "txtHttpPort", "cmbServType", "cmbDhcpMode" };
        return boxes.Select(name => ui.Get<Control>(name).Text).ToArray();
    }

    /// <summary>
    /// The five ID-type check boxes, chkIDType1 at index 0.
    /// </summary>
    static bool[] Checks(Ui ui)
    {
        return Enumerable.Range(1, 5).Select(i => ui.Get<CheckBox>("chkIDType" + i).Checked).ToArray();
    }

    /// <summary>
    /// Sets the fields the set-and-save test changes; the baud rate is picked as a list item rather
    /// than typed.
    /// </summary>
    static void Fill(Ui ui, string ip, string port, string remotePort, string baudRate, bool idType1)
    {
        ui.Get<TextBox>("txtIP").Text = ip;
        ui.Get<TextBox>("txtPort").Text = port;
        ui.Get<TextBox>("txtRemotePort").Text = remotePort;
        ui.Get<ComboBox>("cmbBaudRate").SelectedItem = baudRate;
        ui.Get<CheckBox>("chkIDType1").Checked = idType1;
    }

    [Fact]
    public void SetAndSaveMakeTheModuleKeepTheValuesAndRestart()
    {
        Ui.Run(ui =>
        {
            ui.Open("U");
            string ip = ui.HostParam.IP;
            string newIP = ip.Substring(0, ip.LastIndexOf('.')) + ".77";
            Fill(ui, newIP, "9001", "9002", "9600", false);
            ui.Click("btnSetInfo");
            Assert.Equal("Set All Parameters ok!", ui.Messages.Last());
            Assert.True(ui.Get<Button>("btnSaveInfo").Visible);
            // Saving restarts the module and sends the window back to the search page, where the
            // module is then found at its new address.
            ui.Click("btnSaveInfo");
            Assert.StartsWith("Save Parameters ok", ui.Messages.Last());
            ui.WaitForSearchPage();
            Assert.Equal(newIP, ui.Search().Single(row => row.Text == "U").SubItems[1].Text);

            ui.Open("U");
            Assert.Equal(new[] { newIP, "9001", "9002", "9600" }, new[] { 0, 3, 5, 6 }.Select(i => Texts(ui)[i]));
            // Only chkIDType1 was cleared, so the second box keeps its earlier tick.
            Assert.Equal(new[] { false, true, false, false, false }, Checks(ui));
            // Back to the stand-in's own values for the other tests.
            Fill(ui, ip, "8899", "8900", "115200", true);
            ui.Click("btnSetInfo");
            ui.Click("btnSaveInfo");
            Assert.StartsWith("Save Parameters ok", ui.Messages.Last());
        });
    }

    [Fact]
    public void DefaultFillsTheDefaultValues()
    {
        Ui.Run(ui =>
        {
            ui.Open("U");
            ui.Click("btnDefInfo");
            // The default button fills fixed values; the first six boxes and the last four are
            // checked, the serial settings between them are not.
            Assert.Equal(new[] { "192.168.2.116", "255.255.255.0", "192.168.2.1", "49152", "192.168.2.100", "49153" }, Texts(ui).Take(6));
            Assert.Equal(new[] { "1", "80", "TCP Server", "Static IP" }, Texts(ui).Skip(10));
            // Only chkIDType5 is ticked by default.
            Assert.Equal(new[] { false, false, false, false, true }, Checks(ui));
        });
    }

    [Fact]
    public void ServerTypeAndDhcpModeSwitchThePanels()
    {
        Ui.Run(ui =>
        {
            ui.Open("U");
            ComboBox serverType = ui.Get<ComboBox>("cmbServType");
            Panel remote = ui.Get<Panel>("pnlRemote");
            // Each server type from index 0 to 4 is selected in turn and the remote panel's state
            // read after it: indexes 2 and 3 disable the panel.
            Assert.Equal(new[] { true, true, false, false, true }, Enumerable.Range(0, 5).Select(i =>
            {
                serverType.SelectedIndex = i;
                return remote.Enabled;
            }));
            ComboBox dhcp = ui.Get<ComboBox>("cmbDhcpMode");
            string[] boxes = { "txtIP", "txtNetMask", "txtGateWay" };
            // DHCP index 0 locks the three address boxes and index 1 opens them again.
            dhcp.SelectedIndex = 0;
            Assert.All(boxes, box => Assert.False(ui.Get<TextBox>(box).Enabled));
            dhcp.SelectedIndex = 1;
            Assert.All(boxes, box => Assert.True(ui.Get<TextBox>(box).Enabled));
        });
    }

    [Fact]
    public void KeysReachThePage()
    {
        // A settings file of two bare lines; with it, the A key on the "U" page enables the serial
        // panel.
        File.WriteAllText(IniSettings.FileName, "BAUDRATE\nUDPTEST\n");
        try
        {
            Ui.Run(ui =>
            {
                // Escape on the search page must leave that page on show; the pump gives any page
                // change time to happen.
                ui.Key(Keys.Escape);
                ui.Pump(200);
                Assert.IsType<NetControlBroadcast>(ui.Form.Page);
                ui.Open("U");
                Assert.False(ui.Get<Panel>("pnlCom").Enabled);
                ui.Key(Keys.A);
                Assert.True(ui.Get<Panel>("pnlCom").Enabled);
                // Escape on the "U" page goes back to the search page.
                ui.Key(Keys.Escape);
                ui.WaitForSearchPage();
            });
        }
        finally
        {
            File.Delete(IniSettings.FileName);
        }
    }

    [Fact]
    public void NPageHoldsTheSearchEndpointUntilItIsLeft()
    {
        Ui.Run(ui =>
        {
            ui.Search();
            ui.Select("C");
            // A double click opens the selected row, here the "C" module, on the N page.
            ui.Raise(ui.Get<ListView>("listView_Dev"), "OnDoubleClick");
            ui.WaitFor(() => ui.Form.Page is NetControlN);
            BctParam param = ui.HostParam;
            Assert.Equal("Device IP:" + param.IP + "  MAC:020000000004", ui.Get<Label>("lblStatus").Text);
            // The search endpoint stays bound while the N page is on show.
            Assert.Contains(param.LocalIPE, IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners());
            ui.Key(Keys.Escape);
            ui.WaitForSearchPage();
            // After leaving, a new search shows every row on the same local endpoint, so the page
            // gave it back.
            Assert.All(ui.Search(), row => Assert.Equal(LocalEndPoint, row.SubItems[4].Text));
        });
    }
}
