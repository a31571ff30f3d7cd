/*
 * Starts the manual control UI as a single instance. The first process runs MainForm, and any
 * later process forwards its command-line arguments to it through SingletonController and then
 * exits. Forwarded arguments reach InstanceTransfer, which passes them to
 * MainForm.HandleCommandLineArgs by way of the form's UIThread helper. Startup exceptions are
 * shown in an error dialog, and SingletonController.Cleanup runs afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Parser;

namespace Belrilio.ManualControl
{
    static class Program
    {
        private static void InstanceTransfer(string[] args)
        {
            AppCore.application.MainForm.UIThread(() =>
            {
                AppCore.application.MainForm.HandleCommandLineArgs(args);
            });
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // We redefine the main method to implement an error-smart singleton controller
            try
            {
                // Both calls must come before any window is created;
                // SetCompatibleTextRenderingDefault throws once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // InstanceTransfer is passed in as the callback for arguments sent by later
                // instances.
                if (SingletonController.IamFirst(InstanceTransfer))
                {
                    Application.Run(new MainForm());
                }
                else
                {
                    // The first element of GetCommandLineArgs is the executable path, followed by
                    // the user arguments.
                    SingletonController.Send(Environment.GetCommandLineArgs());
                }
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show("File not found: " + e.FileName + "\n\nCall stack" + e.StackTrace,
                    "Failed to start application", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show("Uncaught exception:\n" + e.Message + "\n\nCall stack" + e.StackTrace,
                    "Failed to start application", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }

            // This is reached after the form closes, after the arguments are forwarded, or after
            // an error dialog.
            SingletonController.Cleanup();
        }

    }
}
