// Substituto dos componentes de som, imagem e camera da Unity (AudioSource, Animator,
// SpriteRenderer, CanvasGroup, Camera, Gizmos): não tocam nem desenham, imprimem o que o jogador
// ouviria ou guardam o estado que a tela mostraria.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		private float volumeAtual = 1f;
		public AudioClip clip;
		public bool mute;

		public float volume
		{
			get { return volumeAtual; }
			set { volumeAtual = Math.Clamp(value, 0f, 1f); }
		}

		public void Play() { Console.WriteLine("som: " + clip.name); }
		public void Stop() { Console.WriteLine("som parado: " + clip.name); }
	}

	public class Animator : Behaviour
	{
		public string ultimoTrigger;	//	O ultimo trigger definido, que decide a animação mostrada
		public void SetTrigger(string name) { ultimoTrigger = name; }
	}

	public class SpriteRenderer : Behaviour { }

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = 1f;

		public static Camera main
		{
			get { return Motor.Vivos().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public static class Gizmos
	{
		public static void DrawWireCube(Vector3 center, Vector3 size) { Console.WriteLine("Gizmos.DrawWireCube centro " + center + " tamanho " + size); }
	}
}
