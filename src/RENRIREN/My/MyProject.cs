/*
 * Gives the rest of the program one shared Computer, the assembly information of this executable,
 * and one reusable instance of each form, all reached through the static MyProject class. The
 * three holders are created when the class is first used and are never replaced. Each form
 * property in MyForms keeps its own field. Its getter builds a new form when that field is empty
 * or the stored form has been disposed, so a disposed form comes back fresh on the next access.
 * Assigning null to the property disposes the stored form and clears the field.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace RENRIREN.My
{
    /// <summary>
    /// The VB "My" objects: the computer, the application information of the exe, and a default
    /// instance of each form.
    /// </summary>
    internal static class MyProject
    {
        /// <summary>
        /// These are created once, when MyProject is first used, and shared for the rest of the
        /// run; the three properties below only return them.
        /// </summary>
        private static readonly Computer mComputer = new Computer();
        private static readonly MyApplication mApplication = new MyApplication();
        private static readonly MyForms mForms = new MyForms();

        internal static Computer Computer
        {
            get { return mComputer; }
        }

        internal static MyApplication Application
        {
            get { return mApplication; }
        }

        internal static MyForms Forms
        {
            get { return mForms; }
        }

        internal sealed class MyApplication
        {
            private readonly AssemblyInfo mInfo = new AssemblyInfo(typeof(MyProject).Assembly);

            public AssemblyInfo Info
            {
                get { return mInfo; }
            }
        }

        /// <summary>
        /// Each form is created on first use and again once it has been disposed. Setting a form
        /// to null disposes the current instance; any other value throws.
        /// </summary>
        internal sealed class MyForms
        {
            private frmMain m_frmMain;
            private frmTrxGetStats m_frmTrxGetStats;
            private frmTRX50dumpEeprom m_frmTRX50dumpEeprom;
            private frmSetServerAddress m_frmSetServerAddress;
            private frmSetHostname m_frmSetHostname;
            private frmLocalTrxCmd m_frmLocalTrxCmd;
            private frmIpSettings m_frmIpSettings;
            private frmBsCmd m_frmBsCmd;
            private frmApSettings m_frmApSettings;
            private frmAboutBox m_frmAboutBox;

            /// <summary>
            /// Writes the new form back through the ref parameter, so the caller's field is updated
            /// and not just the return value. Example: once frmAboutBox has been disposed, the next
            /// get creates a fresh one and keeps it.
            /// </summary>
            private static T Create__Instance__<T>(ref T instance) where T : Form, new()
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new T();
                }
                return instance;
            }

            /// <summary>
            /// There are three cases. Assigning the stored form again, including null when the
            /// field is already empty, returns at once, so Dispose is never called on null. Null on
            /// a live form disposes it and clears the field. Any other form throws, so a property
            /// only ever holds a form that it created itself.
            /// </summary>
            private static void Dispose__Instance__<T>(ref T instance, T value) where T : Form
            {
                if (value == instance)
                {
                    return;
                }
                if (value != null)
                {
                    throw new ArgumentException("Property can only be set to Nothing");
                }
                instance.Dispose();
                instance = null;
            }

            /// <summary>
            /// Repeated gets return the same window until it is disposed; Program passes this
            /// instance to Application.Run.
            /// </summary>
            public frmMain frmMain
            {
                get { return Create__Instance__(ref m_frmMain); }
                set { Dispose__Instance__(ref m_frmMain, value); }
            }

            public frmTrxGetStats frmTrxGetStats
            {
                get { return Create__Instance__(ref m_frmTrxGetStats); }
                set { Dispose__Instance__(ref m_frmTrxGetStats, value); }
            }

            public frmTRX50dumpEeprom frmTRX50dumpEeprom
            {
                get { return Create__Instance__(ref m_frmTRX50dumpEeprom); }
                set { Dispose__Instance__(ref m_frmTRX50dumpEeprom, value); }
            }

            public frmSetServerAddress frmSetServerAddress
            {
                get { return Create__Instance__(ref m_frmSetServerAddress); }
                set { Dispose__Instance__(ref m_frmSetServerAddress, value); }
            }

            public frmSetHostname frmSetHostname
            {
                get { return Create__Instance__(ref m_frmSetHostname); }
                set { Dispose__Instance__(ref m_frmSetHostname, value); }
            }

            public frmLocalTrxCmd frmLocalTrxCmd
            {
                get { return Create__Instance__(ref m_frmLocalTrxCmd); }
                set { Dispose__Instance__(ref m_frmLocalTrxCmd, value); }
            }

            public frmIpSettings frmIpSettings
            {
                get { return Create__Instance__(ref m_frmIpSettings); }
                set { Dispose__Instance__(ref m_frmIpSettings, value); }
            }

            public frmBsCmd frmBsCmd
            {
                get { return Create__Instance__(ref m_frmBsCmd); }
                set { Dispose__Instance__(ref m_frmBsCmd, value); }
            }

            public frmApSettings frmApSettings
            {
                get { return Create__Instance__(ref m_frmApSettings); }
                set { Dispose__Instance__(ref m_frmApSettings, value); }
            }

            public frmAboutBox frmAboutBox
            {
                get { return Create__Instance__(ref m_frmAboutBox); }
                set { Dispose__Instance__(ref m_frmAboutBox, value); }
            }
        }
    }
}
