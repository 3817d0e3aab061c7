using SOLRINIX.Bases.Controls;
using SOLRINIX.NetConfig;
using SOLRINIX.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test on a UI thread of its own with the program's main window shown. Message boxes are
/// answered as a user would, by closing them, and their texts kept in Messages.
/// </summary>
class Ui
{
    public MainForm Form;
    public List<string> Messages = new List<string>();
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static void Run(Action<Ui> test)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            Ui ui = new Ui();
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (sender, e) => ui.AnswerMessageBoxes();
            answer.Start();
            try
            {
                ui.Form = new MainForm();
                ui.Form.Show();
                ui.WaitForSearchPage();
                test(ui);
            }
            catch (Exception e)
            {
                error = e;
            }
            answer.Stop();
            if (ui.Form != null && ui.Form.Page != null) ui.Form.Page.Close();
            if (ui.Form != null) ui.Form.Dispose();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    void AnswerMessageBoxes()
    {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
        {
            Messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
            box.Close();
        }
    }

    public void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done())
        {
            if (DateTime.Now > end) throw new TimeoutException();
            Pump(10);
        }
    }

    public void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        do
        {
            Application.DoEvents();
            Thread.Sleep(5);
        } while (DateTime.Now < end);
    }

    /// <summary>
    /// A private field of the page on show.
    /// </summary>
    public T Get<T>(string name)
    {
        return (T)Form.Page.GetType().GetField(name, Private).GetValue(Form.Page);
    }

    public BctParam HostParam
    {
        get { return (BctParam)typeof(MainForm).GetField("bctParam", Private).GetValue(Form); }
    }

    public void Raise(object control, string method, params object[] args)
    {
        if (args.Length == 0) args = new object[] { EventArgs.Empty };
        control.GetType().GetMethod(method, Private, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(control, args);
    }

    /// <summary>
    /// A key pressed on the main window.
    /// </summary>
    public void Key(Keys key)
    {
        Raise(Form, "OnKeyDown", new KeyEventArgs(key));
    }

    public void WaitForSearchPage()
    {
        WaitFor(() => Form.Page is NetControlBroadcast && Get<List<BctBroadcast>>("bctSearchArray").Count == IPTrans.GetIPAddress().Count);
    }

    /// <summary>
    /// F1, then waits for the four modules of the stand-in and for late repeats of their replies.
    /// </summary>
    public List<ListViewItem> Search()
    {
        Key(Keys.F1);
        ListView list = Get<ListView>("listView_Dev");
        WaitFor(() => list.Items.Count >= 4);
        Pump(300);
        return list.Items.Cast<ListViewItem>().ToList();
    }

    public ListViewItem Select(string type)
    {
        ListView list = Get<ListView>("listView_Dev");
        ListViewItem row = list.Items.Cast<ListViewItem>().Single(r => r.Text == type);
        row.Selected = true;
        Raise(list, "OnClick");
        return row;
    }

    /// <summary>
    /// Searches and opens the module of the type with the config button.
    /// </summary>
    public void Open(string type)
    {
        Search();
        Select(type);
        int messages = Messages.Count;
        Get<Button>("btnDeal").PerformClick();
        WaitFor(() => !(Form.Page is NetControlBroadcast));
        if (type == "U") WaitFor(() => Messages.Count > messages);
    }

    public void Click(string button)
    {
        Get<Button>(button).PerformClick();
        Pump(50);
    }
}
