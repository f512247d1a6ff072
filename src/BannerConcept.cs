using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BannerConcept : MonoBehaviour {

	public List<Banner> bannersList;

	private CanvasGroup bannerConcept;
	private Animator anim;
	private Image background;
	private Button btnBanner;
	private Text txtX;


	// Use this for initialization
	void Start () {
		bannerConcept = GetComponent<CanvasGroup> ();
		anim = GetComponent<Animator> ();
		// The scene must contain objects named imgBanner and btnFechar, or Find returns null and
		// this line throws.
		background = GameObject.Find ("imgBanner").GetComponent<Image> ();
		btnBanner = GameObject.Find ("imgBanner").GetComponent<Button> ();
		txtX = GameObject.Find ("btnFechar").transform.GetComponentInChildren<Text> ();

		DefinirBanner ();
	}

	/// <summary>
	/// Picks one banner at random per Start. The close-button font scales with screen width: 1080
	/// px gives 1080 * 0.095 = 102.6, truncated to 102.
	/// </summary>
	private void DefinirBanner() {
		
		// bannersList must not be empty, because Random.Range(0, 0) returns 0 and the index then
		// throws.
		Banner bannerEscolhido = bannersList [Random.Range (0, bannersList.Count)];

		//	define as ações do botao de click
		btnBanner.onClick.AddListener (delegate {
			AbrirBanner(bannerEscolhido.linkANDROID);
		});
		
		//	muda a imagem do banner
		background.sprite = bannerEscolhido.imagem;

		//	Calcula o tamanho do fontSize
		txtX.fontSize = (int)(Screen.width*0.095f);
	}

	public void MostrarBanner() {
		//	Seta uma nova posicao para o banner
		transform.localScale = new Vector3 (1, 1, 1);
		// Zero offsets stretch the panel to its anchors and replace any offsets set in the editor.
		RectTransform rct = GetComponent<RectTransform> ();
		rct.offsetMax = new Vector2 (0, 0);
		rct.offsetMin = new Vector2 (0, 0);

		//	Seta o contador de banner qtdConcept
		PlayerManager._instance.bannerConcept = 0;
		//	Verifica se tem o banner da AdMOb ativado
		VerificaBanner ();
		// The AdMob banner stays hidden while this banner shows, and EsconderBanner shows it
		// again.
		anim.SetTrigger ("show");
	}

	public void EsconderBanner() {
		//	Verifica se a adMob_Banner esta na cena
		if (GameObject.Find ("AdMob_Banner")) {
			Debug.Log("banner encontrado");
			//	Mostra o banner da AdMob
			GameObject.Find("AdMob_Banner").GetComponent<AdMob_Banner>().ShowBanner();
		}
		anim.SetTrigger ("hide");
	}

	private void AbrirBanner(string link) {
		Application.OpenURL (link);

		EsconderBanner ();
	}

	private void VerificaBanner() {
		//	Verifica se a adMob_Banner esta na cena
		if (GameObject.Find ("AdMob_Banner")) {
			Debug.Log("banner encontrado");
			GameObject.Find("AdMob_Banner").GetComponent<AdMob_Banner>().HideBanner();
		}
	}
}

[System.Serializable]
public class Banner {
	public string nomeJogo;
	public Sprite imagem;
	public string linkIOS;
	public string linkANDROID;
}
