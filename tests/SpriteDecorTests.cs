/*
 * Checks sprite-sheet animation by reading the renderer's texture offset. Sheet adds a
 * Selective_cols_rows_playing_spriteSheet with a renderer. Decor adds one disabled and stores it
 * by reflection in a decor script's field, so any cell change comes from that script. The decor
 * test runs 400 frames and expects every decor cell to change, along with the parallax wrap, the
 * tumbleweed's path and its spin.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Sprite-sheet animation (Selective_cols_rows_playing_spriteSheet) and the decor that plays it or moves.
public class SpriteDecorTests : GameTest
{
    static Selective_cols_rows_playing_spriteSheet Sheet(GameObject go)
    {
        go.AddComponent<Renderer>();
        return go.AddComponent<Selective_cols_rows_playing_spriteSheet>();
    }

    // A decor object whose script plays its (otherwise idle) sprite sheet, set in the field the scene fills.
    static GameObject Decor<T>(string field = "spriteSheet") where T : MonoBehaviour
    {
        var go = new GameObject(typeof(T).Name);
        var sheet = Sheet(go);
        // Disabled so the sheet does not advance on its own.
        sheet.enabled = false;
        var script = go.AddComponent<T>();
        // GetField finds only a public field with this exact name; if there is none, the call
        // fails here.
        typeof(T).GetField(field).SetValue(script, sheet);
        return go;
    }

    static Vector2 Cell(GameObject go) { return go.renderer.material.mainTextureOffset; }

    [Fact]
    public void ASpriteSheetStepsThroughItsCellsAndLoops()
    {
        var sheet = Sheet(new GameObject("sparkle"));
        // In a 2 by 2 grid each cell is half the texture, and the first row sits at y offset 0.5
        // because offsets count from the bottom.
        sheet.colCount = sheet.rowCount = 2;
        Engine.Frame();
        Assert.True(Cell(sheet.gameObject) == new Vector2(0, 0.5f));
        // One cell per 0.1 seconds: (0, 0.5), (0.5, 0.5), (0, 0), then (0.5, 0), and back to the
        // start at 0.4 seconds.
        Engine.RunSeconds(0.1f);
        Assert.True(Cell(sheet.gameObject) == new Vector2(0.5f, 0.5f));
        Engine.RunSeconds(0.1f);
        Assert.True(Cell(sheet.gameObject) == new Vector2(0, 0));
        Engine.RunSeconds(0.2f);
        Assert.True(Cell(sheet.gameObject) == new Vector2(0, 0.5f));
    }

    [Fact]
    public void TheCellAndScaleFollowTime()
    {
        var sheet = Sheet(new GameObject("sheet"));
        // One 0.25 second frame sets Time.time exactly; later frames go back to 0.02 seconds.
        Engine.FrameTime = 0.25f;
        Engine.Frame();
        Engine.FrameTime = 0.02f;
        Assert.Equal(0.25f, Time.time);
        // A scale of 0.25 means a 4 by 4 grid. At 0.25 seconds and ten cells a second the index is
        // 2, giving x = 2 × 0.25 = 0.5 in the top row at y = 0.75.
        Assert.True(sheet.renderer.material.GetTextureOffset("_MainTex") == new Vector2(0.5f, 0.75f));
        Assert.True(sheet.renderer.material.GetTextureScale("_MainTex") == new Vector2(0.25f, 0.25f));
    }

    [Fact]
    public void DecorChangesItsCellsAndMovers()
    {
        var miner = Decor<miner_man_final>("sprite");
        miner.AddComponent<Animation>();
        var m = miner.GetComponent<miner_man_final>();
        m.glowEffect = m.twinkleStars = m.twinkleStars1 = new GameObject("glow").transform;
        // Decor names each object after its type, so GameObject.Find fetches this one at the end
        // of the list.
        Decor<CrowAnimation1>("spriteScript").GetComponent<CrowAnimation1>().playCrow1 = true;
        var decor = new[]
        {
            miner, Decor<BackgroundBird>(), Decor<jungle_tree_animation>(), Decor<jungle_tree_animation1>(),
            Decor<jungle_lion_animation>(), Decor<dolfin>(), Decor<dolfin_spriteSheet_animation>(), Decor<Opera_Sprite>(),
            Decor<twinkle>(), Decor<mine_Sprite>(), Decor<MaunaKeaSnowMan>("spriteScript"),
            Decor<MaunaKeaVolcanoPool3>("spriteScript"), GameObject.Find("CrowAnimation1")
        };
        var far = new GameObject("parallax");
        far.transform.position = new Vector3(8.9f, 2, 0);
        far.AddComponent<parallax>().off = 5;
        var start = new GameObject("tumbleweed_start");
        var weed = new GameObject("tumbleweed");
        var tumbleweed = weed.AddComponent<tumbleweed>();
        tumbleweed.obj = start;
        tumbleweed.smooth = 1;
        var spin = new GameObject("tumbleweed_sprite");
        spin.transform.parent = weed.transform;
        spin.AddComponent<tumbleweed_speen>();

        Engine.Frame();
        var first = decor.Select(Cell).ToArray();
        var changed = new bool[decor.Length];
        bool wrapped = false;
        int operaChanges = 0;
        for (int i = 0; i < 400; i++)
        {
            // decor[7] is the Opera_Sprite object, whose changes are counted frame by frame.
            var opera = Cell(decor[7]);
            Engine.Frame();
            if (Cell(decor[7]) != opera) operaChanges++;
            for (int d = 0; d < decor.Length; d++) changed[d] |= Cell(decor[d]) != first[d];
            // The parallax object must reach this exact x at some frame.
            wrapped |= far.transform.position.x == -9.165077f;
            Assert.InRange(weed.transform.position.y, 0, 1);
        }
        // Lists the names of decor whose cell never changed, so a failure shows which ones.
        Assert.Empty(decor.Where((d, i) => !changed[i]).Select(d => d.name));
        Assert.InRange(operaChanges, 2, 3);
        Assert.True(wrapped);
        Assert.True(weed.transform.position.x < -30);
        Assert.NotEqual(0, spin.transform.rotation.z);
    }
}
