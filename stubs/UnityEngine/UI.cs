// A plain stand-in for Unity 5's UI (not Unity itself): Text and Slider.
using System;

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Slider : MonoBehaviour {
		float current;
		/// <summary>
		/// Changing minValue or maxValue does not re-clamp the value here, unlike Unity.
		/// </summary>
		public float minValue;
		public float maxValue = 1;

		public float value { get => current; set => current = Math.Clamp (value, minValue, maxValue); }
	}
}
