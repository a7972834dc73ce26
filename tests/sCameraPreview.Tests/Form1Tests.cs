/*
 * Drives Form1 through its private fields, found by name through reflection: it clicks buttons and
 * menu items, then checks captions, status labels, the camera list and the client size. Each test
 * starts with Camera A (640x480) and Camera B (320x240). The stub rereads the device file at every
 * scan and bind, so rewriting the file mid-test unplugs or adds a camera. Parallel runs are off
 * for the assembly because every test points the process-wide DIRECTSHOW_DEVICES variable at its
 * own file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using jp.dip.rocketeer.Common;
using sCameraPreview;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sCameraPreview.Tests
{
    /// <summary>
    /// Drives a real Form1 on the stand-in DirectShowLib, whose cameras are the lines of a
    /// temporary file named by DIRECTSHOW_DEVICES.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The tests expect these to be listed as "Camera A(usb#a)" and "Camera B(usb#b)", with
        /// pictures of 640x480 and 320x240.
        /// </summary>
        internal const string CameraA = "Camera A|usb#a|640x480";
        internal const string CameraB = "Camera B|usb#b|320x240";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test has its own file;
        /// GetTempFileName creates it empty before the constructor fills it.
        /// </summary>
        readonly string devices = Path.GetTempFileName();

        public Form1Tests()
        {
            WriteDevices(CameraA, CameraB);
            Environment.SetEnvironmentVariable("DIRECTSHOW_DEVICES", devices);
        }

        public void Dispose()
        {
            File.Delete(devices);
        }

        /// <summary>
        /// With no lines the file is empty and the stub reports no camera.
        /// </summary>
        void WriteDevices(params string[] lines)
        {
            File.WriteAllLines(devices, lines);
        }

        internal static T Get<T>(Form1 f, string field)
        {
            // A wrong field name leaves GetField null and throws NullReferenceException; a wrong T
            // throws InvalidCastException.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static string[] Listed(Form1 f)
        {
            var items = Get<ComboBox>(f, "comboBox1").Items;
            var names = new string[items.Count];
            for (int i = 0; i < names.Length; i++) { names[i] = items[i].ToString(); }
            return names;
        }

        static void Click(Form1 f, string control)
        {
            object c = Get<object>(f, control);
            // Button.PerformClick raises Click only when the button can be selected, so clicking a
            // hidden or disabled button does nothing; any other control type fails the cast.
            if (c is Button) { ((Button)c).PerformClick(); } else { ((ToolStripItem)c).PerformClick(); }
        }

        /// <summary>The client area that shows the whole picture between the button row and the status strip.</summary>
        internal static Size Fitted(Form1 f, int width, int height)
        {
            Button b = Get<Button>(f, "button1");
            // For example, with the button at Top 4, Height 23 and a 22-pixel strip, a 640x480
            // picture gives a client size of 640x529.
            return new Size(width, b.Top + b.Height + height + Get<StatusStrip>(f, "statusStrip1").Height);
        }

        static Form1 Open()
        {
            var f = new Form1();
            f.Show();
            return f;
        }

        static void AssertStopped(Form1 f)
        {
            Assert.Equal("Start", Get<Button>(f, "button1").Text);
            Assert.Equal("Preview Start", Get<ToolStripMenuItem>(f, "previewStartToolStripMenuItem").Text);
            Assert.Equal("VideoSize", Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
            Assert.Equal("PreviewSize", Get<ToolStripStatusLabel>(f, "toolStripStatusLabel2").Text);
            Assert.Null(Get<object>(f, "graphBuilder"));
        }

        static void AssertPreviewing(Form1 f, int width, int height)
        {
            Assert.Equal("Stop", Get<Button>(f, "button1").Text);
            Assert.Equal("Preview Stop", Get<ToolStripMenuItem>(f, "previewStartToolStripMenuItem").Text);
            Assert.Equal("VideoSize(X_Y)=" + width + "_" + height, Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
            // The stub's GetVideoSize reports the bound camera's WIDTHxHEIGHT, so the window must
            // fit exactly that picture.
            Assert.Equal(Fitted(f, width, height), f.ClientSize);
        }

        [Fact]
        public void StartShowsVersionAndListsEveryCamera()
        {
            using (var f = Open())
            {
                Assert.Equal(GetVersion.ToStr(), f.Text);
                Assert.Equal(new[] { "Camera A(usb#a)", "Camera B(usb#b)" }, Listed(f));
                Assert.Equal(0, f.Index);
                Assert.True(Get<Button>(f, "button1").Enabled);
            }
        }

        [Fact]
        public void DeviceSearchListsTheNewSet()
        {
            using (var f = Open())
            {
                // The stub rereads the file, so Device Search must drop Camera A, add Camera C and
                // reset the selection to the first entry.
                WriteDevices(CameraB, "Camera C|usb#c|800x600");
                Click(f, "deviceSearchToolStripMenuItem");
                Assert.Equal(new[] { "Camera B(usb#b)", "Camera C(usb#c)" }, Listed(f));
                Assert.Equal(0, f.Index);
            }
        }

        [Fact]
        public void ButtonStartsAndStopsThePreview()
        {
            using (var f = Open())
            {
                Click(f, "button1");
                AssertPreviewing(f, 640, 480);
                // The graph is kept before stopping because the field becomes null. Owner is
                // internal to the stub, so it is read by reflection and must be IntPtr.Zero after
                // the stop.
                object graph = Get<object>(f, "graphBuilder");
                Click(f, "button1");
                AssertStopped(f);
                Assert.Equal(IntPtr.Zero, graph.GetType().GetField("Owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph));
            }
        }

        [Fact]
        public void PreviewMenuStartsAndStopsThePreview()
        {
            using (var f = Open())
            {
                f.Index = 1;
                Click(f, "previewStartToolStripMenuItem");
                AssertPreviewing(f, 320, 240);
                Click(f, "previewStartToolStripMenuItem");
                AssertStopped(f);
            }
        }

        [Fact]
        public void EqualSizeFitsTheWindowToThePictureAgain()
        {
            using (var f = Open())
            {
                Click(f, "button1");
                // Any size other than the fitted one, so the menu item has something to undo.
                f.ClientSize = new Size(500, 400);
                Click(f, "equalSizeToolStripMenuItem");
                Assert.Equal(Fitted(f, 640, 480), f.ClientSize);
            }
        }

        [Fact]
        public void ResizeWhilePreviewingShowsThePreviewSize()
        {
            using (var f = Open())
            {
                Click(f, "button1");
                f.ClientSize = new Size(500, 400);
                Button b = Get<Button>(f, "button1");
                // The preview fills the client width and the strip between the bottom of the
                // button row and the top of the status strip.
                int height = Get<StatusStrip>(f, "statusStrip1").Top - b.Top - b.Height;
                Assert.Equal("PreviewSize(X_Y)=500_" + height, Get<ToolStripStatusLabel>(f, "toolStripStatusLabel2").Text);
            }
        }

        [Fact]
        public void HelpNamesEveryOption()
        {
            using (var f = new Form1())
            {
                // Splitting on spaces and line breaks makes each option match a whole word, so
                // -Height is not found merely inside -PreviewHeight.
                string[] words = f.HelpString().Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string option in new[] { "-Index", "-Width", "-Height", "-PreviewHeight", "-FormX", "-FormY", "-AutoPreview", "-Help" })
                {
                    Assert.Contains(option, words);
                }
            }
        }

        [Fact]
        public void QuitClosesTheFormAndStopsThePreview()
        {
            // There is no using block: Quit must dispose the form itself and drop the graph.
            var f = Open();
            Click(f, "button1");
            Click(f, "quitToolStripMenuItem");
            Assert.True(f.IsDisposed);
            Assert.Null(Get<object>(f, "graphBuilder"));
        }

        [Fact]
        public void NoCameraLeavesTheButtonDisabledUntilDeviceSearchFindsOne()
        {
            WriteDevices();
            using (var f = Open())
            {
                Assert.Empty(Listed(f));
                Assert.False(Get<Button>(f, "button1").Enabled);
                WriteDevices(CameraA);
                Click(f, "deviceSearchToolStripMenuItem");
                Assert.True(Get<Button>(f, "button1").Enabled);
            }
        }

        [Fact]
        public void UnpluggedCameraMakesStartRescan()
        {
            using (var f = Open())
            {
                // Camera A stays listed and selected but is gone from the file. The stub's bind
                // then throws for usb#a, and Start must rescan, list only B and stay stopped with
                // the button enabled.
                WriteDevices(CameraB);
                Click(f, "button1");
                Assert.Equal(new[] { "Camera B(usb#b)" }, Listed(f));
                AssertStopped(f);
                Assert.True(Get<Button>(f, "button1").Enabled);
            }
        }
    }
}
