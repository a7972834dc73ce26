/*
 * Wraps a DirectShow capture device so the combo box lists it by name and device path while
 * keeping the device.
 */
using DirectShowLib;

namespace sCameraPreview
{
    public class DeviceObj
    {
        public readonly DsDevice device;

        public DeviceObj(DsDevice dev)
        {
            device = dev;
        }

        /// <returns>DsDevice.Name(DsDevice.DevicePath)</returns>
        override public string ToString()
        {
            return device.Name + "(" + device.DevicePath + ")";
        }
    }
}
