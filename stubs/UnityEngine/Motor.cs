// Substituto do laço de quadros e do carregamento de cenas da Unity, com um tempo de quadro fixo
// para que cada execução se repita. O Host registra as cenas e chama Iniciar, RodarQuadro e
// ApertarTecla; os scripts do jogo só o alcançam pela API da Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		public const float quadro = 1f / 64;	//	Tempo de cada quadro, exato em ponto flutuante

		private class Rotina { public MonoBehaviour dono; public IEnumerator passos; public double ate; public int quadro; public bool parada; }
		private class Agendado { public MonoBehaviour dono; public string metodo; public double ate; }

		internal static List<GameObject> objetos = new List<GameObject>();
		private static List<Rotina> rotinas = new List<Rotina>();
		private static List<Agendado> agendados = new List<Agendado>();
		private static List<Component> semAwake;	//	Componentes da cena em montagem, acordados no fim dela
		private static (string nome, Action montar)[] cenas;
		private static int cenaPendente = -1;
		private static double tempo;
		private static int quadros;
		internal static KeyCode? tecla;
		internal static int cenaAtual;
		public static bool encerrado;

		//	Começa uma execução nova: as cenas em ordem de build, e a primeira carregada
		public static void Iniciar(params (string nome, Action montar)[] cenasDoBuild)
		{
			foreach (GameObject objeto in objetos)
				Object.Destroy(objeto);
			objetos.Clear();
			rotinas.Clear();
			agendados.Clear();
			tempo = 0;
			quadros = 0;
			encerrado = false;
			cenas = cenasDoBuild;
			Montar(0);
		}

		public static IEnumerable<GameObject> Vivos() { return objetos.Where(o => !o.destruido).ToArray(); }

		internal static string NomeCena(int indice) { return cenas[indice].nome; }

		internal static void Carregar(int indice) { cenaPendente = indice; }

		internal static void Carregar(string nome) { Carregar(Array.FindIndex(cenas, c => c.nome == nome)); }

		//	Destroi o que não foi mantido e monta a cena; o Awake vem depois de todos os campos definidos
		private static void Montar(int indice)
		{
			foreach (GameObject objeto in objetos.Where(o => !o.mantido))
				Object.Destroy(objeto);
			objetos.RemoveAll(o => o.destruido);
			cenaAtual = indice;
			semAwake = new List<Component>();
			cenas[indice].montar();
			List<Component> novos = semAwake;
			semAwake = null;
			foreach (Component c in novos)
				Chamar(c, "Awake");
		}

		internal static void Adicionado(Component c)
		{
			if (semAwake != null)
				semAwake.Add(c);
			else
				Chamar(c, "Awake");
		}

		//	Chama uma mensagem da Unity (Awake, Start, Update, ...) se o componente vivo a tem
		internal static bool Chamar(Component c, string metodo)
		{
			MethodInfo m = c is MonoBehaviour && c ? c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) : null;
			if (m == null)
				return false;
			m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			return true;
		}

		internal static void IniciarRotina(MonoBehaviour dono, IEnumerator passos)
		{
			Rotina rotina = new Rotina { dono = dono, passos = passos };
			rotinas.Add(rotina);
			Avancar(rotina);
		}

		//	Roda até o proximo yield: null espera um quadro, WaitForSeconds o seu tempo
		private static void Avancar(Rotina rotina)
		{
			if (!rotina.passos.MoveNext())
			{
				rotina.parada = true;
				return;
			}
			WaitForSeconds espera = rotina.passos.Current as WaitForSeconds;
			rotina.ate = tempo + (espera == null ? 0 : espera.segundos);
			rotina.quadro = quadros;
		}

		//	Para também a rotina que chama, no seu proximo yield
		internal static void PararRotinas(MonoBehaviour dono)
		{
			foreach (Rotina rotina in rotinas)
				if (rotina.dono == dono)
					rotina.parada = true;
		}

		internal static void Agendar(MonoBehaviour dono, string metodo, float segundos)
		{
			agendados.Add(new Agendado { dono = dono, metodo = metodo, ate = tempo + segundos });
		}

		public static void RodarQuadro()
		{
			quadros++;
			tempo += quadro;
			MonoBehaviour[] comportamentos = Vivos().SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour m in comportamentos.Where(m => !m.iniciado))
			{
				m.iniciado = true;
				Chamar(m, "Start");
			}
			foreach (MonoBehaviour m in comportamentos)
				Chamar(m, "Update");
			foreach (Agendado agendado in agendados.Where(a => tempo >= a.ate).ToArray())
			{
				agendados.Remove(agendado);
				Chamar(agendado.dono, agendado.metodo);
			}
			foreach (Rotina rotina in rotinas.ToArray())
				if (!rotina.parada && rotina.dono && rotina.quadro < quadros && tempo >= rotina.ate)
					Avancar(rotina);
			rotinas.RemoveAll(r => r.parada || !r.dono);
			if (cenaPendente >= 0)
			{
				int indice = cenaPendente;
				cenaPendente = -1;
				Montar(indice);
			}
		}

		public static void RodarSegundos(float segundos)
		{
			for (int i = 0; i < Math.Round(segundos / quadro) && !encerrado; i++)
				RodarQuadro();
		}

		//	A tecla fica apertada durante um quadro
		public static void ApertarTecla(KeyCode key)
		{
			tecla = key;
			RodarQuadro();
			tecla = null;
		}
	}
}
