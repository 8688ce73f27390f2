// Stand-in for Unity's events and UI controls (Text, Image, Button, Toggle, Slider, Dropdown).
// Nothing is drawn: a control keeps its state, fires its events as Unity's do, and a click that
// the host delivers reaches a Button through OnPointerClick.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();
	public delegate void UnityAction<T0> (T0 arg0);

	public class UnityEvent
	{
		event UnityAction listeners;

		public void AddListener (UnityAction call)
		{
			listeners += call;
		}

		public void Invoke ()
		{
			listeners?.Invoke ();
		}
	}

	public class UnityEvent<T0>
	{
		event UnityAction<T0> listeners;

		public void AddListener (UnityAction<T0> call)
		{
			listeners += call;
		}

		public void Invoke (T0 arg0)
		{
			listeners?.Invoke (arg0);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class CanvasRenderer
	{
		internal float alpha = 1f;

		public void SetAlpha (float alpha)
		{
			this.alpha = alpha;
		}
	}

	public class Image : Behaviour
	{
		public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer ();

		/// <summary>Nothing is rendered, so the fade lands on its target alpha at once.</summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			canvasRenderer.SetAlpha (alpha);
		}
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick { get; } = new UnityEvent ();
		public bool interactable { get; set; } = true;

		/// <summary>A click does nothing unless the button is interactable, enabled and active.</summary>
		public void OnPointerClick ()
		{
			if (interactable && isActiveAndEnabled)
				onClick.Invoke ();
		}
	}

	public class Toggle : Behaviour
	{
		bool m_IsOn = true;
		public UnityEvent<bool> onValueChanged { get; } = new UnityEvent<bool> ();

		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (value == m_IsOn)
					return;
				m_IsOn = value;
				onValueChanged.Invoke (value);
			}
		}
	}

	public class Slider : Behaviour
	{
		float m_Value;
		public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float> ();

		public float value
		{
			get { return m_Value; }
			set
			{
				if (value == m_Value)
					return;
				m_Value = value;
				onValueChanged.Invoke (value);
			}
		}
	}

	public class Dropdown : Behaviour
	{
		public class OptionData
		{
			public string text { get; set; }

			public OptionData (string text)
			{
				this.text = text;
			}
		}

		int m_Value;
		public List<OptionData> options { get; } = new List<OptionData> ();
		public Text captionText { get; set; }
		public UnityEvent<int> onValueChanged { get; } = new UnityEvent<int> ();

		/// <summary>Kept within the options; the caption follows the selected option.</summary>
		public int value
		{
			get { return m_Value; }
			set
			{
				value = System.Math.Clamp (value, 0, options.Count - 1);
				if (value == m_Value)
					return;
				m_Value = value;
				captionText.text = options[value].text;
				onValueChanged.Invoke (value);
			}
		}
	}
}
