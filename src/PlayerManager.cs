/*
 * Holds the current Player record and stores it in PlayerPrefs under "PlayerData" as a Base64
 * string of BinaryFormatter bytes. _instance creates a GameObject carrying this component when
 * first read while empty, and Awake keeps it across scene loads, so callers share one record.
 * RecuperaDadosPlayerPrefs must run before playerAtual is read: it either deserializes the saved
 * string or builds and saves a default record. Score updates save only when a best score improves.
 * Loading goes through BindChanger, which limits which types can be rebuilt.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

public class PlayerManager : MonoBehaviour {

	public int derrotas;
    public Player playerAtual;
    public int bannerConcept;
    private static Dictionary<string,int> km;
    /// <summary>
    /// Copied into VersaoBD of each newly created record.
    /// </summary>
    public int versaoAtual = 1;
    public bool versaoGratis = true;
    /// <summary>
    /// Shared by serialization and deserialization; deserializeStr sets its Binder on each call.
    /// </summary>
    private BinaryFormatter bf = new BinaryFormatter();

    private static PlayerManager _playerManager;
    public static PlayerManager _instance
    {
        get
        {
            // Creates a new manager object the first time this is read while the field is empty.
            if(_playerManager == null)
            {
                _playerManager = new GameObject("PlayerManager").AddComponent<PlayerManager>();
            }
            return _playerManager;
        }

    }

     void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    //Recupera os dados salvos do jogador 
    public void RecuperaDadosPlayerPrefs () 
    {
        if( PlayerPrefs.HasKey("PlayerData") )
        {
            //Se tem, recupera os dados do plsyer
            Debug.Log("Tem playerprefs");
            Debug.Log(PlayerPrefs.GetString("PlayerData"));

            // Throws if the stored string is not valid Base64 or if BindChanger rejects a type in
            // it.
            playerAtual = (Player)deserializeStr(PlayerPrefs.GetString("PlayerData"));

        }
        else
        {
            Debug.Log("Nao tem playerprefs");
            
            //Primeiro preenchimento padrao caso nao tenha dados salvos
            CriaPlayerPrefsPadrao();
        }
    }

    //Cria o save padrao caso nao exista dados do player
    public void CriaPlayerPrefsPadrao()
    {


        Player pl = new Player();
        pl.PontuacaoCasual = 0;
        pl.PontuacaoNormal = 0;
        pl.PontuacaoVeterano = 0;
        pl.VersaoBD = versaoAtual;
        // Language is copied from its own PlayerPrefs key instead of being given a fixed default.
        pl.Language = PlayerPrefs.GetString("Language");
        // With this set to false, the menu does not start background sign-in.
        pl.LogarPlataforma = false;
        playerAtual = pl;
        string serializedDado = serializeStr(playerAtual);
        // Saved at once, so the next RecuperaDadosPlayerPrefs call finds the key.
        PlayerPrefs.SetString("PlayerData",serializedDado);
        Debug.Log("Playerprefs padrao criado");

    }

    public void SalvaPlayerPrefs()
    {

        string serializedDado = serializeStr(playerAtual);
        PlayerPrefs.SetString("PlayerData",serializedDado);


    }

    public void AtualizaPrefs()
    {
    }

    public void AtualizarPontuacao(string levelName, int pontuacao)
    {
         // The scene name selects the score, and any other name is ignored. Example: with a stored
         // casual score of 120, a new 150 is saved, while 90 or 120 changes nothing.
         switch(levelName)
        {
            case "1-Casual":
                //Verifica se valor é maior que o valor guardasdo
                if(playerAtual.PontuacaoCasual < pontuacao)
                {
                    playerAtual.PontuacaoCasual = pontuacao;
                    _instance.SalvaPlayerPrefs();
                }
               
            break;

            case "2-Normal":
                //Verifica se valor é maior que o valor guardasdo
                if(playerAtual.PontuacaoNormal < pontuacao)
                {
                    playerAtual.PontuacaoNormal = pontuacao;
                    _instance.SalvaPlayerPrefs();
                }
              
            break;

            case "3-Veterano":
                 //Verifica se valor é maior que o valor guardasdo
                if(playerAtual.PontuacaoVeterano < pontuacao)
                {
                    playerAtual.PontuacaoVeterano = pontuacao;
                    _instance.SalvaPlayerPrefs();
                }
              
            break;
        }
    }

    public string serializeStr(Player player)
    {
        MemoryStream dataStream = new MemoryStream();
        bf.Serialize(dataStream, player);
        // Base64 turns the binary bytes into text that PlayerPrefs can hold as a string.
        return Convert.ToBase64String(dataStream.ToArray());
    }

    public object deserializeStr(string playerData)
    {
        MemoryStream dataStream = new MemoryStream(Convert.FromBase64String(playerData));
        bf.Binder = new BindChanger();
        return bf.Deserialize(dataStream);
    }
}

  /// <summary>
  /// Resolves types only from the assembly whose simple name matches the one declaring Player; any
  /// other assembly throws SerializationException before lookup.
  /// </summary>
  class BindChanger : SerializationBinder {
         public override Type BindToType(string assemblyName, string typeName)
         {
             Type typeToDeserialize = null;
             // Takes the simple name, the text before the first comma, so version and culture
             // differences are ignored.
             string currentAssembly = assemblyName.Split(',')[0];
             //Somente tipos do proprio jogo podem ser desserializados
             if (currentAssembly != typeof(Player).Assembly.FullName.Split(',')[0])
             {
                 throw new SerializationException("Tipo nao permitido: " + typeName);
             }
             Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
             foreach (var assembly in assemblies) 
             {
                 if (currentAssembly == assembly.FullName.Split(',')[0]) 
                 {
                     // Returns null when the named type is not in that assembly or when no loaded
                     // assembly matches.
                     typeToDeserialize = assembly.GetType(typeName);
                     break;
                 }
             }
             return typeToDeserialize;
         }
     }
