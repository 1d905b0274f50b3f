/*
 * Reads the device model string from the OS through sysctlbyname and derives a short version from
 * its last characters.
 */
using System;
using System.Runtime.InteropServices;

namespace PrinoRia
{
	public static partial class DeviceHardware
	{
		
		public static string Version {
			get { 
				var model = DeviceHardware.HardwarePlatform;
				// Keeps the last three characters, so a model "ABC1,2" gives "1,2". A model
				// shorter than three characters makes Substring throw.
				return model.Substring (model.Length - 3, 3);
			}
		}

		public const string HardwareProperty = "hw.machine";

		/// <summary>
		/// The device's model string (hw.machine), read through sysctlbyname.
		/// </summary>
		public static string HardwarePlatform {
			get {
				var pLen = Marshal.AllocHGlobal (sizeof(int));
				// The first call passes a null buffer, so only the needed length, terminating NUL
				// included, is written into pLen. The second call fills a buffer of that size.
				sysctlbyname (HardwareProperty, IntPtr.Zero, pLen, IntPtr.Zero, 0);
				var length = Marshal.ReadInt32 (pLen);
				var pStr = Marshal.AllocHGlobal (length);
				sysctlbyname (HardwareProperty, pStr, pLen, IntPtr.Zero, 0);
				var hardwareStr = Marshal.PtrToStringAnsi (pStr);
				Marshal.FreeHGlobal (pLen);
				Marshal.FreeHGlobal (pStr);
				return hardwareStr;
			}
		}
		
		[DllImport ("/usr/lib/libSystem.dylib", CharSet = CharSet.Ansi, EntryPoint = "sysctlbyname") ]
	
		internal static extern int sysctlbyname ([MarshalAs (UnmanagedType.LPStr)]string property, IntPtr output, IntPtr oldLen, IntPtr newp, uint newlen);
	}
}
