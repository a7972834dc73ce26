/*
 * Previews a chosen DirectShow video capture device inside the form. DeviceSearch fills the combo
 * box with DeviceObj entries. StartPreview builds a filter graph for the selected entry, parents
 * its video window to the form and runs it, and Stop tears that down. The graph, filter and window
 * fields are set together by StartPreview and cleared by Stop, and the captions of button1 and the
 * menu item double as the running state. myResize keeps the video filling the band between the
 * button row and the status strip, and the public properties let Program apply command-line
 * choices.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using DirectShowLib;

using jp.dip.rocketeer.Common;

namespace sCameraPreview
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by StartPreview and cleared by Stop; a null graph is how Stop tells that no preview
        /// is running.
        /// </summary>
        IGraphBuilder graphBuilder;
        IBaseFilter captureFilter;
        IVideoWindow videoWindow = null;
        /// <summary>
        /// Native video size reported by the graph and kept for EqualSize; both values stay 0 until
        /// a preview has started.
        /// </summary>
        int videoX;
        int videoY;

        public Form1()
        {
            InitializeComponent();

            this.Text = GetVersion.ToStr();

            DeviceSearch();

            // Outer form size for a 320 by 240 picture plus the button row and status strip; at
            // the designer layout (27 + 23 + 22) that is 320 by 312. It also becomes the minimum
            // size that the FormHeight and FormWidth setters check against.
            Size s = new Size(320, 240 + button1.Top + button1.Height + statusStrip1.Height);
            this.Size = s;
            this.MinimumSize = s;

        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        public int DeviceCount
        {
            get
            {
                return comboBox1.Items.Count;
            }
        }

        /// <summary>
        /// Out-of-range indexes, including -1 when nothing is selected, do nothing and throw
        /// nothing. Failures after the range check surface as exceptions from
        /// DsError.ThrowExceptionForHR, and the callers catch them.
        /// </summary>
        public void StartPreview(int index)
        {
            if (-1 < index && index < comboBox1.Items.Count)
            {
                comboBox1.SelectedIndex = index;
                DsDevice capdev = ((DeviceObj)comboBox1.Items[index]).device;
                Guid iid = typeof(IBaseFilter).GUID;
                object dev = null;
                // Binds the device's moniker to its capture filter COM object.
                capdev.Mon.BindToObject(null, null, ref iid, out dev);
                captureFilter = (IBaseFilter)dev;

                FilterGraph gb = new FilterGraph();
                graphBuilder = (IGraphBuilder)gb;
                ICaptureGraphBuilder2 capgb = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();
                DsError.ThrowExceptionForHR(capgb.SetFiltergraph(graphBuilder));
                DsError.ThrowExceptionForHR(graphBuilder.AddFilter(captureFilter, "Video Capture Device"));
                // With the preview pin category, the capture graph builder adds and connects the
                // filters needed to show the stream, including the renderer that the graph then
                // exposes as IVideoWindow.
                DsError.ThrowExceptionForHR(capgb.RenderStream(PinCategory.Preview, MediaType.Video, captureFilter, null, null));
                videoWindow = (IVideoWindow)gb;

                (gb as IBasicVideo2).GetVideoSize(out videoX, out videoY);
                // The label keeps its base text in ToolTipText, so a 640 by 480 source shows as
                // VideoSize(X_Y)=640_480.
                toolStripStatusLabel1.Text = toolStripStatusLabel1.ToolTipText + "(X_Y)=" + videoX.ToString() + "_" + videoY.ToString();

                // Owning the video window to the form and making it a child draws the picture
                // inside the form rather than in a separate window. This must precede myResize,
                // whose coordinates are in the form's client area.
                DsError.ThrowExceptionForHR(videoWindow.put_Owner(this.Handle));
                DsError.ThrowExceptionForHR(videoWindow.put_WindowStyle(WindowStyle.Child | WindowStyle.ClipChildren));

                myResize();

                DsError.ThrowExceptionForHR(((IMediaControl)gb).Run());
                button1.Text = Properties.Resources.StopString;
                previewStartToolStripMenuItem.Text = Properties.Resources.PreviewStop;
                // Resizes the form to the native video size; that resize fires Form1_Resize, so
                // myResize fits the video window again.
                EqualSize();
            }
        }

        /// <summary>
        /// When no graph exists this only resets the texts, so it can be called without a running
        /// preview.
        /// </summary>
        private void Stop()
        {

            if (null!=graphBuilder)
            {
                DsError.ThrowExceptionForHR(((IMediaControl)graphBuilder).Stop());
                // Hands the video window back before the graph goes, so it no longer sits in the form.
                if (null != videoWindow) { videoWindow.put_Owner(IntPtr.Zero); }
                graphBuilder = null;
                if (null != captureFilter)
                {
                    Marshal.ReleaseComObject(captureFilter);
                    captureFilter = null;
                }
                videoWindow = null;
            }
            button1.Text = Properties.Resources.StartString;
            previewStartToolStripMenuItem.Text = Properties.Resources.PreviewStart;

            toolStripStatusLabel1.Text = toolStripStatusLabel1.ToolTipText;
            toolStripStatusLabel2.Text = toolStripStatusLabel2.ToolTipText;

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Disabled during the start or stop so a second click cannot begin another transition
            // on top of it.
            button1.Enabled = false;
            try
            {
                // The button caption is the state: the start caption means nothing is running.
                if (button1.Text == Properties.Resources.StartString)
                {
                    StartPreview(comboBox1.SelectedIndex);
                }
                else { Stop(); }
            }
            catch
            {
                // Any failure re-enumerates devices, which also refreshes the list if a device
                // went away; afterwards the button is enabled only if a device remains.
                DeviceSearch();
            }
            if (0 < comboBox1.Items.Count) { button1.Enabled = true; }
        }

        private void EqualSize()
        {

            // Fits the client area to the native video: 640 by 480 gives a client size of 640 by
            // 27 + 23 + 480 + 22 = 552 at the designer layout. Before any preview both values are
            // 0, and the form's MinimumSize bounds the result.
            ClientSize = new Size(videoX, button1.Top + button1.Height + videoY + statusStrip1.Height);
        }

        private void equalSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EqualSize();
        }

        private void myResize()
        {
            // Skipped while minimized, when the client area has no usable size, and when no
            // preview exists.
            if ((WindowState != FormWindowState.Minimized) && (null != videoWindow))
            {
                // Height between the bottom of button1 and the top of the status strip, e.g. 530 -
                // 50 = 480.
                int previewHeight = statusStrip1.Top - button1.Top - button1.Height;
                DsError.ThrowExceptionForHR(videoWindow.SetWindowPosition(0, button1.Top + button1.Height, ClientSize.Width, previewHeight));
                toolStripStatusLabel2.Text = toolStripStatusLabel2.ToolTipText + "(X_Y)=" + ClientSize.Width.ToString() + "_" + previewHeight.ToString();
            }

        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            myResize();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Errors are swallowed so a failing graph cannot disturb closing the form.
                Stop();
            }
            catch { }
        }
        /// <summary>
        /// The setter ignores out-of-range values, so -1 from the command line keeps the first
        /// device that DeviceSearch selected.
        /// </summary>
        public int Index
        {
            set
            {
                if (-1 < value && value < comboBox1.Items.Count)
                {
                    comboBox1.SelectedIndex = value;
                }
            }
            get
            {
                return comboBox1.SelectedIndex;
            }
        }
        public int PreviewHeight
        {
            set
            {
                // Adds the button row and status strip to a picture height, e.g. 480 + 72 = 552,
                // and applies the sum through FormHeight.
                FormHeight = value + button1.Top + button1.Height + statusStrip1.Height;
            }
        }
        public int FormHeight
        {
            get
            {
                return this.Height;
            }
            set
            {
                // Values below the minimum height, including the command line's -1 default, are
                // ignored.
                if (this.MinimumSize.Height <= value)
                {
                    this.Height = value;
                }
            }
        }
        public int FormWidth
        {
            get
            {
                return this.Width;
            }
            set
            {
                if (this.MinimumSize.Width <= value)
                {
                    this.Width = value;
                }
            }
        }
        public int FormX
        {
            get
            {
                return Location.X;
            }
            set
            {
                // Negative values are ignored; the -1 passed to SetLocation means keep the current
                // coordinate.
                if (0 <= value) { SetLocation(value, -1); }
            }
        }
        private void SetLocation(int x, int y)
        {
            int sx = x;
            int sy = y;
            // A coordinate past the screen bounds also becomes -1, e.g. x = 2000 on a 1920-wide
            // screen; if both end up -1, the location is left alone.
            if (Screen.FromControl(this).Bounds.Width < sx)
            {
                sx = -1;
            }
            if (Screen.FromControl(this).Bounds.Height < sy)
            {
                sy = -1;
            }
            if (-1 != sx || -1 != sy)
            {
                if (-1 == sx) { sx = Location.X; }
                if (-1 == sy) { sy = Location.Y; }
                // Before the form is shown, a location counts only with a manual start position.
                StartPosition = FormStartPosition.Manual;
                Location = new Point(sx, sy);
            }
        }
        public int FormY
        {
            get
            {
                return Location.Y;
            }
            set
            {
                if (0 <= value) { SetLocation(-1, value); }
            }
        }
        private void DeviceSearch()
        {
            // Each DsDevice holds a COM moniker, so old entries are disposed before the list is
            // cleared and rebuilt.
            foreach (DeviceObj d in comboBox1.Items) { d.device.Dispose(); }
            comboBox1.Items.Clear();
            DsDevice[] sources = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            for (int i = 0; i < sources.Length; i++)
            {
                comboBox1.Items.Add(new DeviceObj(sources[i]));
            }
            if (0 == comboBox1.Items.Count)
            {
                button1.Enabled = false;
            }
            else
            {
                button1.Enabled = true;
                // Preselects the first device so the start button has a valid index.
                comboBox1.SelectedIndex = 0;
            }
        }

        private void deviceSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceSearch();
        }

        private void previewStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle as button1, keyed on the menu caption, which StartPreview and Stop
                // keep in step with the button.
                if (previewStartToolStripMenuItem.Text == Properties.Resources.PreviewStart)
                {
                    StartPreview(comboBox1.SelectedIndex);
                }
                else { Stop(); }
            }
            catch
            {
                DeviceSearch();
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

            MessageBox.Show(HelpString(), "Help/Usage", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Also shown by Program when -help is on the command line.
        /// </summary>
        public string HelpString()
        {
            return "Command Line Option\r\n" +
                "    -Index  <<DeviceIndex>>\r\n" +
                "    -Width  <<FormWidth>\r\n" +
                "    -Height <<FormHeight>\r\n" +
                "    -PreviewHeight <<ViewHeight>\r\n" +
                "    -FormX  <<FormX>\r\n" +
                "    -FormY  <<FormY>\r\n" +
                "    -AutoPreview\r\n" +
                "    -Help\r\n";
        }
    }
}
