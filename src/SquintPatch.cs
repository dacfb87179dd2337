/*
 * Zooms the camera while a configured key is held or toggled, easing the zoom factor toward its
 * target each frame after the player updates. Current keeps the eased factor between frames, and
 * applied marks that the field of view was changed, so it is restored to the game's value once
 * when zoom returns to 1.
 */
using HarmonyLib;
using UnityEngine;

namespace DetectiveSquint
{
	[HarmonyPatch(typeof(Player), "Update")]
	static class SquintPatch
	{
		internal static float Current = 1f;
		static bool toggledOn;
		static bool applied;

		static void Postfix()
		{
			try
			{
				var cam = CameraController.Instance?.cam;
				if (cam == null || Game.Instance == null)
				{
					return;
				}

				bool ready = InFreeMovement();

				KeyCode key = Plugin.SquintKey.Value;
				bool zoom;
				if (Plugin.Toggle.Value)
				{
					if (ready && key != KeyCode.None && Input.GetKeyDown(key))
					{
						toggledOn = !toggledOn;
					}

					// Leaving free movement drops the toggle, so zoom doesn't resume later.
					if (!ready)
					{
						toggledOn = false;
					}
					zoom = toggledOn;
				}
				else
				{
					zoom = ready && key != KeyCode.None && Input.GetKey(key);
				}

				float target = zoom ? Mathf.Max(1f, Plugin.Zoom.Value) : 1f;
				// Frame-rate independent easing: Speed 10 at a 0.016s frame gives t of about 0.15,
				// closing 15% of the gap.
				float t = 1f - Mathf.Exp(-Plugin.Speed.Value * Time.unscaledDeltaTime);
				Current = Mathf.Lerp(Current, target, t);
				// Snapping ends the lerp's otherwise endless approach.
				if (Mathf.Abs(Current - target) < 0.005f)
				{
					Current = target;
				}

				if (Current > 1f)
				{
					cam.fieldOfView = Game.Instance.fov / Current;
					applied = true;
				}
				else if (applied)
				{
					cam.fieldOfView = Game.Instance.fov;
					applied = false;
				}
			}
			catch (System.Exception ex)
			{
				Plugin.Logger.LogError(ex);
			}
		}

		static bool InFreeMovement()
		{
			if (SessionData.Instance == null || !SessionData.Instance.play)
			{
				return false;
			}
			if (Cursor.lockState != CursorLockMode.Locked)
			{
				return false;
			}
			if (InterfaceController.Instance != null && InterfaceController.Instance.desktopMode)
			{
				return false;
			}
			if (InteractionController.Instance != null && InteractionController.Instance.dialogMode)
			{
				return false;
			}
			return true;
		}
	}
}
