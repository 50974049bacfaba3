// Stand-in for the Unity engine: the UnityEngine.UI controls and their events.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		public abstract void RemoveAllListeners();
		/// <summary>
		/// Unity's UnityEventBase has no GetListenerCount, only GetPersistentEventCount for
		/// listeners set in the Inspector; this count covers every listener added through
		/// AddListener.
		/// </summary>
		public abstract int GetListenerCount();
	}

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(UnityAction call)
		{
			listeners.Remove(call);
		}

		public override void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public override int GetListenerCount()
		{
			return listeners.Count;
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(UnityAction<T0> call)
		{
			listeners.Remove(call);
		}

		public override void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public override int GetListenerCount()
		{
			return listeners.Count;
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
				call(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public abstract class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Text : MaskableGraphic
	{
		string shown = "";
		public int fontSize = 14;

		public string text
		{
			get { return shown; }
			set { shown = value ?? ""; }
		}
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	// Like Unity, setting value from code fires onValueChanged when it changes.
	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float>
		{
		}

		float current;
		public SliderEvent onValueChanged = new SliderEvent();

		public float value
		{
			get { return current; }
			set
			{
				// Unlike Unity, this stub never clamps the value; Unity keeps it between minValue
				// and maxValue (0 to 1 by default) and rounds it when wholeNumbers is set.
				if (current == value)
					return;
				current = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		bool on = true;
		public ToggleEvent onValueChanged = new ToggleEvent();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Dropdown : Selectable
	{
		public class OptionData
		{
			public string text;

			public OptionData()
			{
			}

			public OptionData(string text)
			{
				this.text = text;
			}
		}

		public class DropdownEvent : UnityEvent<int>
		{
		}

		int current;
		public List<OptionData> options = new List<OptionData>();
		public DropdownEvent onValueChanged = new DropdownEvent();

		// As in Unity: ignored when unchanged or without options, clamped to the options,
		// and onValueChanged fires.
		public int value
		{
			get { return current; }
			set
			{
				if (value == current || options.Count == 0)
					return;
				current = Math.Min(Math.Max(value, 0), options.Count - 1);
				onValueChanged.Invoke(current);
			}
		}

		public void AddOptions(List<string> optionList)
		{
			foreach (string s in optionList)
				options.Add(new OptionData(s));
		}

		public void ClearOptions()
		{
			options.Clear();
			current = 0;
		}
	}

	public class InputField : Selectable
	{
		public class OnChangeEvent : UnityEvent<string>
		{
		}

		public class SubmitEvent : UnityEvent<string>
		{
		}

		string current = "";
		public OnChangeEvent onValueChanged = new OnChangeEvent();
		public SubmitEvent onEndEdit = new SubmitEvent();

		public string text
		{
			get { return current; }
			set
			{
				// Unlike Unity's InputField, this stub applies no character limit or content-type
				// validation before storing the text.
				string v = value ?? "";
				if (current == v)
					return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
	}
}
