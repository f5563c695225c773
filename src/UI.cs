/*
 * Runs the settings panel: the shown character model, its outfit series, the voice volume and the
 * label language. All four are stored as lines in data.dat. Start loads that file or writes
 * defaults, then applies colors, spawns the model and syncs the dropdowns. Each public handler
 * changes one setting, refreshes what it affects, overwrites its slot in data and rewrites the
 * whole file. The public v field passes the volume to Rin, which reads it from the Canvas object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class UI : MonoBehaviour
{
	public Dropdown CharaDD, TachieDD;
	public Image Circle, Circlesmall;
	public Slider VolumeSlider;
	public SpriteRenderer BackGround;
	public Text VolumeText, LangButtonText;

	/// <summary>
	/// Index order here matches the ChangeBackgroundColor cases and the CharaDD labels in
	/// ChangeLang. Example: index 3 with series 1 loads the resource Rin_Maid_Idolized.
	/// </summary>
	string[] chara = new string[9] { "Kotori", "Maki", "Eli", "Rin", "Nozomi", "Hanayo", "Honoka", "Nico", "Umi" };
	string[] TachieSeries = new string[2] { "_Maid", "_Maid_Idolized" };
	/// <summary>
	/// Language of the labels now shown. ChangeLang toggles it, and Start compares it with the
	/// saved value.
	/// </summary>
	string Language = "zh_CN";
	/// <summary>
	/// Both stay -1 until Start assigns real indices.
	/// </summary>
	int presentChara = -1, presentTachieSeries = -1;
	GameObject tachie;
	/// <summary>
	/// In-memory copy of data.dat: [0] character index, [1] series index, [2] volume, [3] language.
	/// Each handler edits one slot and writes all four back.
	/// </summary>
	string[] data;
	string datapath;
	public float v;

	void Start ()
	{
		// The file lives inside Application.dataPath, next to the build's data.
		datapath = Application.dataPath + "\\data.dat";
		if (!File.Exists (datapath)) 
		{
			data = new string[4];
			data [0] = "0";
			data [1] = "0";
			data [2] = "1";
			data[3] = Language;
			File.WriteAllLines (datapath, data);
			// Defaults match the lines just written: first character, first series, full volume
			// and the current Language.
			v = 1;
			presentChara = 0;
			presentTachieSeries = 0;
			ChangeBackgroundColor ();
			ChangeChara ();
		} 
		else 
		{
			data = File.ReadAllLines (datapath);
			// When a line does not parse, TryParse leaves 0 in the target. A damaged line
			// therefore falls back to the first character, the first series or zero volume.
			int.TryParse (data [0], out presentChara);
			int.TryParse (data [1], out presentTachieSeries);
			float.TryParse (data [2], out v);
			// Language starts as zh_CN, so any other saved value triggers one toggle, which lands
			// on en_US.
			if (Language != data[3]) 
			{
				ChangeLang ();
			}
			VolumeSlider.value = v;
			ChangeBackgroundColor ();
			ChangeChara ();
		}
		// Shows the dropdowns at the loaded indices.
		CharaDD.value = presentChara;
		TachieDD.value = presentTachieSeries;
	}
		
	void Update ()
	{
		
	}

	/// <summary>
	/// Tints Circle and Circlesmall with the character's strong color, and the background and both
	/// dropdowns with a pale one. An index outside 0–8 leaves every color unchanged.
	/// </summary>
	void ChangeBackgroundColor ()
	{
		switch (presentChara) 
		{
		case 0: //kotori
			Circle.color = new Color (0.75f, 0.75f, 0.75f);
			Circlesmall.color = new Color (0.75f, 0.75f, 0.75f);
			BackGround.color = new Color (0.92f, 0.92f, 0.92f);
			CharaDD.image.color = new Color (0.92f, 0.92f, 0.92f);
			TachieDD.image.color = new Color (0.92f, 0.92f, 0.92f);
			break;
		case 1: //maki
			Circle.color = new Color (1, 0.5f, 0.4f);
			Circlesmall.color = new Color (1, 0.5f, 0.4f);
			BackGround.color = new Color (1, 0.92f, 0.9f);
			CharaDD.image.color = new Color (1, 0.92f, 0.9f);
			TachieDD.image.color = new Color (1, 0.92f, 0.9f);
			break;
		case 2: //eli
			Circle.color = new Color (0.5f, 0.9f, 1f);
			Circlesmall.color = new Color (0.5f, 0.9f, 1f);
			BackGround.color = new Color (0.9f, 0.95f, 1);
			CharaDD.image.color = new Color (0.9f, 0.95f, 1);
			TachieDD.image.color = new Color (0.9f, 0.95f, 1);
			break;
		case 3: //rin
			Circle.color = new Color (1, 1, 0.42f);
			Circlesmall.color = new Color (1, 1, 0.42f);
			BackGround.color = new Color (1, 1, 0.9f);
			CharaDD.image.color = new Color (1, 1, 0.9f);
			TachieDD.image.color = new Color (1, 1, 0.9f);
			break;
		case 4: //nozomi
			Circle.color = new Color (0.8f, 0.6f, 1);
			Circlesmall.color = new Color (0.8f, 0.6f, 1);
			BackGround.color = new Color (0.95f, 0.9f, 1);
			CharaDD.image.color = new Color (0.95f, 0.9f, 1);
			TachieDD.image.color = new Color (0.95f, 0.9f, 1);
			break;
		case 5: //hanayo
			Circle.color = new Color (0, 1, 0.5f);
			Circlesmall.color = new Color (0, 1, 0.5f);
			BackGround.color = new Color (0.9f, 1, 0.95f);
			CharaDD.image.color = new Color (0.9f, 1, 0.95f);
			TachieDD.image.color = new Color (0.9f, 1, 0.95f);
			break;
		case 6: //honoka
			Circle.color = new Color (1, 0.5f, 0);
			Circlesmall.color = new Color (1, 0.5f, 0);
			BackGround.color = new Color (1, 0.95f, 0.9f);
			CharaDD.image.color = new Color (1, 0.95f, 0.9f);
			TachieDD.image.color = new Color (1, 0.95f, 0.9f);
			break;
		case 7: //nico
			Circle.color = new Color (1, 0.6f, 0.8f);
			Circlesmall.color = new Color (1, 0.6f, 0.8f);
			BackGround.color = new Color (1, 0.9f, 0.92f);
			CharaDD.image.color = new Color (1, 0.9f, 0.92f);
			TachieDD.image.color = new Color (1, 0.9f, 0.92f);
			break;
		case 8: //umi
			Circle.color = new Color (0.3f, 0.4f, 1);
			Circlesmall.color = new Color (0.3f, 0.4f, 1);
			BackGround.color = new Color (0.9f, 0.92f, 1);
			CharaDD.image.color = new Color (0.9f, 0.92f, 1);
			TachieDD.image.color = new Color (0.9f, 0.92f, 1);
			break;
		}
	}

	void ChangeChara ()
	{
		// The old model is removed before the new one spawns, so only one exists.
		// UnloadUnusedAssets then frees assets nothing references any more.
		Destroy (tachie);
		tachie = (GameObject)Instantiate (Resources.Load (chara [presentChara] + TachieSeries [presentTachieSeries]));
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// Dropdown callback. a is the chosen option index, and it must stay within 0–8 for the chara
	/// lookup.
	/// </summary>
	public void OnCharaChanged (int a)
	{
		presentChara = a;
		ChangeBackgroundColor ();
		ChangeChara ();
		data [0] = presentChara.ToString ();
		File.WriteAllLines (datapath, data);
	}

	public void OnTachieSeriesChanged (int a)
	{
		presentTachieSeries = a;
		ChangeChara ();
		data [1] = presentTachieSeries.ToString ();
		File.WriteAllLines (datapath, data);
	}

	/// <summary>
	/// The spawned model's AudioSource takes the new volume at once, and v keeps it for scripts
	/// that read it later.
	/// </summary>
	public void OnVolumeChanged (float a)
	{
		if (tachie != null) 
		{
			tachie.GetComponent<AudioSource> ().volume = a;
		}
		v = a;
		data [2] = a.ToString ();
		File.WriteAllLines (datapath, data);
	}

	/// <summary>
	/// Toggles between English and Chinese labels. Each dropdown caption is set directly from its
	/// selected option's new text, so the visible choice changes along with the list.
	/// </summary>
	public void ChangeLang ()
	{
		if (Language == "en_US") 
		{
			VolumeText.text = "音量";
			LangButtonText.text = "En";
			CharaDD.options [0].text = "南小鸟";
			CharaDD.options [1].text = "西木野真姬";
			CharaDD.options [2].text = "绚濑绘里";
			CharaDD.options [3].text = "星空凛";
			CharaDD.options [4].text = "东条希";
			CharaDD.options [5].text = "小泉花阳";
			CharaDD.options [6].text = "高坂穗乃果";
			CharaDD.options [7].text = "矢泽妮可";
			CharaDD.options [8].text = "园田海未";

			TachieDD.options [0].text = "女仆咖啡厅篇";
			TachieDD.options [1].text = "女仆咖啡厅篇（觉醒）";

			CharaDD.GetComponentInChildren<Text> ().text = CharaDD.options [presentChara].text;
			TachieDD.GetComponentInChildren<Text> ().text = TachieDD.options [presentTachieSeries].text;
			Language = "zh_CN";
		} 
		else 
		{
			VolumeText.text = "Volume";
			LangButtonText.text = "中";
			CharaDD.options [0].text = "Kotori";
			CharaDD.options [1].text = "Maki";
			CharaDD.options [2].text = "Eli";
			CharaDD.options [3].text = "Rin";
			CharaDD.options [4].text = "Nozomi";
			CharaDD.options [5].text = "Hanayo";
			CharaDD.options [6].text = "Honoka";
			CharaDD.options [7].text = "Nico";
			CharaDD.options [8].text = "Umi";

			TachieDD.options [0].text = "Maid Cafe";
			TachieDD.options [1].text = "Maid Cafe(Idolized)";

			TachieDD.GetComponentInChildren<Text> ().text = TachieDD.options [presentTachieSeries].text;
			CharaDD.GetComponentInChildren<Text> ().text = CharaDD.options [presentChara].text;
			Language = "en_US";
		}
		// Saved so that Start can restore this language on the next run.
		data [3] = Language;
		File.WriteAllLines (datapath, data);
	}
}
