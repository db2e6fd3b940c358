using System.Reflection;

namespace CAN3_Monitor.My
{
    // The parts of Visual Basic's My namespace that the program uses: the forms' default
    // instances and the application's title.
    internal static class MyProject
    {
        internal static class Forms
        {
            private static About _about;
            private static License_Agreement_Dialog _license;

            // Module_DeviceKey reads Program.frm: the form that runs is that one.
            public static CAN3_Monitor.Form1 Form1
            {
                get { return Program.frm; }
            }

            public static About About
            {
                get
                {
                    if (_about == null || _about.IsDisposed) _about = new About();
                    return _about;
                }
            }

            public static License_Agreement_Dialog License_Agreement_Dialog
            {
                get
                {
                    if (_license == null || _license.IsDisposed) _license = new License_Agreement_Dialog();
                    return _license;
                }
            }
        }

        internal static class Application
        {
            internal static class Info
            {
                public static string Title
                {
                    get { return typeof(MyProject).Assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title; }
                }
            }
        }
    }
}
