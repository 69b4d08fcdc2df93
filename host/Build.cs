// Small helpers the scene builders use to lay out objects and wire them, as the Unity editor would.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Build
	{
		public static GameObject Obj(string name, GameObject parent = null, bool active = true)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
				go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3(0f, 0f, 0f);
			go.transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
			go.SetActive(active);
			return go;
		}

		public static GameObject At(string name, GameObject parent, float x, float y, float z, float yaw = 0f)
		{
			GameObject go = Obj(name, parent);
			go.transform.position = new Vector3(x, y, z);
			go.transform.rotation = Quaternion.Euler(0f, yaw, 0f);
			return go;
		}

		public static Text Label(GameObject parent, string name, string text, bool active = true)
		{
			Text t = Obj(name, parent, active).AddComponent<Text>();
			t.text = text;
			return t;
		}

		public static Image Picture(GameObject parent, string name, bool active = true)
		{
			return Obj(name, parent, active).AddComponent<Image>();
		}

		// a button with its caption in a child Text, as Unity's buttons have
		public static Button Button(GameObject parent, string name, Action onClick, string caption = null)
		{
			Button b = Obj(name, parent).AddComponent<Button>();
			Label(b.gameObject, "Text", caption ?? name);
			b.onClick.AddListener(onClick);
			return b;
		}

		public static Slider Slider(GameObject parent, string name, float min, float max, bool whole, float value, Action onChange = null)
		{
			Slider s = Obj(name, parent).AddComponent<Slider>();
			s.minValue = min;
			s.maxValue = max;
			s.wholeNumbers = whole;
			s.value = value;
			if (onChange != null)
				s.onValueChanged.AddListener(v => onChange());
			return s;
		}

		public static InputField Field(GameObject parent, string name)
		{
			return Obj(name, parent).AddComponent<InputField>();
		}

		public static Action Handler(Component script, string method)
		{
			return (Action)Delegate.CreateDelegate(typeof(Action), script, method);
		}

		// an inspector field set by name, for scripts with long rows of them
		public static void Set(Component script, string field, object value)
		{
			script.GetType().GetField(field).SetValue(script, value);
		}
	}
}
