/*
 * Tests the shared AppCore singletons. One test covers opening, listing and closing a measurement
 * file and the order of its events, and the other covers how the state-machine router's start and
 * stop checks are vetoed. Each test gets a fresh temp folder, made in the constructor and deleted
 * with its contents in Dispose. Because AppCore and its test browser are static and outlive a
 * test, the constructor gives the browser a controller only when none exists. Each test also
 * removes every handler it adds, so later tests see the router and file events as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Belrilio.ManualControl;
using Belrilio.ManualControl.TestBrowser;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.App.Core
{
    /// <summary>
    /// xUnit runs classes of one collection one after another, so tests marked "App" never touch
    /// the static AppCore state at the same time.
    /// </summary>
    [Collection("App")]
    public class AppCoreTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "appcore-" + Guid.NewGuid().ToString("N"));

        public AppCoreTests()
        {
            Directory.CreateDirectory(dir);
            // The controller is made once and then kept, because other test classes read and reuse
            // the same static instance.
            if (AppCore.testBrowser.browserController == null)
                AppCore.testBrowser.browserController = new BrowserController(new ManualControl.TestBrowser.Browser.TestContainer());
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenListsAFileOnceAndCloseRaisesClosingThenClosed()
        {
            BelrilioFile written = new BelrilioFile { FileName = Path.Combine(dir, "a.belrilio") };
            written.Write();
            List<string> events = new List<string>();
            EventHandler<FileEventArgs> opened = (s, e) => events.Add("opened");
            EventHandler<FileEventArgs> closing = (s, e) => events.Add("closing");
            EventHandler<FileEventArgs> closed = (s, e) => events.Add("closed");
            AppCore.file.FileOpenedEvent += opened;
            AppCore.file.FileClosingEvent += closing;
            AppCore.file.FileClosedEvent += closed;
            // The finally block unsubscribes the three handlers even when an assertion fails, so
            // they never record events for later tests.
            try
            {
                Assert.True(AppCore.file.Open(written.FileName));
                // A second Open of a file that is already open still returns true, but the event
                // list below shows it raised no second "opened".
                Assert.True(AppCore.file.Open(written.FileName));
                FileController listed = AppCore.testBrowser.browserController.Files.Find(f => f.File.FileName == written.FileName);
                Assert.NotNull(listed);
                Assert.Equal(new[] { "opened" }, events);

                // Close raises FileClosingEvent before FileClosedEvent, drops the controller from
                // the browser's list, and makes IsOpen false for that name.
                AppCore.file.Close(listed.File);
                Assert.Equal(new[] { "opened", "closing", "closed" }, events);
                Assert.DoesNotContain(listed, AppCore.testBrowser.browserController.Files);
                Assert.False(AppCore.file.IsOpen(written.FileName));

                // A file whose text is not a measurement makes Open return false rather than
                // throw.
                File.WriteAllText(Path.Combine(dir, "bad.belrilio"), "not a measurement");
                Assert.False(AppCore.file.Open(Path.Combine(dir, "bad.belrilio")));
            }
            finally
            {
                AppCore.file.FileOpenedEvent -= opened;
                AppCore.file.FileClosingEvent -= closing;
                AppCore.file.FileClosedEvent -= closed;
            }
        }

        [Fact]
        public void AStateIsVetoedByAnyHandler()
        {
            StateMachineRouter router = new StateMachineRouter();
            // A router with no Startable handlers reports false. One handler that leaves the flag
            // untouched gives true, so the flag reaches the handlers as true. A second handler
            // that sets it false wins over the first.
            Assert.False(router.CheckStartable());
            router.Startable += (ref bool state) => { };
            Assert.True(router.CheckStartable());
            router.Startable += (ref bool state) => state = false;
            Assert.False(router.CheckStartable());

            // With nothing measured, the connection handler vetoes stopping.
            StateChecker allow = (ref bool state) => { };
            ConnectionHandler handler = AppCore.application.ConnectionHandler;
            // Adding a permissive handler keeps the result from being false merely because the
            // event has no handlers, so the false comes from the handlers already on the shared
            // router.
            AppCore.stateMachineRouter.Stoppable += allow;
            try
            {
                Assert.False(AppCore.stateMachineRouter.CheckStoppable());
            }
            finally
            {
                AppCore.stateMachineRouter.Stoppable -= allow;
            }
        }
    }
}
