/*
 * Looks up the first T in the scene on each read; nothing is cached, and when there is none the
 * result is null.
 */
using UnityEngine;

public static class Singleton<T> where T : Component
{
	public static T Instance => Object.FindObjectOfType<T>();
}
