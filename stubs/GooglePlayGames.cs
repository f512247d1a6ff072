// Substituto do plugin Google Play Games, um serviço de login e placares: não é refeito. O login só
// dá certo quando a configuração PLAY_GAMES_ACCOUNT nomeia uma conta, que passa a ser o id do
// jogador; os placares guardam a melhor pontuação de cada um, na memoria, durante uma execução.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public Builder EnableSavedGames() { return this; }
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		public string id { get; private set; } = "";
		internal bool conectado;

		public void Authenticate(Action<bool> callback)
		{
			id = Environment.GetEnvironmentVariable("PLAY_GAMES_ACCOUNT") ?? "";
			conectado = id != "";
			callback(conectado);
		}

		public class PlayerStats { }
	}

	public class PlayGamesPlatform : ISocialPlatform
	{
		private static SortedDictionary<string, long> placares = new SortedDictionary<string, long>();
		private PlayGamesLocalUser usuario = new PlayGamesLocalUser();

		public static PlayGamesPlatform Instance { get; private set; }
		public ILocalUser localUser { get { return usuario; } }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { Instance = new PlayGamesPlatform(); }
		public static void Activate() { Social.Active = Instance; }

		public string GetUserEmail() { return usuario.id; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (usuario.conectado && (!placares.TryGetValue(board, out long melhor) || score > melhor))
				placares[board] = score;
			callback(usuario.conectado);
		}

		public void ShowLeaderboardUI()
		{
			foreach (string board in placares.Keys)
				ShowLeaderboardUI(board);
		}

		public void ShowLeaderboardUI(string board)
		{
			Console.WriteLine("placar " + board + ": " + (placares.TryGetValue(board, out long melhor) ? melhor.ToString() : "sem pontuação"));
		}

		public void SignOut() { usuario.conectado = false; }
	}
}

//	Tipos vazios: só para que as interfaces do plugin em src/ compilem
namespace GooglePlayGames.Native.PInvoke { public class PlatformConfiguration { } }
namespace GooglePlayGames.BasicApi { public enum CommonStatusCodes { } public enum ResponseStatus { } }
namespace GooglePlayGames.BasicApi.Events { public interface IEvent { } }
namespace GooglePlayGames.BasicApi.Multiplayer { public class Invitation { } }
namespace GooglePlayGames.OurUtils { internal static class OurUtilsVazio { } }
