// Stand-in for the haptic plug-in's PluginImport, the calls into the haptic device: it keeps the
// properties it is sent, per object index and property name, and its stylus buttons 1 and 2 are
// the left and right mouse buttons held down in the player window.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public class PluginImport
{
	public static readonly Dictionary<(int, string), float> properties = new Dictionary<(int, string), float>();

	public static void SetHapticProperty(int ObjId, IntPtr property, float value)
	{
		properties[(ObjId, Marshal.PtrToStringAnsi(property))] = value;
	}

	public static void SetStiffness(int ObjId, float value) { properties[(ObjId, "stiffness")] = value; }
	public static void SetDamping(int ObjId, float value) { properties[(ObjId, "damping")] = value; }
	public static void SetStaticFriction(int ObjId, float value) { properties[(ObjId, "staticFriction")] = value; }
	public static void SetDynamicFriction(int ObjId, float value) { properties[(ObjId, "dynamicFriction")] = value; }
	public static void SetPopThrough(int ObjId, float value) { properties[(ObjId, "popThrough")] = value; }
	public static void SetPuncturedStaticFriction(int ObjId, float value) { properties[(ObjId, "puncturedStaticFriction")] = value; }
	public static void SetPuncturedDynamicFriction(int ObjId, float value) { properties[(ObjId, "puncturedDynamicFriction")] = value; }

	public static bool GetButton1State() { return Input.GetMouseButton(0); }
	public static bool GetButton2State() { return Input.GetMouseButton(1); }
}
