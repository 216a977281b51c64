namespace TALROREL
{
    using System;
    using System.Windows.Forms;

    public static class Program
    {
        public static bool isORManagerOpen;
        public static bool isfrmInspectOpen;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ORManager());
        }
    }
}
