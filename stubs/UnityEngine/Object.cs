// Substituto do motor Unity (UnityEngine.Object, GameObject, Component, MonoBehaviour, Transform):
// não é o motor, só o que deixa os scripts do jogo rodarem. O laço de quadros está em Motor.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destruido;

		public static void Destroy(Object obj)
		{
			// Destroy acts at once and takes only a GameObject, since a component fails the cast,
			// while Unity can also destroy a single component and waits until the end of the
			// frame.
			GameObject objeto = (GameObject)obj;
			objeto.destruido = true;
			foreach (Component c in objeto.componentes)
				c.destruido = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).mantido = true;
		}

		//	Como na Unity, um objeto destruido é igual a null
		private static bool Vivo(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }
		public static bool operator ==(Object a, Object b) { return Vivo(a) || Vivo(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Vivo(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> componentes = new List<Component>();
		internal bool mantido;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.objetos.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componente.name = name;
			componentes.Add(componente);
			Motor.Adicionado(componente);
			return componente;
		}

		public T GetComponent<T>() { return componentes.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return componentes.OfType<T>().ToArray(); }

		public static GameObject Find(string name) { return Motor.Vivos().FirstOrDefault(o => o.name == name); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.Vivos().Where(o => o.tag == tag).ToArray(); }

		//	Chama o metodo, publico ou privado, em cada componente que o tem
		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool recebido = false;
			foreach (Component c in componentes.ToArray())
				recebido |= Motor.Chamar(c, methodName);
			if (!recebido && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool iniciado;

		public void StartCoroutine(IEnumerator routine) { Motor.IniciarRotina(this, routine); }
		public void StopAllCoroutines() { Motor.PararRotinas(this); }
		public void Invoke(string methodName, float time) { Motor.Agendar(this, methodName, time); }
	}

	public class Transform : Component
	{
		private Transform pai;
		private List<Transform> filhos = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return pai; }
			// Setting null throws here, and the old parent keeps this child in its list, while in
			// Unity a null parent detaches the object.
			set { pai = value; value.filhos.Add(this); }
		}

		//	Procura primeiro no proprio objeto, depois nos filhos
		public T GetComponentInChildren<T>()
		{
			T achado = GetComponent<T>();
			foreach (Transform filho in filhos)
				if (achado == null)
					achado = filho.GetComponentInChildren<T>();
			return achado;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 offsetMin;
		public Vector2 offsetMax;
	}
}
