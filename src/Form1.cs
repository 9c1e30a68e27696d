/*
 * Renames a folder chosen by the user through a small dialog window. With "Protection" checked it
 * gives the folder the typed name followed by a fixed dot-prefixed suffix, and with "Déprotection"
 * checked it gives the folder the typed name alone. The browse button fills the path box from a
 * folder dialog, and the OK button checks both boxes before calling
 * MyProject.Computer.FileSystem.RenameDirectory. Controls are kept in backing fields behind
 * properties whose setters attach and detach the event handlers, so InitializeComponent must
 * assign every control through its property for clicks and option changes to reach the handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Protect_my_Folder.My;
namespace Protect_my_Folder
{
    [DesignerGenerated()]
    public class Form1 : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Backing fields for the control properties below; only the properties' setters wire
        /// events, so assign controls through the properties, not these fields.
        /// </summary>
        private Label _Label1;
        private RadioButton _RadioButton1;
        private RadioButton _RadioButton2;
        private Button _Button1;
        private TextBox _TextBox1;
        private Label _Label2;
        private Button _Button2;
        private FolderBrowserDialog _FolderBrowserDialog1;
        private Label _Label3;
        private TextBox _TextBox2;
        private Label _Label4;

        [DebuggerNonUserCode()]
        public Form1()
        {
            // Form1_Load is empty, so subscribing before InitializeComponent has no visible
            // effect.
            Load += new EventHandler(Form1_Load);
            // Creates the controls; each assignment through a property runs that property's
            // setter, which is where the click and CheckedChanged handlers get attached.
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base.Dispose runs even if disposing the components
            // throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds every control, sets position, size and tab order, then adds them to the form;
        /// layout is suspended until all are in place so it is computed once. The window icon is
        /// read from the form's resources under "$this.Icon".
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Label1 = new Label();
            RadioButton1 = new RadioButton();
            RadioButton2 = new RadioButton();
            Button1 = new Button();
            TextBox1 = new TextBox();
            Label2 = new Label();
            Button2 = new Button();
            FolderBrowserDialog1 = new FolderBrowserDialog();
            Label3 = new Label();
            TextBox2 = new TextBox();
            Label4 = new Label();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.Location = new Point(27, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(441, 16);
            Label1.TabIndex = 0;
            Label1.Text = "Remplissez les options suivantes qui serviront à la protection du dossier :";
            // 
            // RadioButton1
            // 
            RadioButton1.AutoSize = true;
            RadioButton1.Location = new Point(30, 40);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new Size(73, 17);
            RadioButton1.TabIndex = 1;
            RadioButton1.TabStop = true;
            RadioButton1.Text = "Protection";
            RadioButton1.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            RadioButton2.AutoSize = true;
            RadioButton2.Location = new Point(30, 63);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new Size(86, 17);
            RadioButton2.TabIndex = 2;
            RadioButton2.TabStop = true;
            RadioButton2.Text = "Déprotection";
            RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            Button1.Location = new Point(202, 164);
            Button1.Name = "Button1";
            Button1.Size = new Size(96, 33);
            Button1.TabIndex = 3;
            Button1.Text = "Ok";
            Button1.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(30, 99);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(381, 20);
            TextBox1.TabIndex = 4;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(27, 83);
            Label2.Name = "Label2";
            Label2.Size = new Size(76, 13);
            Label2.TabIndex = 5;
            Label2.Text = "Sur le dossier :";
            // 
            // Button2
            // 
            Button2.Location = new Point(417, 99);
            Button2.Name = "Button2";
            Button2.Size = new Size(70, 20);
            Button2.TabIndex = 6;
            Button2.Text = "Parcourir...";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(27, 122);
            Label3.Name = "Label3";
            Label3.Size = new Size(86, 13);
            Label3.TabIndex = 7;
            Label3.Text = "Nom du dossier :";
            // 
            // TextBox2
            // 
            TextBox2.Location = new Point(30, 138);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new Size(438, 20);
            TextBox2.TabIndex = 8;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(427, 187);
            Label4.Name = "Label4";
            Label4.Size = new Size(60, 13);
            Label4.TabIndex = 9;
            Label4.Text = "Par Artemis";
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(499, 209);
            Controls.Add(Label4);
            Controls.Add(TextBox2);
            Controls.Add(Label3);
            Controls.Add(Button2);
            Controls.Add(Label2);
            Controls.Add(TextBox1);
            Controls.Add(Button1);
            Controls.Add(RadioButton2);
            Controls.Add(RadioButton1);
            Controls.Add(Label1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "Form1";
            Text = "Protect my Folder";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        /// <summary>
        /// The setter removes the CheckedChanged handler from the old control before storing the
        /// new one and adds it to the new one, so replacing or nulling the control never leaves a
        /// handler on a dropped control or subscribes it twice.
        /// </summary>
        internal virtual RadioButton RadioButton1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _RadioButton1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged -= RadioButton1_CheckedChanged;
                }

                _RadioButton1 = value;
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged += RadioButton1_CheckedChanged;
                }
            }
        }

        internal virtual RadioButton RadioButton2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _RadioButton2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged -= RadioButton2_CheckedChanged;
                }

                _RadioButton2 = value;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged += RadioButton2_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Same unhook-then-hook pattern as the radio buttons, for the OK button's Click handler.
        /// </summary>
        internal virtual Button Button1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_Button1 != null)
                {
                    _Button1.Click -= Button1_Click;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        /// <summary>
        /// Holds the full path of the folder to rename; it has no event handlers.
        /// </summary>
        internal virtual TextBox TextBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _TextBox1 = value;
            }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        /// <summary>
        /// Same unhook-then-hook pattern, for the browse button's Click handler.
        /// </summary>
        internal virtual Button Button2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_Button2 != null)
                {
                    _Button2.Click -= Button2_Click;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += Button2_Click;
                }
            }
        }

        internal virtual FolderBrowserDialog FolderBrowserDialog1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _FolderBrowserDialog1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _FolderBrowserDialog1 = value;
            }
        }

        internal virtual Label Label3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label3 = value;
            }
        }

        /// <summary>
        /// Holds the new folder name; RenameDirectory expects a bare name here, not a path.
        /// </summary>
        internal virtual TextBox TextBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _TextBox2 = value;
            }
        }

        internal virtual Label Label4
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label4 = value;
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // The dialog's return value is not read; the next line runs after the dialog closes,
            // whichever way it is closed.
            FolderBrowserDialog1.ShowDialog();
            TextBox1.Text = FolderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Each empty box shows its own message before the combined check, so with both boxes empty
        /// the user sees three messages: the two reminders and then "Opération annulée".
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "")
                Interaction.MsgBox("Vous avez oublié de renseigner l'adresse du dossier", MsgBoxStyle.OkOnly, null);

            if (TextBox2.Text == "")
                Interaction.MsgBox("Vous avez oublié de renseigner le nom du dossier", MsgBoxStyle.OkOnly, null);

            // The rename runs only when both boxes are non-empty.
            if (!(TextBox1.Text == "" || TextBox2.Text == ""))
            {
                // The two radio buttons share the form as parent, so at most one is checked and at
                // most one rename runs. For example, the path C:\Data\Photos with the name Photos
                // becomes a folder named Photos plus the suffix inside C:\Data. Exceptions from
                // RenameDirectory are not caught here.
                if (RadioButton1.Checked)
                    MyProject.Computer.FileSystem.RenameDirectory(TextBox1.Text, TextBox2.Text + ".{21EC2020-3AEA-1069-A2DD-08002B30309D}");
                // To undo a protection, the path box must point at the folder under its suffixed
                // name, and the name box gives the plain name it should get back.
                if (RadioButton2.Checked)
                    MyProject.Computer.FileSystem.RenameDirectory(TextBox1.Text, TextBox2.Text);
                Interaction.MsgBox("Opération terminée !", MsgBoxStyle.OkOnly, null);
            }
            else
            {
                Interaction.MsgBox("Opération annulée", MsgBoxStyle.OkOnly, null);
            }
        }

        /// <summary>
        /// CheckedChanged also fires when a button becomes unchecked, so switching options runs
        /// both handlers, and both clear the boxes; any switch therefore empties the path and the
        /// name.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            Label3.Text = "Nom du dossier : (à ne pas renommer par la suite sauf si le dossier à été déprotégé auparavant)";
            TextBox1.Clear();
            TextBox2.Clear();
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            Label3.Text = "Nom du dossier :";
            TextBox1.Clear();
            TextBox2.Clear();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }
    }
}
