// Substituto dos serviços do motor Unity que os scripts chamam (Application, Time, Random, Debug,
// Input, Screen, PlayerPrefs, Resources, WaitForSeconds, Vector2/3): só o que os scripts usam.
// Configurações são variaveis de ambiente lidas a cada pergunta: OFFLINE=1 tira a internet.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum KeyCode { None, Escape }

	public static class Application
	{
		public static int loadedLevel { get { return Motor.cenaAtual; } }
		public static string loadedLevelName { get { return Motor.NomeCena(Motor.cenaAtual); } }

		//	A troca de cena acontece no fim do quadro
		public static void LoadLevel(string name) { Motor.Carregar(name); }
		public static void LoadLevel(int index) { Motor.Carregar(index); }

		public static void Quit() { Motor.encerrado = true; }

		//	Não há navegador: o endereço é impresso
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		public static NetworkReachability internetReachability
		{
			get { return Environment.GetEnvironmentVariable("OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Motor.quadro; } }
	}

	public static class Random
	{
		private static System.Random gerador = new System.Random();
		public static int Range(int min, int max) { return gerador.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Motor.tecla == key; }
	}

	public static class Screen
	{
		public static int width { get { return 720; } }
	}

	//	Guardado num arquivo ao lado do build, para que a proxima execução encontre o save
	public static class PlayerPrefs
	{
		private static readonly string arquivo = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		private static Dictionary<string, string> valores;

		private static Dictionary<string, string> Valores
		{
			get { return valores ??= File.Exists(arquivo) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(arquivo)) : new Dictionary<string, string>(); }
		}

		public static bool HasKey(string key) { return Valores.ContainsKey(key); }
		public static string GetString(string key) { return Valores.TryGetValue(key, out string valor) ? valor : ""; }
		public static void SetString(string key, string value) { Valores[key] = value; Gravar(); }
		public static void DeleteAll() { Valores.Clear(); Gravar(); }
		private static void Gravar() { File.WriteAllText(arquivo, JsonSerializer.Serialize(Valores)); }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	//	Lê da pasta Resources copiada ao lado do build; o caminho vem sem extensão, como na Unity
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			string pasta = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string[] arquivos = Directory.GetFiles(pasta, Path.GetFileName(path) + ".*");
			return arquivos.Length == 0 ? null : new TextAsset { name = path, text = File.ReadAllText(arquivos[0]) } as T;
		}
	}

	public class WaitForSeconds
	{
		internal float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
	}
}
