// Stand-in for the haptic plug-in's ConverterClass: a string as a pointer to its bytes, for the device calls.
using System;
using System.Runtime.InteropServices;

public class ConverterClass
{
	public static IntPtr ConvertStringToByteToIntPtr(string str)
	{
		return Marshal.StringToHGlobalAnsi(str);
	}
}
