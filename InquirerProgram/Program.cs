using System;
using System.Windows.Forms;

namespace InquirerProgram
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // These two calls must come before any window is created, which is why they precede
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Если при загрузке программы был передан путь к файлу с вопросами, то автоматически загружаем список вопросов
            if (args.Length > 0)
                Application.Run(new InquirerForm(args[0]));
            else
                Application.Run(new InquirerForm(""));
        }
    }
}
