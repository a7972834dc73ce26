// Stand-in for DirectShow, as DirectShowLib wraps it: GUID constants, the GUID wrapper, HRESULT checks and
// the video window's styles.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// Only the Preview and Video GUIDs are defined here, and WindowStyle has just two of
    /// DirectShowLib's many window styles.
    /// </summary>
    public static class PinCategory
    {
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    }

    public class DsGuid
    {
        internal readonly Guid Value;

        public DsGuid(Guid g)
        {
            Value = g;
        }

        public static implicit operator DsGuid(Guid g)
        {
            return new DsGuid(g);
        }
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }
    }

    [Flags]
    public enum WindowStyle
    {
        Child = 0x40000000,
        ClipChildren = 0x02000000
    }
}
