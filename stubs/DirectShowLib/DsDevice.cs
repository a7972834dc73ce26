// Stand-in for DirectShow's device enumeration: the cameras are the lines of the text file that
// DIRECTSHOW_DEVICES names, "name|device path|WIDTHxHEIGHT" each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class DsDevice : IDisposable
    {
        public string Name { get; private set; }
        public string DevicePath { get; private set; }
        public DsMoniker Mon { get; private set; }
        internal int Width;
        internal int Height;

        /// <summary>
        /// Reads the device file anew at each call, skipping lines of another form; no file, or
        /// another category, gives no device.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            var list = new List<DsDevice>();
            string file = Environment.GetEnvironmentVariable("DIRECTSHOW_DEVICES");
            if (category != FilterCategory.VideoInputDevice || string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return list.ToArray();
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('|');
                string[] size = f[f.Length - 1].Split('x');
                int w, h;
                if (f.Length != 3 || size.Length != 2 || !int.TryParse(size[0], out w) || !int.TryParse(size[1], out h))
                {
                    continue;
                }
                var dev = new DsDevice { Name = f[0], DevicePath = f[1], Width = w, Height = h };
                dev.Mon = new DsMoniker(dev.DevicePath);
                list.Add(dev);
            }
            return list.ToArray();
        }

        /// <summary>Lets go of the moniker; the device can no longer be bound.</summary>
        public void Dispose()
        {
            Mon = null;
        }
    }

    /// <summary>
    /// Binds a listed device to its capture filter: a native IUnknown wrapped as a COM object, so
    /// that it casts to IBaseFilter and Marshal.ReleaseComObject accepts it.
    /// </summary>
    public class DsMoniker
    {
        /// <summary>The device that each bound capture filter stands for.</summary>
        internal static readonly ConditionalWeakTable<object, DsDevice> Bound = new ConditionalWeakTable<object, DsDevice>();

        readonly string path;

        internal DsMoniker(string devicePath)
        {
            path = devicePath;
        }

        public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult)
        {
            foreach (DsDevice dev in DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice))
            {
                if (dev.DevicePath == path)
                {
                    IntPtr unknown = NativeUnknown.Create();
                    ppvResult = Marshal.GetObjectForIUnknown(unknown);
                    Marshal.Release(unknown);
                    Bound.Add(ppvResult, dev);
                    return;
                }
            }
            throw new COMException("The device is not connected: " + path, unchecked((int)0x80070490));
        }
    }

    /// <summary>
    /// A native object whose vtable holds QueryInterface, AddRef and Release; it answers for any
    /// interface and frees itself when its count drops to zero.
    /// </summary>
    static class NativeUnknown
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int CountFn(IntPtr self);

        static readonly QueryInterfaceFn queryInterface = QueryInterface;
        static readonly CountFn addRef = AddRef;
        static readonly CountFn release = Release;
        static readonly IntPtr vtable = MakeVtable();

        static IntPtr MakeVtable()
        {
            IntPtr v = Marshal.AllocHGlobal(3 * IntPtr.Size);
            Marshal.WriteIntPtr(v, 0, Marshal.GetFunctionPointerForDelegate(queryInterface));
            Marshal.WriteIntPtr(v, IntPtr.Size, Marshal.GetFunctionPointerForDelegate(addRef));
            Marshal.WriteIntPtr(v, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(release));
            return v;
        }

        /// <summary>Returns a new object holding one reference.</summary>
        internal static IntPtr Create()
        {
            IntPtr self = Marshal.AllocHGlobal(2 * IntPtr.Size);
            Marshal.WriteIntPtr(self, 0, vtable);
            Marshal.WriteIntPtr(self, IntPtr.Size, (IntPtr)1);
            return self;
        }

        static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            AddRef(self);
            ppv = self;
            return 0;
        }

        static int AddRef(IntPtr self)
        {
            int count = (int)Marshal.ReadIntPtr(self, IntPtr.Size) + 1;
            Marshal.WriteIntPtr(self, IntPtr.Size, (IntPtr)count);
            return count;
        }

        static int Release(IntPtr self)
        {
            int count = (int)Marshal.ReadIntPtr(self, IntPtr.Size) - 1;
            Marshal.WriteIntPtr(self, IntPtr.Size, (IntPtr)count);
            if (0 == count)
            {
                Marshal.FreeHGlobal(self);
            }
            return count;
        }
    }
}
