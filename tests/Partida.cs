using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//	O jogo guarda estado estatico, como na Unity: um teste de cada vez
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a player would: the save deleted, the Host's scenes, Logo loaded
/// and frames run until the menu is open. It then acts through the Host's player commands.
/// </summary>
public abstract class Partida
{
	private StringWriter saida = new StringWriter();

	protected Partida()
	{
		Console.SetOut(saida);
		Environment.SetEnvironmentVariable("OFFLINE", null);
		Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", null);
		PlayerPrefs.DeleteAll();
		Reiniciar();
	}

	//	Uma nova execução do jogo: zera o que um processo novo teria zerado e abre o menu
	protected static void Reiniciar()
	{
		LeaderBoardManager.leaderBoardList.Clear();
		LeaderBoardManager.jogadorConectado = false;
		LeaderBoardManager.emailLogado = null;
		Cenas.Iniciar();
		Fazer("wait 3");
	}

	protected static void Fazer(params string[] linhas)
	{
		foreach (string linha in linhas)
			Jogador.Executar(linha);
	}

	//	O que foi impresso desde a ultima leitura
	protected string Saida()
	{
		string texto = saida.ToString();
		saida.GetStringBuilder().Clear();
		return texto;
	}

	//	Os sons dos botoes tocados durante a espera
	protected string[] Ouvir(float segundos)
	{
		Saida();
		Fazer(FormattableString.Invariant($"wait {segundos}"));
		return Regex.Matches(Saida(), @"som: (\w+)").Select(m => m.Groups[1].Value).ToArray();
	}

	protected static T Achar<T>(string nome) { return GameObject.Find(nome).GetComponent<T>(); }
	protected static string Texto(string nome) { return Achar<Text>(nome).text; }
	protected static string Trigger(string nome) { return Achar<Animator>(nome).ultimoTrigger; }
	protected static Player Salvo() { return (Player)PlayerManager._instance.deserializeStr(PlayerPrefs.GetString("PlayerData")); }
}
