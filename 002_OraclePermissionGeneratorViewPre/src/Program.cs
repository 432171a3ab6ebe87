namespace OraclePermissionGeneratorViewPresenterModel
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Windows.Forms;
    using ErrorLoggingModel;
    using OraclePermissionGeneratorDataInterfaceModel;

    public static class Program
    {
        /// <summary>
        /// Opens the error log, joins the main window, the data interface layer and the presenter,
        /// and runs the main window. The log is closed at the end and deleted when it holds no
        /// error.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (ApplicationErrorLogger errorLog = new ApplicationErrorLogger(SettingPath("ErrorLogFilePath")))
            {
                errorLog.OpenLog();
                MainWindow mainWindow = new MainWindow();
                IOraclePermissionGeneratorDataInterfaceLayer dataInterfaceLayer =
                    new OraclePermissionGeneratorDataInterfaceLayer(ConfigurationManager.AppSettings["ApplicationName"],
                                                                    ConfigurationManager.AppSettings["ContactEmail"],
                                                                    SettingPath("HelpFilePath"));
                OraclePermissionGeneratorPresenter presenter =
                    new OraclePermissionGeneratorPresenter(mainWindow, mainWindow.ObjectView, mainWindow.PermissionView,
                                                           dataInterfaceLayer, errorLog);
                mainWindow.SetPresenter(presenter);
                // MainWindow.SetPresenter hands the presenter to the permission view only; the
                // object view needs it for Set Add All and Set Remove All.
                mainWindow.ObjectView.SetPresenter(presenter);
                Application.Run(mainWindow);
                errorLog.CloseLog();
                errorLog.DeleteLog();
            }
        }

        private static string SettingPath(string key)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[key]);
        }
    }
}
