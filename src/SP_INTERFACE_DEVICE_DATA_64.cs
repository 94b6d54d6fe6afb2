/*
 * Same fields as SP_INTERFACE_DEVICE_DATA, except the size field is a 64-bit long, which shifts
 * later offsets.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeRel {
    [StructLayout(LayoutKind.Sequential)]
    public struct SP_INTERFACE_DEVICE_DATA_64 {
        public long cbSize;

		public GUID InterfaceClassGuid;
        public int Flags;
        public int Reserved;
    }
}
