using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CW_FREAK_NET;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CwFreak.Tests
{
    /// <summary>
    /// Each test runs in a new empty working folder, since both programs read and write the current folder.
    /// </summary>
    public abstract class InFolder : IDisposable
    {
        protected readonly string folder;
        private readonly string previous;

        protected InFolder()
        {
            previous = Environment.CurrentDirectory;
            folder = Path.Combine(Path.GetTempPath(), "cwfreak-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public virtual void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            Environment.CurrentDirectory = previous;
        }

        /// <summary>Writes the settings file that the program reads at start.</summary>
        protected static void WriteIni(Action<Setting> change)
        {
            Setting setting = new Setting();
            change(setting);
            using (FileStream fs = new FileStream("CW_Freak_NET.ini", FileMode.Create))
            {
                new XmlSerializer(typeof(Setting)).Serialize(fs, setting);
            }
        }

        protected static Setting ReadIni()
        {
            using (FileStream fs = new FileStream("CW_Freak_NET.ini", FileMode.Open))
            {
                return (Setting)new XmlSerializer(typeof(Setting)).Deserialize(fs);
            }
        }

        /// <summary>A FormMain as Program makes it, shown.</summary>
        protected static FormMain StartMain()
        {
            FormMain form = new FormMain();
            form.Show();
            UI.Pump(() => form.Visible);
            return form;
        }
    }

    /// <summary>Reaches the controls and handlers of a window as a user's clicks and keys do.</summary>
    public static class UI
    {
        const BindingFlags ALL = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, ALL);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, ALL).Invoke(target, args);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static void Menu(object form, string item)
        {
            Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        public static void Pump(Func<bool> done, int timeout_ms = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// When a window whose type name ends with typeName is shown (a modal dialog, say), runs handle
        /// on it once, when ready says the window has done loading. Each call has its own timer, so a
        /// dialog opened from a handler is caught too.
        /// </summary>
        public static void OnDialog(string typeName, Action<Form> handle, Func<Form, bool> ready = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.EndsWith(typeName) && (ready == null || ready(f)));
                if (form != null)
                {
                    timer.Dispose();
                    handle(form);
                }
            };
            timer.Start();
        }

        /// <summary>Closes the next MessageBox and returns a function that gives its text.</summary>
        public static Func<string> OnMessageBox()
        {
            string text = null;
            OnDialog("MessageBoxForm", form =>
            {
                text = Get<string>(form, "msgbox_text");
                form.Close();
            });
            return () => text;
        }
    }
}
