// Stand-in for Unity's Resources.Load: it loads the game's own resources from Assets/Resources beside the build.
// The form: <path>.prefab is a GameObject, one line per component: the type's name, then, for a field that
// points at a component of the same object, field=Type. An empty file is an object with no script (art that
// is missing). <path>.wav is an AudioClip. A path with no file loads null.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

		public static Object Load(string path)
		{
			var file = Path.Combine(folder, path);
			if (File.Exists(file + ".wav"))
				return new AudioClip { name = Path.GetFileName(path) };
			if (!File.Exists(file + ".prefab"))
				return null;
			var prefab = new GameObject(Path.GetFileName(path), false);
			foreach (var line in File.ReadAllLines(file + ".prefab").Where(line => line.Trim() != ""))
			{
				var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				var component = prefab.AddComponent(TypeNamed(words[0]));
				foreach (var link in words.Skip(1).Select(word => word.Split('=')))
					component.GetType().GetField(link[0]).SetValue(component, prefab.GetComponent(TypeNamed(link[1])));
			}
			return prefab;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			var loaded = Load(path);
			return systemTypeInstance.IsInstanceOfType(loaded) ? loaded : null;
		}

		static Type TypeNamed(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(name) ?? assembly.GetType("UnityEngine." + name)).First(type => type != null);
		}
	}
}
