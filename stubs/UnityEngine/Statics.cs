// Stand-in for Unity's static services: Application, Debug, Input, Screen, Time, Random and the coroutine types.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(scene => scene.Key == name);
			if (index < 0)
			{
				Debug.LogError("Level " + name + " is not in the build");
				return;
			}
			LoadLevel(index);
		}

		public static void OpenURL(string url)
		{
			// Only logs the address, where Unity opens it.
			Engine.Write("url " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Write(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Engine.Write("error " + message);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime
		{
			// Fixed at 0.02 here; in Unity this value is the length of the last frame.
			get { return 0.02f; }
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine
	{
	}
}
