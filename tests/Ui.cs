using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarmevexCommon;
using Microsoft.Win32;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.TrialOrder", "Tests")]

namespace Tests
{
    /// <summary>
    /// The trial count lives once per HOME: its first start is tested first, its end last.
    /// </summary>
    public class TrialOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.EndsWith(nameof(TrialStartTests)) ? 0 : c.DisplayName.EndsWith(nameof(TrialUsedUpTests)) ? 2 : 1);
        }
    }

    /// <summary>
    /// Drives the programs' forms through their private controls, answers the modal dialogs they
    /// open, and makes the documents they read.
    /// </summary>
    static class Ui
    {
        /// <summary>What the programs opened, one line each, written by a stand-in xdg-open.</summary>
        public static readonly string Opened;

        static Ui()
        {
            string bin = NewFolder();
            Opened = Path.Combine(bin, "opened");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static object Times()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\garnoza-pdf-converter");
            return key == null ? null : key.GetValue("times");
        }

        static FieldInfo Field(Type type, string name)
        {
            FieldInfo field = null;
            for (; field == null; type = type.BaseType)
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return field;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Field(o.GetType(), name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Field(o.GetType(), name).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Runs action and answers each modal dialog it opens: a message box is read and accepted,
        /// a file dialog is given fileName, another dialog is read and confirmed. Returns what they said.
        /// </summary>
        public static List<string> Answer(Action action, string fileName = null)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // Only the topmost: a dialog below it waits for it to close.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    shown.Add(Get<string>(dialog, "msgbox_text"));
                    dialog.DialogResult = Get<MessageBoxButtons>(dialog, "msgbox_buttons").ToString().StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
                    return;
                }
                object owner = dialog.GetType().Name == "DialogForm" ? Get<object>(dialog, "owner") : null;
                shown.Add(dialog.Text);
                // Clicked after this tick, which would otherwise wait for the dialogs that the click opens.
                if (owner is FileDialog)
                {
                    Get<ComboBox>(owner, "fileNameComboBox").Text = fileName;
                    dialog.BeginInvoke((Action)Get<Button>(owner, "openSaveButton").PerformClick);
                }
                else if (owner != null)
                    dialog.BeginInvoke((Action)Get<Button>(owner, "okButton").PerformClick);
                else
                    dialog.Close();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        public static List<string> Click(Form form, string button, string fileName = null)
        {
            return Answer(() => Get<Button>(form, button).PerformClick(), fileName);
        }

        public static List<string> ClickLink(Form form, string link)
        {
            LinkLabel label = Get<LinkLabel>(form, link);
            return Answer(() => Call(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0])));
        }

        /// <summary>Waits for the stand-in xdg-open to have been handed path.</summary>
        public static bool WasOpened(string path)
        {
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
                if (File.Exists(Opened) && File.ReadAllLines(Opened).Contains(path))
                    return true;
            return false;
        }

        /// <summary>
        /// Makes a document holding lines with LibreOffice: a presentation from ODF, a spreadsheet
        /// from CSV, anything else from plain text.
        /// </summary>
        public static string Make(string path, params string[] lines)
        {
            string format = Path.GetExtension(path).Substring(1);
            string source = Path.Combine(NewFolder(), "source.txt");
            string text = string.Join("\n", lines);
            if (format.StartsWith("ppt"))
            {
                source = Path.ChangeExtension(source, "fodp");
                text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><office:document xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:draw=\"urn:oasis:names:tc:opendocument:xmlns:drawing:1.0\" xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" xmlns:svg=\"urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0\" office:version=\"1.2\" office:mimetype=\"application/vnd.oasis.opendocument.presentation\"><office:body><office:presentation><draw:page><draw:frame svg:x=\"1cm\" svg:y=\"1cm\" svg:width=\"24cm\" svg:height=\"10cm\"><draw:text-box><text:p>"
                    + string.Join("</text:p><text:p>", lines) + "</text:p></draw:text-box></draw:frame></draw:page></office:presentation></office:body></office:document>";
            }
            else if (format.StartsWith("xls"))
                source = Path.ChangeExtension(source, "csv");
            File.WriteAllText(source, text, Encoding.UTF8);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Assert.True(PDFHelper.Convert(source, path, format));
            return path;
        }
    }
}
