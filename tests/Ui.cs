using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyPosition.Tests
{
    /// <summary>
    /// A device folder of the test's own, and the program's forms driven from the test's thread
    /// through their menu items and buttons. Dispose closes what the test left open.
    /// </summary>
    public class Ui : IDisposable
    {
        public const string Fix = "55.5;12.25;7;10;2026-12-14 09:30:00";

        public readonly string Device = Path.Combine(Path.GetTempPath(), "myposition-" + Guid.NewGuid().ToString("N"));

        public Ui()
        {
            Directory.CreateDirectory(Device);
            Write("accounts.txt", "Work", "Home");
            Write("contacts.txt", "Ann (home);+4512345678;ann@example.com", "Bo;;bo@example.com", "Carl;+4587654321;");
            Environment.SetEnvironmentVariable("DEVICE_DIR", Device);
        }

        public void Write(string file, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(Device, file), lines);
        }

        /// <summary>
        /// Starts the main window on a device with these fixes, and waits for the first one.
        /// </summary>
        public GpsForm Start(params string[] fixes)
        {
            Write("gps.txt", fixes);
            GpsForm form = new GpsForm();
            form.Show();
            WaitFor(() => Text(form, "gpsServiceStateValueLabel").Length > 0 && (fixes.Length == 0 || Text(form, "timeValueLabel").Length > 0));
            return form;
        }

        public string[] Outbox(string kind)
        {
            string outbox = Path.Combine(Device, "outbox");
            return Directory.Exists(outbox) ? Directory.GetFiles(outbox, "*." + kind + ".txt").OrderBy(f => f).Select(File.ReadAllText).ToArray() : new string[0];
        }

        /// <summary>
        /// Sends the form's message to a typed recipient; returns what reached the outbox.
        /// </summary>
        public string Send(Form form, string recipient)
        {
            string kind = form is SendSmsForm ? "sms" : "email";
            int sent = Outbox(kind).Length;
            Find(form, kind + "TextBox").Text = recipient;
            Click(form, "Send");
            Assert.Equal(sent + 1, Outbox(kind).Length);
            return Outbox(kind)[sent];
        }

        /// <summary>
        /// Registers a program of the test's own as the one that opens HTML files; it writes the
        /// address it is started with into the file whose path this returns.
        /// </summary>
        public string RegisterRecorder()
        {
            string recorder = Path.Combine(Device, "browser");
            File.WriteAllText(recorder, "#!/bin/sh\necho \"$1\" > \"$0.txt\"\n");
            Process.Start("chmod", "+x " + recorder).WaitForExit();
            RegisterBrowser("\"" + recorder + "\" \"%1\"");
            return recorder + ".txt";
        }

        /// <summary>
        /// Sets the command that opens HTML files, or with null removes it.
        /// </summary>
        public static void RegisterBrowser(string command)
        {
            Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("htmlfile", false);
            if (command != null)
            {
                Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"htmlfile\Shell\Open\Command").SetValue("", command);
            }
        }

        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void Click(Form form, params string[] path)
        {
            Menu menu = form.Menu;
            foreach (string text in path)
            {
                menu = menu.MenuItems.Cast<MenuItem>().Single(item => item.Text == text);
            }
            ((MenuItem)menu).PerformClick();
        }

        public static void Press(Form form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        public static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        public static string Text(Form form, string name)
        {
            return Find(form, name).Text;
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Runs open, which shows a modal dialog, and hands that dialog to answer once it is up;
        /// returns the dialog's title, or null when none came up.
        /// </summary>
        public static string Answer(Action open, Action<Form> answer)
        {
            string title = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    title = dialog.Text;
                    answer(dialog);
                }
            };
            timer.Start();
            open();
            Application.DoEvents();
            timer.Dispose();
            return title;
        }

        /// <summary>
        /// Answers a message box with its first button.
        /// </summary>
        public static string Dismiss(Action open)
        {
            return Answer(open, box => box.Close());
        }

        public void Dispose()
        {
            GpsForm main = Open<GpsForm>();
            if (main != null)
            {
                Click(main, "Menu", "Close");
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Directory.Delete(Device, true);
        }
    }
}
