namespace PelroLix.Example {
    using System;
    using System.Windows;
    using PelroLix.Pages;
    
    
    /// <summary>
    /// Program
    /// </summary>
    public static class Program {
        
        /// <summary>
        /// Main
        /// </summary>
        [STAThread]
        public static void Main(string[] args) {
            // The host supplies the Err: strings; Error finds them with TryFindResource.
            Application application = new Application();
            application.Resources["Err:FailedTitle"] = "Something went wrong";
            application.Resources["Err:Disk"] = "The disk could not be read.";
            application.Resources["Err:DiskTitle"] = "Disk error";
            Error error = new Error();
            Window window = new Window();
            window.Content = error;
            error.Run(args.Length > 0 ? args[0] : "Disk");
            application.Run(window);
        }
    }
}
