// Stand-in for the Unity player's frame loop, its levels and its saved preferences (FrameLoop, Application, AsyncOperation, PlayerPrefs): one static loop that the example and the tests drive alike.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class FrameLoop
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		// A new scene: no objects, no scripts started, no time gone.
		public static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			started.Clear();
			Time.time = 0;
		}

		// One frame: Awake and Start for the scripts not yet started, Update, the Invokes that are due, then OnGUI with this frame's click (none when -1).
		public static void Frame(float deltaTime, float clickX = -1, float clickY = -1)
		{
			MonoBehaviour[] fresh = Scripts().Where(started.Add).ToArray();
			foreach (MonoBehaviour s in fresh) Call(s, "Awake");
			foreach (MonoBehaviour s in fresh) Call(s, "Start");
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour s in Scripts()) Call(s, "Update");
			foreach (var due in invokes.Where(i => i.due <= Time.time).ToArray()) {
				invokes.Remove(due);
				Call(due.script, due.method);
			}
			GUI.Begin(clickX, clickY);
			foreach (MonoBehaviour s in Scripts()) Call(s, "OnGUI");
		}

		// The scripts of the active objects, as Unity runs them: inactive objects and disabled scripts are skipped.
		static MonoBehaviour[] Scripts() { return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToArray(); }

		// Calls the component's method of that name, private too, with the value where it takes one; a coroutine runs to its end.
		internal static void Call(Component c, string method, object value = null)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || !c || !c.gameObject.activeInHierarchy) return;
			IEnumerator coroutine = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
			while (coroutine != null && coroutine.MoveNext()) { }
		}
	}

	public class AsyncOperation { }

	public static class Application
	{
		// The levels asked for, for the host to print: the scenes are not in the project, so none is loaded.
		public static readonly List<string> levelsAsked = new List<string>();

		public static void LoadLevel(int index) { levelsAsked.Add("LoadLevel(" + index + ")"); }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			levelsAsked.Add("LoadLevelAsync(" + index + ")");
			return new AsyncOperation();
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, float> prefs = new Dictionary<string, float>();

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static float GetFloat(string key) { return prefs.TryGetValue(key, out float value) ? value : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}
}
