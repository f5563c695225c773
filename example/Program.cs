// The start: a console host that does the Unity engine's part. It builds the splash scene and runs
// its frames, puts the character prefabs into Resources, builds MainScene, and then reads one line
// at a time from standard input in place of the mouse.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

HashSet<GameObject> started = new HashSet<GameObject>();

// Splash scene, at a fixed 0.25 s a frame until Welcome loads MainScene.
Time.deltaTime = 0.25f;
Welcome welcome = new GameObject("Welcome").AddComponent<Welcome>();
welcome.sRenderer1 = new GameObject("Sprite1").AddComponent<SpriteRenderer>();
welcome.sRenderer2 = new GameObject("Sprite2").AddComponent<SpriteRenderer>();
for (float time = 0; SceneManager.GetActiveScene().name != "MainScene"; time += Time.deltaTime)
{
    Frame();
    Console.WriteLine($"splash {time:F2} s: alpha {welcome.sRenderer1.color.a:F3} {welcome.sRenderer2.color.a:F3}");
}

// Prefabs: each character in both outfits, with the clips that the Inspector holds.
foreach (Type character in new[] { typeof(Kotori), typeof(Maki), typeof(Eli), typeof(Rin), typeof(Nozomi), typeof(Hanayo), typeof(Honoka), typeof(Nico), typeof(Umi) })
{
    foreach (string outfit in new[] { "_Maid", "_Maid_Idolized" })
    {
        GameObject prefab = new GameObject(character.Name + outfit);
        prefab.AddComponent<AudioSource>().clip = new AudioClip { name = prefab.name };
        Component voice = prefab.AddComponent(character);
        foreach (FieldInfo field in character.GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            field.SetValue(voice, new AudioClip { name = field.Name });
        }
        Resources.Add(prefab.name, prefab);
    }
}

// MainScene, as its scene file holds it.
UI ui = new GameObject("Canvas").AddComponent<UI>();
ui.CharaDD = NewDropdown("CharaDD", "南小鸟", "西木野真姬", "绚濑绘里", "星空凛", "东条希", "小泉花阳", "高坂穗乃果", "矢泽妮可", "园田海未");
ui.TachieDD = NewDropdown("TachieDD", "女仆咖啡厅篇", "女仆咖啡厅篇（觉醒）");
ui.Circle = new GameObject("Circle").AddComponent<Image>();
ui.Circlesmall = new GameObject("Circlesmall").AddComponent<Image>();
ui.BackGround = new GameObject("BackGround").AddComponent<SpriteRenderer>();
ui.VolumeSlider = new GameObject("VolumeSlider").AddComponent<Slider>();
ui.VolumeSlider.value = 1;
ui.VolumeText = new GameObject("VolumeText").AddComponent<Text>();
ui.VolumeText.text = "音量";
ui.LangButtonText = new GameObject("LangButtonText").AddComponent<Text>();
ui.LangButtonText.text = "En";
ui.CharaDD.onValueChanged.AddListener(ui.OnCharaChanged);
ui.TachieDD.onValueChanged.AddListener(ui.OnTachieSeriesChanged);
ui.VolumeSlider.onValueChanged.AddListener(ui.OnVolumeChanged);
Frame();
PrintScreen();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int index;
    float volume;
    if (words is ["click"])
    {
        Shown().SendMessage("OnMouseDown");
    }
    else if (words is ["chara", _] && int.TryParse(words[1], out index))
    {
        ui.CharaDD.value = index;
    }
    else if (words is ["outfit", _] && int.TryParse(words[1], out index))
    {
        ui.TachieDD.value = index;
    }
    else if (words is ["volume", _] && float.TryParse(words[1], out volume))
    {
        ui.VolumeSlider.value = volume;
    }
    else if (words is ["lang"])
    {
        ui.ChangeLang();
    }
    else
    {
        Console.WriteLine("commands: click | chara N (0 to 8) | outfit N (0 or 1) | volume X (0 to 1) | lang");
    }
    Frame();
    PrintScreen();
}

// One frame: Start on each object that has not started, those made during the frame too, then Update.
void Frame()
{
    GameObject next;
    while ((next = SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(o => !started.Contains(o))) != null)
    {
        started.Add(next);
        next.SendMessage("Start");
    }
    foreach (GameObject o in SceneManager.GetActiveScene().GetRootGameObjects())
    {
        o.SendMessage("Update");
    }
}

GameObject Shown()
{
    return SceneManager.GetActiveScene().GetRootGameObjects().First(o => o.GetComponent<AudioSource>() != null);
}

void PrintScreen()
{
    Console.WriteLine($"screen: {ui.CharaDD.captionText.text} | {ui.TachieDD.captionText.text} | {ui.VolumeText.text} {ui.VolumeSlider.value} | "
        + $"{ui.LangButtonText.text} | background {ui.BackGround.color} | circle {ui.Circle.color} | {Shown().name}");
}

Dropdown NewDropdown(string name, params string[] labels)
{
    GameObject gameObject = new GameObject(name);
    Dropdown dropdown = gameObject.AddComponent<Dropdown>();
    dropdown.image = gameObject.AddComponent<Image>();
    dropdown.captionText = gameObject.AddComponent<Text>();
    dropdown.captionText.text = labels[0];
    dropdown.options.AddRange(labels.Select(label => new Dropdown.OptionData { text = label }));
    return dropdown;
}
