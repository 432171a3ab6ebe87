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
                IOraclePermissionGeneratorDataInterfaceLayer dataInterfaceLayer =
                    new OraclePermissionGeneratorDataInterfaceLayer(ConfigurationManager.AppSettings["ApplicationName"],
                                                                    ConfigurationManager.AppSettings["ContactEmail"],
                                                                    SettingPath("HelpFilePath"));
                MainWindow mainWindow = new MainWindow();
                CreatePresenter(mainWindow, dataInterfaceLayer, errorLog);
                Application.Run(mainWindow);
                errorLog.CloseLog();
                errorLog.DeleteLog();
            }
        }

        /// <summary>
        /// Creates the presenter over the main window, the data interface layer and the error log,
        /// and hands it to the window and its object view.
        /// </summary>
        public static OraclePermissionGeneratorPresenter CreatePresenter(MainWindow mainWindow,
                                                                         IOraclePermissionGeneratorDataInterfaceLayer dataInterfaceLayer,
                                                                         IApplicationErrorLogger errorLog)
        {
            OraclePermissionGeneratorPresenter presenter =
                new OraclePermissionGeneratorPresenter(mainWindow, mainWindow.ObjectView, mainWindow.PermissionView,
                                                       dataInterfaceLayer, errorLog);
            mainWindow.SetPresenter(presenter);
            // MainWindow.SetPresenter hands the presenter to the permission view only; the object
            // view needs it for Set Add All and Set Remove All.
            mainWindow.ObjectView.SetPresenter(presenter);
            return presenter;
        }

        private static string SettingPath(string key)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[key]);
        }
    }
}
