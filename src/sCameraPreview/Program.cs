/*
 * Creates the form, which enumerates devices in its constructor, then reads case-insensitive
 * command-line options into locals and applies them before running the form. Order matters: the
 * device index is set first, and the optional preview starts next and resizes the form to the
 * video. Only after that do the height, width and position options override the size. With -help
 * the usage box is shown and the program returns without running the form.
 */
using System;
using System.Windows.Forms;

namespace sCameraPreview
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var f = new Form1();

            bool autoPreview = false;
            // -1 means not given; the form's setters ignore -1 for the index, form height, width
            // and position.
            int index = -1;
            int height = -1;
            int width = -1;
            int x = -1;
            int y = -1;
            bool isPreviewHeight = false;
            bool isHelp = false;
            // The loop advances i itself: each case steps past the option name, GetInt steps past
            // a value only when it parses, and unknown tokens are skipped.
            for (int i = 0; i < args.Length;)
            {
                switch (args[i].ToLower())
                {
                    case "-index":
                        i++;
                        index = GetInt(args, ref i);
                        break;
                    case "-previewheight":
                        isPreviewHeight = true;
                        i++;
                        height = GetInt(args, ref i);
                        break;
                    // -Height and -PreviewHeight share one value. Only isPreviewHeight decides
                    // whether it counts as form height or picture height.
                    case "-height":
                        i++;
                        height = GetInt(args, ref i);
                        break;
                    case "-width":
                        i++;
                        width = GetInt(args, ref i);
                        break;
                    case "-formy":
                        i++;
                        y = GetInt(args, ref i);
                        break;
                    case "-formx":
                        i++;
                        x = GetInt(args, ref i);
                        break;
                    case "-autopreview":
                        i++;
                        autoPreview = true;
                        break;
                    case "-help":
                        i++;
                        isHelp = true;
                        MessageBox.Show(f.HelpString(),"usage",MessageBoxButtons.OK);
                        break;
                    default:
                        i++;
                        break;
                }
            }
            if (isHelp) { Application.Exit(); return; }
            f.Index = index;
            if (autoPreview && 0 < f.DeviceCount)
            {
                // Without -index the first device is previewed; an index past the list makes
                // StartPreview do nothing.
                if (index < 0)
                {
                    index = 0;
                }
                try
                {
                    f.StartPreview(index);
                }
                catch { }
            }
            if (isPreviewHeight)
            {
                f.PreviewHeight = height;
            }
            else
            {
                f.FormHeight = height;
            }
            f.FormWidth = width;
            f.FormX = x;
            f.FormY = y;
            Application.Run(f);
        }

        /// <summary>
        /// Returns -1 when no token is left or the token is not an integer, and then leaves index
        /// alone so that token is read as the next option; e.g. -index -autopreview keeps both
        /// options with index -1.
        /// </summary>
        private static int GetInt(string[] args, ref int index)
        {
            int ret = -1;
            if (index < args.Length)
            {
                try
                {
                    ret = int.Parse(args[index]);
                    index++;
                }
                catch { }
            }
            return ret;
        }
    }
}
