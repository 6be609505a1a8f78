/*
 * Fills the help text and its continue label in the language index stored in preferences. Both
 * come from one 14-entry table. For Japanese, the font and material are swapped, and two other
 * languages get a narrower horizontal scale.
 */
using UnityEngine;

public class HelpLoop : MonoBehaviour {

	public TextMesh helpGUI;
	public TextMesh helpContinueGUI;

	public string [] localizedText;

	public int language;
	public Font japaneseFont;
	public Material japaneseFontMaterial;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so a first run shows the English entries.
		language = PlayerPrefs.GetInt("Language");
		// Entries 0 to 6 are the help texts and entries 7 to 13 the continue labels, both in the
		// order OnClick stores: English, Japanese, Spanish, German, Hungarian, French, Italian.
		localizedText=new string[14];
		localizedText[0]="Choose three cubes from center\nand the sidelong containers which are alike.\n\nRemove all cubes before the\nsidelong containers become full.\n\nYou can turn the cubes sidelong, up and down\nwith swipe your finger.\n\nYou can zoom in/out the cubes with two fingers.\n\nClick to the watch icon for new\ncubes if you need.";
		localizedText[1]="中央にあるキューブ群と両端にあるコンテナから３つ同じ絵柄のキューブをタップして下さい。\n\n両端のコンテナが一杯になる前に、全てのキューブを消して下さい。\n\n中央のキューブはスワイプすることで、上下、斜めに回すことができます。\n\nさらにキューブが必要な時は時計アイコンをタップして下さい。";
		localizedText[2]="Elige tres cubos del centro y de\nlos contenedores de los costados que son iguales\n\nQuitar todos los cubos antes de que\nlos contenedores de los costados se llenen.\n\nPuedes girar los cubos hacia los costados,\nhacia arriba y hacia abajo deslizando tu dedo.\n\nHaz click en el ícono del reloj para\nobtener nuevos cubos, si lo necesitas.";
		localizedText[3]="Wähle drei gleiche Würfel aus der\nMitte und den Behältern an der Seite aus.\n\nEntferne alle Würfel aus den Behältern\nauf beiden Seiten bevor sie voll werden.\n\nDu kannst die Würfel in alle Richtungen durch\neinfaches Wischen mit dem Finger drehen.\n\nTippe auf das Uhrensymbol\nwenn du mehr Würfel brauchst.";
		localizedText[4]="Válasszon ki három ugyanolyan kockát\nközépről, vagy az oldalsó tárolókban!\n\nTüntesse el az összes kockát,\nmielőtt az oldalsó tárolók megtelnek!\n\nA kockákat az ujja csúsztatásával tudja\noldalirányba, illetve fel- és le forgatni.\n\nA kockákat két ujja csúsztatásával tudja nagyítani.\n\nAz órát tartalmazó ikonnal tud\nszükség esetén új kockát kérni az oldalsó tárolókba.";
		localizedText[5]="Choisissez trois cubes identiques au\ncentre et dans les contenants de chaque côté.\n\nÉliminez tous les cubes avant que\nles contenants de chaque côté soient pleins.\n\nVous pouvez tourner les cubes\nde côté, vers le haut\net vers le bas, en faisant glisser votre doigt.\n\nCliquez sur l’icône de la montre si vous\navez besoin de nouveaux cubes.";
		localizedText[6]="Seleziona tre cubi simili dai contenitori\nnel centro e lungo i lati.\n\nRimuovi tutti i cubi prima che i\ncontenitori ai lati si riempiano.\n\nPuoi spostare i cubi su e giù e lungo\ni lati facendo scorrere le tue dita.\n\nClicca l'icona dell'orologio se\nhai bisogno di nuovi cubi.";
		localizedText[7]="Continue";
		localizedText[8]="コンティニュー";
		localizedText[9]="Continuar";
		localizedText[10]="Fortfahren";
		localizedText[11]="Tovább";
		localizedText[12]="Continuer";
		localizedText[13]="Continua";

		// A stored language above 6 picks a continue label here, and at 7 or more it makes
		// 7+language run past index 13 and throw.
		helpGUI.text=localizedText[language];

		// Example: language 3 gives index 10, the German label.
		helpContinueGUI.text=localizedText[7+language];

		if(language==1){
			// Assigning a Vector2 to localScale sets z to 0. In every branch x stays negative and
			// y stays 0.11, and only the size of x differs per language.
			helpGUI.transform.localScale = new Vector2(-0.065f, 0.11f);
			helpGUI.font=japaneseFont;
			// A TextMesh draws with its renderer's material, so the material is replaced along
			// with the font to match its glyph texture.
			helpGUI.transform.GetComponent<Renderer>().material=japaneseFontMaterial;
			helpContinueGUI.font=japaneseFont;
			helpContinueGUI.transform.GetComponent<Renderer>().material=japaneseFontMaterial;
		}
		// Languages 0, 3, 5 and 6 keep the scale set in the scene.
		if(language==2){
			helpGUI.transform.localScale = new Vector2(-0.084f, 0.11f);
		}
		if(language==4){
			helpGUI.transform.localScale = new Vector2(-0.08f, 0.11f);
		}
	}
}
