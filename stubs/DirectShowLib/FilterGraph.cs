// Stand-in for DirectShow's filter graph, capture graph builder and video renderer: it keeps the
// graph's filters, connection, state and window settings, and draws nothing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// Unlike DirectShowLib's IBaseFilter, this interface declares no filter methods, so a bound
    /// device can only be cast to it and handed around.
    /// </summary>
    [ComImport, Guid("56a86895-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBaseFilter
    {
    }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    public interface IMediaControl
    {
        int Run();
        int Stop();
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr Owner);
        int put_WindowStyle(WindowStyle WindowStyle);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
    }

    public interface IBasicVideo2
    {
        int GetVideoSize(out int pWidth, out int pHeight);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int RenderStream(DsGuid PinCategory, DsGuid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public class FilterGraph : IGraphBuilder, IMediaControl, IVideoWindow, IBasicVideo2
    {
        internal readonly List<IBaseFilter> Filters = new List<IBaseFilter>();
        internal DsDevice Source;
        internal bool Running;
        internal IntPtr Owner;
        internal WindowStyle Style;
        internal int[] Position;

        /// <summary>
        /// The name is ignored and the filter is only kept in a list, whereas DirectShow's
        /// AddFilter records that name in the graph.
        /// </summary>
        public int AddFilter(IBaseFilter pFilter, string pName)
        {
            Filters.Add(pFilter);
            return 0;
        }

        /// <summary>
        /// Only a flag changes; DirectShow's Run would start data flowing from the capture filter.
        /// </summary>
        public int Run()
        {
            Running = true;
            return 0;
        }

        public int Stop()
        {
            Running = false;
            return 0;
        }

        public int put_Owner(IntPtr Owner)
        {
            this.Owner = Owner;
            return 0;
        }

        public int put_WindowStyle(WindowStyle WindowStyle)
        {
            Style = WindowStyle;
            return 0;
        }

        /// <summary>
        /// The rectangle is only stored; DirectShow would move the video window to it.
        /// </summary>
        public int SetWindowPosition(int Left, int Top, int Width, int Height)
        {
            Position = new[] { Left, Top, Width, Height };
            return 0;
        }

        /// <summary>Fails with VFW_E_NOT_CONNECTED until a camera is rendered.</summary>
        public int GetVideoSize(out int pWidth, out int pHeight)
        {
            pWidth = null == Source ? 0 : Source.Width;
            pHeight = null == Source ? 0 : Source.Height;
            return null == Source ? unchecked((int)0x80040209) : 0;
        }
    }

    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
    {
        FilterGraph graph;

        public int SetFiltergraph(IGraphBuilder pfg)
        {
            graph = (FilterGraph)pfg;
            return 0;
        }

        /// <summary>Connects a source that is already in the graph; anything else fails with E_FAIL.</summary>
        public int RenderStream(DsGuid PinCategory, DsGuid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer)
        {
            DsDevice dev;
            if (null == graph || null == pSource || !graph.Filters.Contains(pSource as IBaseFilter) || !DsMoniker.Bound.TryGetValue(pSource, out dev))
            {
                return unchecked((int)0x80004005);
            }
            graph.Source = dev;
            return 0;
        }
    }
}
