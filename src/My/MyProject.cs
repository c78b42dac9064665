using System;
using Microsoft.VisualBasic.ApplicationServices;

namespace DBCompact.My
{
    // The application, as a Visual Basic Windows Forms project sets it up: the settings are
    // saved on exit and the program ends when the main form closes.
    internal class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.frm_CompactDb;
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }
    }

    internal static class MyProject
    {
        internal static readonly MyApplication Application = new MyApplication();

        internal static class Forms
        {
            private static DBCompact.frm_CompactDb m_frm_CompactDb;

            // The default instance: made on first use, and again once it was disposed.
            internal static DBCompact.frm_CompactDb frm_CompactDb
            {
                get
                {
                    if (m_frm_CompactDb == null || m_frm_CompactDb.IsDisposed)
                    {
                        m_frm_CompactDb = new DBCompact.frm_CompactDb();
                    }
                    return m_frm_CompactDb;
                }
            }
        }
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }
}
