/*
 * Holds the device description, created along with the component.
 */
using UnityEngine;

public class MultiplatformManager : MonoBehaviour
{
	public NativeBindings NativeBindings = new NativeBindings();
}
