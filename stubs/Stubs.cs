// Stand-ins for the mod loader, the Unity engine and the game.
using System;
using System.ComponentModel;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
	public class BepInPlugin(string guid, string name, string version) : Attribute { }
}

namespace BepInEx.Logging
{
	public class ManualLogSource { public void LogError(object data) => Console.Error.WriteLine(data); }
}

namespace BepInEx.Configuration
{
	public class ConfigEntry<T> { public T Value; }

	public class ConfigFile
	{
		public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue)
		{
			// Reads an environment variable named by key, unlike BepInEx, which uses a config
			// file.
			var text = Environment.GetEnvironmentVariable(key);
			return new() { Value = text == null ? defaultValue : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text) };
		}
	}
}

namespace BepInEx.Unity.IL2CPP
{
	public abstract class BasePlugin { public ManualLogSource Log = new(); public ConfigFile Config = new(); public abstract void Load(); }
}

namespace UnityEngine
{
	public enum KeyCode { None, Z }
	public enum CursorLockMode { Locked }
	public class Camera { public float fieldOfView = 70; }
	public static class Cursor { public static CursorLockMode lockState; }
	/// <summary>
	/// Fixed here; Unity measures each frame.
	/// </summary>
	public static class Time { public static float unscaledDeltaTime = 1f / 60; }

	public static class Input
	{
		public static KeyCode held, last;
		public static bool GetKey(KeyCode key) => held == key;
		public static bool GetKeyDown(KeyCode key) => held == key && last != key;
	}

	public static class Mathf
	{
		public static float Max(float a, float b) => Math.Max(a, b);
		public static float Abs(float f) => Math.Abs(f);
		public static float Exp(float power) => MathF.Exp(power);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}
}

public class Player { public void Update() { } }
public class CameraController { public static CameraController Instance = new(); public Camera cam = new(); }
public class Game { public static Game Instance = new(); public float fov = 70; }
public class SessionData { public static SessionData Instance = new(); public bool play = true; }
public class InterfaceController { public static InterfaceController Instance; public bool desktopMode; }
public class InteractionController { public static InteractionController Instance; public bool dialogMode; }
