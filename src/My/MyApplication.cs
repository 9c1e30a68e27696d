/*
 * Application entry point and startup settings: Main sets the text-rendering default, then runs
 * the application object, which asks OnCreateMainForm for Form1 and ends the program when that
 * form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic.ApplicationServices;
using Protect_my_Folder;

namespace Protect_my_Folder.My
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerHidden]
        internal static void Main(string[] Args)
        {
            // Must run before any window is created, or the call throws.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
            // Run starts the message loop and calls OnCreateMainForm to obtain the window.
            MyProject.Application.Run(Args);
        }

        [DebuggerStepThrough]
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        [DebuggerStepThrough]
        protected override void OnCreateMainForm()
        {
            // Reading MyProject.Forms.Form1 creates the form on first access.
            MainForm = MyProject.Forms.Form1;
        }
    }
}
