/*
 * Holds the application's settings object and saves it when the application shuts down. The first
 * read of Default subscribes the save handler to the Shutdown event exactly once, using a lock
 * with a check on both sides.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;

namespace Protect_my_Folder.My
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class MySettings : ApplicationSettingsBase
    {
        private static bool addedHandler;
        private static object addedHandlerLockObject = new object();

        /// <summary>
        /// Wrapped by ApplicationSettingsBase.Synchronized so the same instance can be used from
        /// several threads.
        /// </summary>
        private static MySettings defaultInstance = ((MySettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode()]
        private static void AutoSaveSettings(object sender, global::System.EventArgs e)
        {
            // Saving happens only while SaveMySettingsOnExit is true, which MyApplication sets in
            // its constructor.
            if (MyProject.Application.SaveMySettingsOnExit)
            {
                MySettings.Default.Save();
            }
        }

        public static MySettings Default
        {
            [DebuggerNonUserCode()]
            get
            {
                // The outer check skips the lock once subscribed; the inner one stops a second
                // thread that waited on the lock from subscribing again.
                if (!addedHandler)
                {
                    lock (addedHandlerLockObject)
                    {
                        if (!addedHandler)
                        {
                            MyProject.Application.Shutdown += AutoSaveSettings;
                            addedHandler = true;
                        }
                    }
                }

                return defaultInstance;
            }
        }
    }
}
