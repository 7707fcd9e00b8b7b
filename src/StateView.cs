using UnityEngine;

/// <summary>The base of every view, enabled while shown; it keeps what it shows in fields.</summary>
public class StateView : MonoBehaviour
{
	public StateView()
	{
		enabled = false;
	}
}
