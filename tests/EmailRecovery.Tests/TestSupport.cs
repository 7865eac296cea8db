using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmailRecovery.Tests
{
    /// <summary>
    /// Builds the windows without their constructors (splash, notices) and reaches their handlers;
    /// answers the dialogs they open; finds the samples.
    /// </summary>
    internal static class TestSupport
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// As at the program's start: the resolver is registered, the domain's base directory ends
        /// with a separator, and the domain has an entry assembly in the program's folder. The
        /// runner's domain gives neither; FieldMapper builds its Attachment and temp folders on them.
        /// The per-user registry (recent files, prerequisite flag) is kept in a temporary folder.
        /// </summary>
        static TestSupport()
        {
            typeof(Microsoft.Win32.Registry).Assembly.GetType("Microsoft.Win32.KeyHandler").GetField("user_store", All).SetValue(null, Path.Combine(TempDir(), "registry"));
            AssemblyResolution.AssemblyLoader.RegisterResolver();
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", All).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(TestSupport).Assembly.Location, new string[0]);
            }
        }

        public static string Sample(string name)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "shared", "samples")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return Path.Combine(dir, "shared", "samples", name);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "EmailRecoveryTests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A window with its designer's controls, as InitializeComponent builds them.</summary>
        public static T NewForm<T>() where T : Form
        {
            T form = (T)FormatterServices.GetUninitializedObject(typeof(T));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            Call(form, "InitializeComponent");
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static object Get(object target, string field)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetField(field, All).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string field, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(field, All).SetValue(target is Type ? null : target, value);
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is recorded (a message box by its text),
        /// given the text to type if it has a text box, and answered.
        /// </summary>
        public static List<string> Answer(Action action, DialogResult answer = DialogResult.OK, string typeText = null)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", All);
                    seen.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    TextBox box = form.Controls.OfType<TextBox>().FirstOrDefault();
                    if (box != null && typeText != null)
                    {
                        box.Text = typeText;
                    }
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>Handles the window's events until the condition holds (at most 60 s).</summary>
        public static void PumpUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }

    /// <summary>The test assembly's entry point, run only to give the domain its entry assembly.</summary>
    public static class Program
    {
        public static void Main()
        {
        }
    }
}
