/*
 * Runs Program.Main with real command-line options and checks the Form1 it opens. Main blocks its
 * thread while the form is open, so Run polls for the form from the test thread and runs the
 * checks on the form's thread. It then closes the form so Main can return, and reports any
 * exception Main threw.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sCameraPreview.Tests
{
    /// <summary>
    /// Starts the program through Program.Main on its own thread, as from the command line, and
    /// reads the open Form1 before closing it.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        readonly string devices = Path.GetTempFileName();

        public ProgramTests()
        {
            File.WriteAllLines(devices, new[] { Form1Tests.CameraA, Form1Tests.CameraB });
            Environment.SetEnvironmentVariable("DIRECTSHOW_DEVICES", devices);
        }

        public void Dispose()
        {
            File.Delete(devices);
        }

        /// <summary>
        /// The argument string is split on spaces into the array Main receives; Main is private and
        /// static, so it is found by reflection.
        /// </summary>
        static void Run(string args, Action<Form1> check)
        {
            Exception failure = null;
            var main = new Thread(() =>
            {
                try
                {
                    typeof(Form1).Assembly.GetType("sCameraPreview.Program").GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                        .Invoke(null, new object[] { args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) });
                }
                catch (Exception e) { failure = e; }
            });
            // WinForms needs an STA thread. As a background thread, a Main that never returns
            // cannot keep the test process alive.
            main.SetApartmentState(ApartmentState.STA);
            main.IsBackground = true;
            main.Start();
            Form1 f = null;
            // The loop checks every 50 ms, up to 200 times (about 10 seconds), and stops early
            // once Main's thread has ended.
            for (int i = 0; i < 200 && null == f && main.IsAlive; i++)
            {
                Thread.Sleep(50);
                for (int k = 0; k < Application.OpenForms.Count; k++)
                {
                    if (Application.OpenForms[k] is Form1 && Application.OpenForms[k].Visible) { f = (Form1)Application.OpenForms[k]; }
                }
            }
            Assert.NotNull(f);
            try
            {
                // Control.Invoke runs the checks on the form's thread and rethrows a failed
                // assertion here.
                f.Invoke((Action)(() => check(f)));
            }
            finally
            {
                // Any exception from Main arrives wrapped in TargetInvocationException and fails
                // the null check below.
                f.Invoke((Action)f.Close);
                Assert.True(main.Join(10000));
                Assert.Null(failure);
            }
        }

        [Fact]
        public void MainAppliesEveryOption()
        {
            Run("-Index 1 -AutoPreview -Width 700 -PreviewHeight 300 -FormX 10 -FormY 20", f =>
            {
                Assert.Equal(1, f.Index);
                Assert.Equal("Stop", Form1Tests.Get<Button>(f, "button1").Text);
                Assert.Equal(700, f.FormWidth);
                // PreviewHeight 300 must give the height that fits a 300-pixel picture between the
                // button row and the status strip.
                Assert.Equal(Form1Tests.Fitted(f, 0, 300).Height, f.FormHeight);
                Assert.Equal(10, f.FormX);
                Assert.Equal(20, f.FormY);
            });
            Run("-Height 400", f =>
            {
                Assert.Equal(400, f.FormHeight);
                Assert.Equal(f.MinimumSize.Width, f.FormWidth);
                Assert.Equal("Start", Form1Tests.Get<Button>(f, "button1").Text);
            });
        }

        [Fact]
        public void MainIgnoresValuesOutOfRange()
        {
            Run("-Index 9 -AutoPreview -Width 50 -Height 10 -FormX 99999 -FormY 40", f =>
            {
                // Only two cameras exist, so index 9 is dropped for 0, and the preview is expected
                // not to start despite -AutoPreview.
                Assert.Equal(0, f.Index);
                Assert.Equal("Start", Form1Tests.Get<Button>(f, "button1").Text);
                // 50 and 10 are below the minimum size, so both are dropped.
                Assert.Equal(f.MinimumSize, f.Size);
                Assert.NotEqual(99999, f.FormX);
                Assert.Equal(40, f.FormY);
            });
        }

        [Fact]
        public void MainTakesAMissingOrBadValueAsNotSet()
        {
            // -Index has no number after it and -Width a non-numeric one. Both stay unset, yet
            // -AutoPreview still starts Camera A at 640x480.
            Run("-Index -AutoPreview -Width abc -FormY 30", f =>
            {
                Assert.Equal(0, f.Index);
                Assert.Equal("Stop", Form1Tests.Get<Button>(f, "button1").Text);
                Assert.Equal(Form1Tests.Fitted(f, 640, 480), f.ClientSize);
                Assert.Equal(30, f.FormY);
            });
        }
    }
}
