using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PriroZa;
using PriroZa.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriroZa.Tests
{
    /// <summary>
    /// The pack shed the tests run in: a new session with a warehouse and one line on server 1 of
    /// 4 stations x 2 (graders 2 to 9, as the grader-server stand-in simulates them), a scanner on
    /// COM7, and the main window started as the program starts it, with its servers.
    /// </summary>
    internal static class Shed
    {
        internal static Main Main;
        internal static int SessionId;
        internal static readonly int[] Graders = { 2, 3, 4, 5, 6, 7, 8, 9 };

        private static Control marshal;

        /// <summary>
        /// Runs the action on the one thread that runs the program's message loop, as the program
        /// runs every window on its main thread; exceptions come back to the test.
        /// </summary>
        internal static void Ui(Action action)
        {
            if (marshal == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread ui = new Thread(() =>
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    IntPtr handle = marshal.Handle;
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
            }
            if (!marshal.InvokeRequired)
            {
                action();
                return;
            }
            Exception error = null;
            IAsyncResult done = marshal.BeginInvoke(new Action(() => { try { action(); } catch (Exception ex) { error = ex; } }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("The program's message-loop thread is still busy, perhaps with a message box.");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>Starts the main window once, as the program starts it, and waits for its servers.</summary>
        internal static Main Start()
        {
            if (Main != null)
                return Main;
            AppDomain.CurrentDomain.UnhandledException += (s, e) => File.AppendAllText("/tmp/priroza/unhandled.log", e.ExceptionObject + "\n");
            Settings.LoadSettings();
            Warehouse.SaveServer(1, 5);
            SessionId = Sessions.Add(string.Format("Session ({0:dd-MM-yyyy}) - Tests", DateTime.Now));
            Warehouse.AddWarehouse(SessionId, "Shed", 1.5m);
            WarehouseLine.AddLine(SessionId, 1, "Line A", 1, 4, 2);
            Warehouse.CreateStationsGraders(SessionId);

            Ui(() => { Main = new Main(); Main.Show(); });
            Wait(() => Main.serial_1 != null && Main.serial_1.initialized && Application.OpenForms.Count == 1, 90);
            return Main;
        }

        /// <summary>Waits, off the message loop, until the condition holds or the seconds pass.</summary>
        internal static bool Wait(Func<bool> until, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Runs the message loop until the condition holds or the seconds pass.</summary>
        internal static bool Pump(Func<bool> until, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Clicks a ribbon button of the main window, as a user does, on the message-loop thread;
        /// returns the screen it embedded, if any.
        /// </summary>
        internal static Form Click(string button)
        {
            Form opened = null;
            Ui(() =>
            {
                var b = Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(Main, button);
                b.PerformClick();
                opened = Application.OpenForms.Count > 1 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
            });
            return opened;
        }

        /// <summary>
        /// Runs the action on the message-loop thread, pressing the default button of each message
        /// box it shows, as a user does; returns their captions.
        /// </summary>
        internal static System.Collections.Generic.List<string> Answering(Action action)
        {
            var captions = new System.Collections.Generic.List<string>();
            Ui(() =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            captions.Add(box.Text);
                            box.Close();
                        }
                    };
                    timer.Start();
                    action();
                }
            });
            return captions;
        }

        /// <summary>A private field of the program's object, as its own code reads it.</summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a private method of the program's object, as its own event handlers do.</summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(owner, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static long staffNo = DateTime.Now.Ticks / 10000000 % 1000000 * 100;

        /// <summary>A staff number no earlier run has used.</summary>
        internal static long NewStaffNo()
        {
            return ++staffNo;
        }

        /// <summary>A pack instruction of the library; returns its id.</summary>
        internal static int AddPack(string name, decimal low, decimal high)
        {
            PackLibrary.Insert(30, 40, name + " desc", low, high, 0.100m, 0, 0, 0, name, 0.005m, 0.012m, 0.250m, 2, 48, 10,
                               false, false, false, 0, 0, 0, 0, 0, 0, 0.100m, 4);
            return PackLibrary.GetNewestID();
        }

        /// <summary>A line for the grader-server stand-in's console (tag reads, scans).</summary>
        internal static void Console(string line)
        {
            string state = Environment.GetEnvironmentVariable("PRIROZA_STATE") ?? "/tmp/priroza";
            File.AppendAllText(Path.Combine(state, "graders.in"), line + "\n");
        }

        internal static DataTable Query(string sql, params object[] values)
        {
            System.Data.SqlClient.SqlParameter[] ps = new System.Data.SqlClient.SqlParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
                ps[i] = new System.Data.SqlClient.SqlParameter("@p" + i, values[i]);
            return Data.GetDataTable(sql, ps);
        }

        internal static object Scalar(string sql, params object[] values)
        {
            DataTable dt = Query(sql, values);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }
    }
}
