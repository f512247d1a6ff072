/*
 * Tests that drive the game through helpers inherited from Partida, then check the loaded level,
 * UI texts, saved data and captured output. Fazer runs scripted steps such as "wait", "send",
 * "tap" and "key". Reiniciar restarts the game, so the checks that follow it test what was
 * persisted. Each class covers one area: menu, levels, online ranking, preferences and ads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestes : Partida
{
	[Fact]
	public void LogoDaLugarAoMenuDepoisDeDoisSegundos()
	{
		Cenas.Iniciar();
		// The logo lasts about two seconds: it is still up at 1.9 s and gives way to the menu by
		// 2.1 s.
		Fazer("wait 1.9");
		Assert.Equal("Logo", Application.loadedLevelName);
		Fazer("wait 0.2");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuAbreComSavePadraoTextosTraduzidosMusicaEBannerEscondido()
	{
		string saida = Saida();
		// The default save starts with a casual score of zero and no platform login.
		Assert.Equal(0, Salvo().PontuacaoCasual);
		Assert.False(Salvo().LogarPlataforma);
		Assert.Equal("PLAY", Texto("txtJogar"));
		Assert.Equal("DIFFICULTY", Texto("txtDificuldade"));
		Assert.Equal("Get the premium version, with no ads!", Texto("txtPremium"));
		// Font sizes are paired with names by position: PLAY 52, casual 48, difficulty 30.
		Assert.Equal(new[] { 52, 48, 30 }, new[] { "txtJogar", "txtCasual", "txtDificuldade" }.Select(t => Achar<Text>(t).fontSize));
		Assert.Contains("som: mainTheme", saida);
		// In .NET, '.' does not match a newline, so (.|\n)* lets the banner's load and hide
		// messages sit on different lines, as long as they come in that order.
		Assert.Matches("banner .* carregado(.|\n)*banner escondido", saida);
	}

	[Fact]
	public void BotoesDoMenuTrocamOsPaineis()
	{
		// Each entry is "message trigger": the message sent to Main Camera and the trigger the
		// Canvas should end on. Order matters, because the local ranking panel is opened and
		// closed from inside the ranking panel.
		string[] paineis = { "JogarClick menuOut", "VoltarClick menuIn", "IdiomaClick menuOutIdioma", "VoltarIdiomaClick menuInIdioma",
			"RankingClick menuOutRanking", "MostrarRankingLocal menuOutLocal", "VoltarRankingLocalClick menuInLocal", "VoltarRankingClick menuInRanking" };
		foreach (string[] painel in paineis.Select(p => p.Split(' ')))
		{
			Fazer("send Main Camera " + painel[0]);
			Assert.Equal(painel[1], Trigger("Canvas"));
		}
	}

	[Fact]
	public void LinksAbremSeusEnderecos()
	{
		// Earlier output is read and dropped, so the checks below see only what each button
		// prints.
		Saida();
		Fazer("send Main Camera PremiumVersionButton");
		Assert.StartsWith("OpenURL: market://details?id=", Saida());
		Fazer("send Main Camera MostrarPaginaConcept");
		Assert.StartsWith("OpenURL: https://play.google.com/store/apps/dev?id=", Saida());
	}

	[Fact]
	public void VoltarNoMenuFechaOJogo()
	{
		Fazer("key Escape");
		Assert.True(Motor.encerrado);
	}
}

public class LevelTestes : Partida
{
	[Fact]
	public void CadaModoCarregaSeuLevelComSeusBotoes()
	{
		// Each tuple gives the menu message, the level it loads and how many objects tagged Botao
		// that level has.
		foreach (var (modo, level, botoes) in new[] { ("ModoCasual", "1-Casual", 4), ("ModoNormal", "2-Normal", 6), ("ModoVeterano", "3-Veterano", 9) })
		{
			Fazer("send Main Camera " + modo, "wait 0.1");
			Assert.Equal(level, Application.loadedLevelName);
			Assert.Equal(botoes, GameObject.FindGameObjectsWithTag("Botao").Length);
			// The menu is reloaded between modes so that the next message reaches the menu's
			// camera.
			Application.LoadLevel("Menu");
			Fazer("wait 0.1");
		}
	}

	[Fact]
	public void RodadaTocaASequenciaEAcertosRapidosValemMais()
	{
		Fazer("send Main Camera ModoCasual", "wait 0.5");
		// Nothing is heard from 0.5 s to 0.9 s, then exactly one color plays by 1.1 s. That color
		// is the first note of the sequence.
		Assert.Empty(Ouvir(0.4f));
		string primeiro = Ouvir(0.2f).Single();
		GameController jogo = Achar<GameController>("GameController");
		// A tap right after the note scores nothing.
		Fazer("tap " + primeiro);
		Assert.Equal(0, jogo.pontuacao);

		Fazer("wait 1", "tap " + primeiro);
		int rapido = jogo.pontuacao;
		Assert.Equal(rapido.ToString(), Texto("txtPoints"));
		string[] segunda = Ouvir(3.7f);
		Assert.Equal(2, segunda.Length);
		Assert.Equal(primeiro, segunda[0]);
		Fazer("wait 1", "tap " + primeiro);
		// The second hit must add at least 1 but less than the first. For example, if rapido is
		// 10, the gain must fall between 1 and 9.
		Assert.InRange(jogo.pontuacao - rapido, 1, rapido - 1);
	}

	[Fact]
	public void ErroOuTempoEsgotadoEncerramARodadaEGuardamAMelhor()
	{
		Fazer("send Main Camera ModoNormal");
		string primeiro = Ouvir(1.2f).Single();
		// Any color other than the one played counts as a wrong tap.
		string errado = primeiro == "Verde" ? "Amarelo" : "Verde";
		Fazer("wait 0.5", "tap " + primeiro);
		int pontos = Achar<GameController>("GameController").pontuacao;
		// A wrong tap ends the round and returns to the menu, where the score shows as the mode's
		// best.
		Fazer("wait 3.5", "tap " + errado, "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(pontos.ToString(), Texto("txthighNormal"));

		Fazer("send Main Camera ModoNormal", "wait 2");
		// As above, sequence index 0 stands for Verde, so the tap goes to the other color. The
		// second round ends with no points, and the saved best must stay at the earlier score.
		errado = Achar<GeniusController>("GeniusController").sequencia[0] == 0 ? "Amarelo" : "Verde";
		Fazer("tap " + errado, "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(pontos, Salvo().PontuacaoNormal);

		// With no tap, the round is still running at 4.8 s and has timed out by 5.1 s.
		Fazer("send Main Camera ModoCasual", "wait 4.8");
		Assert.Equal("1-Casual", Application.loadedLevelName);
		Fazer("wait 0.3");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void RankingLocalMostraAMelhorDeCadaModo()
	{
		// Scores are keyed by level name.
		PlayerManager._instance.AtualizarPontuacao("1-Casual", 30);
		PlayerManager._instance.AtualizarPontuacao("2-Normal", 40);
		PlayerManager._instance.AtualizarPontuacao("3-Veterano", 50);
		Application.LoadLevel("Menu");
		Fazer("wait 0.1");
		Assert.Equal(new[] { "30", "40", "50" }, new[] { "txthighCasual", "txthighNormal", "txthighVeterano" }.Select(Texto));
	}

	[Fact]
	public void BordaDaCameraTemOTamanhoDaVisao()
	{
		Fazer("send Main Camera ModoVeterano", "wait 0.1");
		Saida();
		Fazer("send Main Camera OnDrawGizmos");
		Camera camera = Camera.main;
		// The border is twice the orthographic size high and that height times the aspect wide.
		// With size 5 and aspect 1.6, the border is (16, 10, 0).
		Assert.Contains("tamanho " + new Vector3(2 * camera.orthographicSize * camera.aspect, 2 * camera.orthographicSize, 0), Saida());
	}
}

public class RankingTestes : Partida
{
	[Fact]
	public void RankingOnlineSemInternetSemLoginEConectado()
	{
		CanvasGroup alerta = Achar<CanvasGroup>("painelAlerta");
		// With OFFLINE set, asking for the online ranking shows the no-connection alert at full
		// opacity.
		Environment.SetEnvironmentVariable("OFFLINE", "1");
		Fazer("send Main Camera MostrarRankingOnline");
		Assert.Equal("NO INTERNET CONNECTION", Texto("txtAlerta"));
		Assert.Equal(1, alerta.alpha);

		Environment.SetEnvironmentVariable("OFFLINE", null);
		// With no account, the alert shows loading for at least 29.5 s and reports the sign-in
		// failure by 30.5 s.
		Fazer("send Main Camera MostrarRankingOnline", "wait 29.5");
		Assert.Equal("LOADING...", Texto("txtAlerta"));
		Fazer("wait 1");
		Assert.Equal("COULD NOT SIGN IN TO GOOGLE PLAY", Texto("txtAlerta"));
		Fazer("send Main Camera FecharPainelAlerta");
		Assert.Equal(0, alerta.alpha);

		// Once an account is set, opening the ranking signs in, posts the local best of 40 and
		// saves the login flag.
		PlayerManager._instance.AtualizarPontuacao("2-Normal", 40);
		Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "jogador@exemplo.com");
		Saida();
		Fazer("send Main Camera MostrarRankingOnline");
		Assert.Equal(0, alerta.alpha);
		Assert.Contains("placar " + GPGSIds.leaderboard_normal + ": 40", Saida());
		Assert.True(Salvo().LogarPlataforma);
		LeaderBoardManager.PostScore(GPGSIds.leaderboard_normal, 50);
		Fazer("send Main Camera MostrarRankingOnline");
		Assert.Contains("placar " + GPGSIds.leaderboard_normal + ": 50", Saida());
		// After a restart the signed-in account is remembered.
		Reiniciar();
		Assert.Equal("jogador@exemplo.com", LeaderBoardManager.emailLogado);
	}

	[Fact]
	public void PlacarSoRecebeComLoginESairDesconecta()
	{
		// This score is posted before login, so it is not recorded and the board shows no score.
		LeaderBoardManager.PostScore("placar-teste", 10);
		Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "jogador@exemplo.com");
		Saida();
		LeaderBoardManager.ShowLeaderBoard("placar-teste");
		Assert.Contains("placar placar-teste: sem pontuação", Saida());

		LeaderBoardManager.LoginGooglePlay();
		LeaderBoardManager.PostScore("placar-teste", 10);
		LeaderBoardManager.Signout();
		Assert.False(LeaderBoardManager.jogadorConectado);
		// After Signout, the post of 20 is not recorded and the board keeps 10.
		LeaderBoardManager.PostScore("placar-teste", 20);
		LeaderBoardManager.ShowLeaderBoard("placar-teste");
		Assert.Contains("placar placar-teste: 10", Saida());
	}
}

public class PreferenciasTestes : Partida
{
	[Fact]
	public void IdiomaEscolhidoFicaDepoisDeReiniciar()
	{
		Fazer("send Main Camera TrocarIdiomaPortugues", "wait 0.1");
		Assert.Equal("JOGAR", Texto("txtJogar"));
		Reiniciar();
		Assert.Equal("JOGAR", Texto("txtJogar"));
		Fazer("send Main Camera TrocarIdiomaIngles", "wait 0.1");
		Assert.Equal("PLAY", Texto("txtJogar"));
	}

	[Fact]
	public void MusicaMudaFicaGuardadaEOFadeMudaOVolume()
	{
		// The muted state survives a restart. Two seconds of fade-out bring the volume to about
		// 0.8.
		Fazer("send AudioManager StopMusicAudio");
		Reiniciar();
		AudioSource musica = AudioManager._instance.musicAudioSource;
		Assert.True(musica.mute);
		Fazer("send AudioManager PlayMusicAudio");
		Assert.False(musica.mute);
		Fazer("send AudioManager FadeOutMusic", "wait 2");
		Assert.InRange(musica.volume, 0.79f, 0.81f);
	}

	[Fact]
	public void SaveVoltaAoReiniciarETiposDeForaSaoRecusados()
	{
		PlayerManager._instance.AtualizarPontuacao("3-Veterano", 55);
		Reiniciar();
		Assert.Equal(55, PlayerManager._instance.playerAtual.PontuacaoVeterano);

		MemoryStream dados = new MemoryStream();
		new BinaryFormatter().Serialize(dados, new List<int>());
		// The save is a base64 string of a binary-serialized object under PlayerPrefs key
		// "PlayerData". A List<int> in its place makes loading throw SerializationException.
		PlayerPrefs.SetString("PlayerData", Convert.ToBase64String(dados.ToArray()));
		Assert.Throws<SerializationException>(() => Reiniciar());
	}
}

public class AnunciosTestes : Partida
{
	[Fact]
	public void IntersticialCarregaMostraESeDestroiAoFechar()
	{
		Assert.Contains("intersticial ca-app-pub-0000000000000000/0000000000 carregado", Saida());
		Fazer("send AdMob_Interstitial ShowInterstitialAd");
		Assert.Contains("intersticial exibido", Saida());
		// Once shown, the interstitial's GameObject is destroyed.
		Assert.Null(GameObject.Find("AdMob_Interstitial"));
	}

	[Fact]
	public void BannerConceptEscondeOAdMobEAbreOLinkEscolhido()
	{
		// MostrarBanner sets the counter back to 0, hides the AdMob banner and plays the show
		// trigger.
		PlayerManager._instance.bannerConcept = 3;
		Saida();
		Fazer("send BannerConcept MostrarBanner");
		Assert.Equal(0, PlayerManager._instance.bannerConcept);
		Assert.Contains("AdMob: banner escondido", Saida());
		Assert.Equal("show", Trigger("BannerConcept"));

		Sprite imagem = Achar<Image>("imgBanner").sprite;
		// The sprite on display picks the banner out of bannersList. Single requires exactly one
		// match.
		Banner escolhido = Achar<BannerConcept>("BannerConcept").bannersList.Single(b => b.imagem == imagem);
		// Tapping opens that banner's Android link, brings back the AdMob banner and plays the
		// hide trigger.
		Fazer("tap imgBanner");
		string saida = Saida();
		Assert.Contains("OpenURL: " + escolhido.linkANDROID, saida);
		Assert.Contains("AdMob: banner exibido", saida);
		Assert.Equal("hide", Trigger("BannerConcept"));
	}
}
