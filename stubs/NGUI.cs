// Stand-in for the NGUI widget kit: the UI root's scaling settings and the UI camera.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public enum Scaling { Flexible, Constrained }

	public Scaling scalingStyle;
	public int manualHeight;
}

public class UICamera : MonoBehaviour
{
}
