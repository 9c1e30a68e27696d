/*
 * xUnit tests that drive Form1 through its shared default instance against a fresh temporary
 * directory, checking both the dialogs it shows and what happens to folders on disk. Each test
 * fills the fields and radio buttons, then goes through Click. Click's timer keeps closing modal
 * windows, so a button that opens a message box or folder browser still returns. Dispose drops the
 * shared form and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Protect_my_Folder.My;
using Xunit;

namespace Protect_my_Folder.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Protection appends this to the folder name and unprotection strips it, as the two rename
        /// tests check.
        /// </summary>
        const string Suffix = ".{21EC2020-3AEA-1069-A2DD-08002B30309D}";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own randomly named
        /// directory.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly Form1 form = MyProject.Forms.Form1;

        public Form1Tests() => form.Show();

        public void Dispose()
        {
            // Cleared so that a later test does not reuse this test's form through the shared
            // property.
            MyProject.Forms.Form1 = null;
            Directory.Delete(dir, true);
        }

        // Clicks the button and closes each modal window that it opens, after answer has had it; returns the messages shown.
        // Mono keeps a message box's text in its private field msgbox_text.
        static List<string> Click(Button button, Action<Form> answer = null)
        {
            var shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and the modal dialog's own message
            // loop pumps it, so this handler runs while PerformClick below is still blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because Close removes forms from OpenForms during the loop.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Dialogs without the field, such as the folder browser, add nothing, so only
                    // message-box texts are collected.
                    if (text != null) shown.Add((string)text.GetValue(dialog));
                    answer?.Invoke(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            button.PerformClick();
            // If the click opened no dialog, PerformClick returns at once and the timer is
            // disposed before it ever ticks.
            timer.Dispose();
            return shown;
        }

        string Folder(string name)
        {
            var path = Directory.CreateDirectory(Path.Combine(dir, name)).FullName;
            File.WriteAllText(Path.Combine(path, "file.txt"), "contents");
            return path;
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            // Cleared so that Main works with a form of its own rather than the one the
            // constructor showed.
            MyProject.Forms.Form1 = null;
            Form main = null;
            string[] texts = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                texts = main?.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                // Closing the main form ends the message loop that Main runs, so the call below
                // returns.
                main?.Close();
            };
            timer.Start();
            MyApplication.Main(new string[0]);
            timer.Dispose();

            Assert.IsType<Form1>(main);
            Assert.Equal("Protect my Folder", main.Text);
            // Ten controls in all, including the four whose captions are checked next.
            Assert.Equal(10, texts.Length);
            Assert.Subset(new HashSet<string>(texts), new HashSet<string> { "Protection", "Déprotection", "Parcourir...", "Ok" });
        }

        [Fact]
        public void ChoosingTheModeSetsTheLabelAndClearsTheFields()
        {
            form.TextBox1.Text = form.TextBox2.Text = "x";
            form.RadioButton2.Checked = true;
            Assert.Equal("Nom du dossier :", form.Label3.Text);
            Assert.Equal("", form.TextBox1.Text + form.TextBox2.Text);

            form.TextBox1.Text = form.TextBox2.Text = "x";
            form.RadioButton1.Checked = true;
            Assert.StartsWith("Nom du dossier : (à ne pas renommer", form.Label3.Text);
            Assert.Equal("", form.TextBox1.Text + form.TextBox2.Text);
        }

        [Fact]
        public void BrowsePutsTheChosenFolderInTheFirstField()
        {
            form.FolderBrowserDialog1.SelectedPath = dir;
            // The path is preset, so accepting the dialog should copy it into the first field
            // unchanged.
            Click(form.Button2, dialog => dialog.AcceptButton.PerformClick());
            Assert.Equal(dir, form.TextBox1.Text);
        }

        [Fact]
        public void ProtectionAddsTheControlPanelSuffix()
        {
            form.RadioButton1.Checked = true;
            form.TextBox1.Text = Folder("Secret");
            form.TextBox2.Text = "Secret";
            Assert.Equal(new[] { "Opération terminée !" }, Click(form.Button1));
            Assert.True(File.Exists(Path.Combine(dir, "Secret" + Suffix, "file.txt")));
            Assert.False(Directory.Exists(Path.Combine(dir, "Secret")));
        }

        [Fact]
        public void UnprotectionGivesThePlainNameBack()
        {
            form.RadioButton2.Checked = true;
            form.TextBox1.Text = Folder("Secret" + Suffix);
            form.TextBox2.Text = "Secret";
            Assert.Equal(new[] { "Opération terminée !" }, Click(form.Button1));
            Assert.True(File.Exists(Path.Combine(dir, "Secret", "file.txt")));
            Assert.False(Directory.Exists(Path.Combine(dir, "Secret" + Suffix)));
        }

        [Theory]
        [InlineData(false, "Vous avez oublié de renseigner l'adresse du dossier")]
        [InlineData(true, "Vous avez oublié de renseigner le nom du dossier")]
        public void AnEmptyFieldCancels(bool withPath, string message)
        {
            form.RadioButton1.Checked = true;
            var path = Folder("Secret");
            form.TextBox1.Text = withPath ? path : "";
            form.TextBox2.Text = withPath ? "" : "Secret";
            Assert.Equal(new[] { message, "Opération annulée" }, Click(form.Button1));
            // After a cancel, the directory still holds only the untouched original folder.
            Assert.Equal(new[] { path }, Directory.GetDirectories(dir));
        }
    }
}
