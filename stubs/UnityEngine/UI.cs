// Substituto da Unity UI (Text, Image, Button) e dos eventos da Unity: guardam o que a tela
// mostraria, e o Button chama os seus ouvintes quando tocado.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private List<UnityAction> ouvintes = new List<UnityAction>();
		public void AddListener(UnityAction call) { ouvintes.Add(call); }
		public void Invoke() { foreach (UnityAction ouvinte in ouvintes.ToArray()) ouvinte(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Behaviour
	{
		private float preenchimento = 1f;
		public Sprite sprite;

		public float fillAmount
		{
			get { return preenchimento; }
			set { preenchimento = Math.Clamp(value, 0f, 1f); }
		}
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick = new UnityEvent();
	}
}
