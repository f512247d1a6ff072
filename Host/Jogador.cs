using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one typed line into what a player does: wait S, send OBJECT METHOD, tap OBJECT, key NAME
/// and show.
/// </summary>
public static class Jogador
{
	public static void Executar(string linha)
	{
		string[] partes = linha.Trim().Split(' ');
		string resto = string.Join(" ", partes.Skip(1));
		switch (partes[0])
		{
		case "wait":
			Motor.RodarSegundos(float.Parse(resto, CultureInfo.InvariantCulture));
			break;
		case "send":
			//	O que o OnClick de um botao da cena faz
			Achar(string.Join(" ", partes[1..^1]))?.SendMessage(partes[^1]);
			break;
		case "tap":
			Tocar(Achar(resto));
			break;
		case "key":
			Motor.ApertarTecla(Enum.Parse<KeyCode>(resto));
			break;
		case "show":
			Mostrar();
			break;
		default:
			Console.WriteLine("comandos: wait S | send OBJETO METODO | tap OBJETO | key NOME | show");
			break;
		}
	}

	private static GameObject Achar(string nome)
	{
		GameObject objeto = GameObject.Find(nome);
		if (objeto == null)
			Console.WriteLine("objeto nao encontrado: " + nome);
		return objeto;
	}

	//	Um dedo no objeto: OnMouseDown, um quadro, OnMouseUp; um Button nele dispara o onClick
	private static void Tocar(GameObject objeto)
	{
		if (objeto == null)
			return;
		objeto.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		Motor.RodarQuadro();
		objeto.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		objeto.GetComponent<Button>()?.onClick.Invoke();
	}

	//	A tela: a cena, cada Text, o alpha de cada CanvasGroup, o fillAmount de cada Image e o ultimo trigger de cada Animator
	private static void Mostrar()
	{
		Console.WriteLine("cena: " + Application.loadedLevelName);
		foreach (GameObject objeto in Motor.Vivos())
			foreach (Component componente in objeto.GetComponents<Component>())
			{
				string estado = componente switch
				{
					Text texto => "\"" + texto.text + "\" (" + texto.fontSize + ")",
					CanvasGroup grupo => "alpha " + grupo.alpha.ToString(CultureInfo.InvariantCulture),
					Image imagem => "fillAmount " + imagem.fillAmount.ToString("0.00", CultureInfo.InvariantCulture),
					Animator animator => "trigger " + (animator.ultimoTrigger ?? "-"),
					_ => null
				};
				if (estado != null)
					Console.WriteLine("  " + objeto.name + ": " + estado);
			}
	}
}
