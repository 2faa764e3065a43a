// Stand-in for the Unity engine, not Unity: the devices that the host sets (gamepad, touch screen, gyroscope,
// display), the camera's projection, the ray against box colliders, and the renderer's texture.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using N = System.Numerics;

namespace UnityEngine
{
	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static int touchCount;
		public static Gyroscope gyro;

		static Input()
		{
			Reset();
		}

		// "Axis 1" to "Axis 28" and "Fire0" to "Fire19", 0 until set
		internal static void Reset()
		{
			axes.Clear();
			for(int a = 0; a < 20; a++)
				axes["Fire" + a] = 0;
			for(int a = 1; a <= 28; a++)
				axes["Axis " + a] = 0;
			touchCount = 0;
			gyro = new Gyroscope();
		}

		public static float GetAxis(string axisName)
		{
			if(!axes.ContainsKey(axisName))
				throw new ArgumentException("Input Axis " + axisName + " is not setup");
			return axes[axisName];
		}

		// The host's: a gamepad axis or button, kept until changed
		public static void SetAxis(string axisName, float value)
		{
			GetAxis(axisName);//throws for a name that is not set up
			axes[axisName] = value;
		}

		// The host begins a touch by setting touchCount; it lasts one frame
		public static Touch GetTouch(int index)
		{
			Touch touch = new Touch();
			touch.phase = TouchPhase.Began;
			return touch;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum TouchPhase { Began }

	public class Gyroscope
	{
		public bool enabled;
		public Vector3 rotationRateUnbiased;//radians per second
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 x 1080 here; Unity reads the real screen.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return Environment.MachineName + " (" + RuntimeInformation.OSDescription + ")"; }
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// Set by hand here; in Unity it is read-only and finds the camera tagged MainCamera.
		/// </summary>
		public static Camera main;
		public float fieldOfView = 60;//vertical, degrees

		// Pixels per unit of depth from the centre of the screen
		float focal
		{
			get { return Screen.height / 2 / (float)Math.Tan(fieldOfView / Mathf.Rad2Deg / 2); }
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 direction = new Vector3((position.x - 0.5f) * Screen.width / focal, (position.y - 0.5f) * Screen.height / focal, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			N.Vector3 p = N.Vector3.Transform(position.numerics - transform.position.numerics, N.Quaternion.Inverse(transform.rotation.numerics));
			return new Vector3(Screen.width / 2f + p.X * focal / p.Z, Screen.height / 2f + p.Y * focal / p.Z, p.Z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = new Vector3(N.Vector3.Normalize(direction.numerics));
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	// A size, times its object's scale, around its position
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		// The nearest active object whose box collider the ray crosses
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			// Boxes count as unrotated here, unlike Unity, which turns a box with its object.
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach(BoxCollider box in GameObject.FindObjectsOfType<BoxCollider>())
			{
				N.Vector3 half = box.size.numerics * box.transform.lossyScale.numerics / 2;
				N.Vector3 near = (box.transform.position.numerics - half - ray.origin.numerics) / ray.direction.numerics;
				N.Vector3 far = (box.transform.position.numerics + half - ray.origin.numerics) / ray.direction.numerics;
				N.Vector3 enter = N.Vector3.Min(near, far), exit = N.Vector3.Max(near, far);
				float distance = Math.Max(enter.X, Math.Max(enter.Y, enter.Z));
				if(distance <= Math.Min(exit.X, Math.Min(exit.Y, exit.Z)) && distance >= 0 && distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Texture
	{
		public string name;
	}
}
