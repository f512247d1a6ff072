using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

//	Classe que carrega os textos do idioma escolhido, mantida entre as cenas
public class LanguageManager : MonoBehaviour {

	public static LanguageManager languageManager;	//	Instancia usada pelo menu

	private string idioma;						//	Idioma atual, nome do arquivo em Resources/Languages
	private List<TextLanguage> textos;			//	Textos carregados do XML do idioma

	void Awake() {
		languageManager = this;
		DontDestroyOnLoad(gameObject);
		AtualizaIdioma();
		CarregaXML();
	}

	//	Pega o idioma salvo pelos botoes de idioma; sem escolha ainda, ingles
	public void AtualizaIdioma() {
		idioma = PlayerPrefs.GetString("Language");
		if (idioma == string.Empty)
			idioma = "English";
	}

	//	Carrega a lista de textos do XML do idioma
	public void CarregaXML() {
		TextAsset arquivo = Resources.Load<TextAsset>("Languages/" + idioma);
		XmlSerializer serializer = new XmlSerializer(typeof(List<TextLanguage>));
		textos = (List<TextLanguage>)serializer.Deserialize(new StringReader(arquivo.text));
	}

	/*
		Retorna o texto do id; textoOriginal false devolve em maiusculas, como os textos fixos do menu
	*/
	public static string RetornaString(string id, bool textoOriginal) {
		string texto = languageManager.textos.Find(t => t.Id == id).Content;
		return textoOriginal ? texto : texto.ToUpper();
	}
}
