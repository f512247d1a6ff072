using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built from the real classes with their fields set as the editor would set
/// them. Art and sound are blank placeholders: a clip is only a name.
/// </summary>
public static class Cenas
{
	//	Registra as cenas na ordem do build e carrega a Logo
	public static void Iniciar()
	{
		Motor.Iniciar(("Logo", Logo), ("Menu", Menu),
			("1-Casual", () => Nivel(4, 0.8f, 3f, 10)),
			("2-Normal", () => Nivel(6, 0.6f, 2.5f, 15)),
			("3-Veterano", () => Nivel(9, 0.4f, 2f, 20)));
	}

	private static T Objeto<T>(string nome) where T : Component, new()
	{
		return new GameObject(nome).AddComponent<T>();
	}

	private static void Logo()
	{
		Objeto<LogoController>("Logo");
		AudioManager audioManager = Objeto<AudioManager>("AudioManager");
		audioManager.musicAudioSource = audioManager.gameObject.AddComponent<AudioSource>();
		audioManager.mainTheme = new AudioClip { name = "mainTheme" };
		Objeto<LeaderBoardManager>("LeaderBoardManager");
		Objeto<LanguageManager>("LanguageManager");
	}

	private static void Menu()
	{
		//	Cada Text do menu num objeto com o nome do campo
		MenuController menu = Objeto<MenuController>("Main Camera");
		foreach (FieldInfo campo in typeof(MenuController).GetFields())
			if (campo.FieldType == typeof(Text))
				campo.SetValue(menu, Objeto<Text>(campo.Name));
		menu.painelAlerta = Objeto<CanvasGroup>("painelAlerta");
		menu.painelAlerta.alpha = 0;
		Objeto<Animator>("Canvas");
		Objeto<AdMob_Banner>("AdMob_Banner");
		Objeto<AdMob_Interstitial>("AdMob_Interstitial");

		GameObject banner = new GameObject("BannerConcept");
		banner.AddComponent<CanvasGroup>();
		banner.AddComponent<Animator>();
		banner.AddComponent<RectTransform>();
		banner.AddComponent<BannerConcept>().bannersList = new List<Banner> {
			new Banner { nomeJogo = "Jogo Exemplo Um", imagem = new Sprite { name = "Jogo Exemplo Um" }, linkANDROID = "market://details?id=exemplo.jogo.um", linkIOS = "itms-apps://exemplo/jogo-um" },
			new Banner { nomeJogo = "Jogo Exemplo Dois", imagem = new Sprite { name = "Jogo Exemplo Dois" }, linkANDROID = "market://details?id=exemplo.jogo.dois", linkIOS = "itms-apps://exemplo/jogo-dois" }
		};
		Objeto<Image>("imgBanner").gameObject.AddComponent<Button>();
		Objeto<Text>("txtFechar").transform.parent = new GameObject("btnFechar").transform;
	}

	//	Um level: quantos botoes, o intervalo da sequencia, o tempo de cada clique e os pontos do acerto
	private static void Nivel(int botoes, float intervaloTempo, float tempoMaxClique, int pontuacaoAcerto)
	{
		Objeto<GameController>("GameController").txtPoints = Objeto<Text>("txtPoints");
		GeniusController genius = Objeto<GeniusController>("GeniusController");
		genius.sequencia = new List<int>();
		genius.botoes = new List<GameObject>();
		genius.intervaloTempo = intervaloTempo;
		genius.tempoMaxClique = tempoMaxClique;
		genius.pontuacaoAcerto = pontuacaoAcerto;
		Objeto<Image>("imgTimer");

		Camera camera = Objeto<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.aspect = 720f / 1280f;
		camera.gameObject.AddComponent<CameraBorder>();

		for (int i = 0; i < botoes; i++)
		{
			ButtonGame.Tipo tipo = (ButtonGame.Tipo)i;
			ButtonGame botao = Objeto<ButtonGame>(tipo.ToString());
			botao.gameObject.tag = "Botao";
			botao.tipo = tipo;
			botao.som = new AudioClip { name = tipo.ToString() };
			botao.gameObject.AddComponent<AudioSource>();
			botao.gameObject.AddComponent<Animator>();
			botao.gameObject.AddComponent<SpriteRenderer>();
			genius.botoes.Add(botao.gameObject);
		}
	}
}
