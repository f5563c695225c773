/*
 * Fades two sprites from transparent to opaque over the first 1.5 seconds, leaves them unchanged
 * until 3.0 seconds, fades them out by 4.5 seconds, and then loads MainScene. Both renderers get
 * the same colour every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Welcome : MonoBehaviour
{
    //********変数の宣言********
    public SpriteRenderer sRenderer1;//スプライトの変数宣言
    public SpriteRenderer sRenderer2;
    private float t;//経過時間
    private static Color transparent = new Color(1, 1, 1, 0);//色の変数宣言
    private static Color nontransparent = new Color(1, 1, 1, 1);
    private void Start()
    {
        //********透明に設定********
        sRenderer1.color = transparent;
        sRenderer2.color = transparent;
    }
    private void Update()
    {
        if (t < 1.5f)
        {
            sRenderer1.color = Color.Lerp(transparent, nontransparent, t / 1.5f);//1.5秒でフェードイン
            sRenderer2.color = Color.Lerp(transparent, nontransparent, t / 1.5f);
        }
        if (t > 3.0f && t < 4.5f)
        {
            sRenderer1.color = Color.Lerp(nontransparent, transparent, (t - 3.0f) / 1.5f);//1.5秒でフェードアウト
            sRenderer2.color = Color.Lerp(nontransparent, transparent, (t - 3.0f) / 1.5f);
        }
        if (t > 4.5f)
        {
            SceneManager.LoadScene("MainScene");//メイン画面へ遷移
        }
        // Advanced after the checks, so the first frame uses t = 0 and draws the sprites fully
        // transparent.
        t += Time.deltaTime;
    }
}
