/*
 * Keeps one running instance: a later launch signals a named event and shuts down, while the first
 * instance waits on that event on a pool thread and brings its main window forward on the UI
 * thread.
 */
using System.Threading;
using System.Windows;

namespace HanziFloat
{
    public partial class App : Application
    {
        private static Mutex? _singleInstanceMutex;
        private static EventWaitHandle? _showEvent;
        private static string SingleInstanceName => "FloatSingleInstance_Vocab_fr";
        private static string ShowEventName => "FloatShow_Vocab_fr";

        protected override void OnStartup(StartupEventArgs e)
        {
            LanguagePack.Current = LanguagePack.For("fr");
            bool isNew;
            // With initiallyOwned true, isNew is false when another process already created this
            // named mutex.
            _singleInstanceMutex = new Mutex(true, SingleInstanceName, out isNew);
            if (!isNew)
            {
                try
                {
                    // Any failure to open or set the event is ignored, so the duplicate still
                    // shuts down.
                    using var h = new EventWaitHandle(false, EventResetMode.AutoReset, ShowEventName);
                    h.Set();
                }
                catch { }
                Shutdown();
                return;
            }

            _showEvent = new EventWaitHandle(false, EventResetMode.AutoReset, ShowEventName);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                while (true)
                {
                    try
                    {
                        if (_showEvent.WaitOne())
                        {
                            Current?.Dispatcher.Invoke(() =>
                            {
                                (Current.MainWindow as MainWindow)?.BringToFront();
                            });
                        }
                    }
                    catch
                    {
                        // A wait that throws, such as on a disposed handle, ends the loop.
                        break;
                    }
                }
            });

            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // ReleaseMutex throws if this thread does not own the mutex; swallowing that lets the
            // disposals still run.
            try { _singleInstanceMutex?.ReleaseMutex(); } catch { }
            _singleInstanceMutex?.Dispose();
            _showEvent?.Dispose();
            base.OnExit(e);
        }
    }
}
