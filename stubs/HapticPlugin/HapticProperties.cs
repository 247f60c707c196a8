// Stand-in for the haptic plug-in's HapticProperties: the component holding a material's seven haptic properties.
using UnityEngine;

public class HapticProperties : MonoBehaviour
{
	public float stiffness;
	public float damping;
	public float staticFriction;
	public float dynamicFriction;
	public float popThrough;
	public float puncturedStaticFriction;
	public float puncturedDynamicFriction;
}
