using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The "Fight" scene's script: spawns the active hero here and the waves one after another, then
/// ends the fight won or lost and goes back to the World map. The skill buttons reach the
/// fighting hero through SelectedHero.
/// </summary>
public class Fight : MonoBehaviour
{
    public static FightHero SelectedHero;

    /// <summary>
    /// What the next fight is about, set before "Fight" loads: the mission (null for a hunt) and
    /// the waves.
    /// </summary>
    public static Mission Mission;
    public static List<Wave> Waves;

    // Where the waves stand, from the hero's spot, one enemy beside the other.
    private readonly Vector3 mEnemiesOffset = new Vector3(0, 0, 6);

    private List<EnemyType> mKilled = new List<EnemyType>();

    private void Start()
    {
        GameObject hero = Instantiate(Content.GetObject("Hero/" + Team.Instance.ActiveHero));
        hero.transform.position = transform.position;
        StartCoroutine(RunWaves());
    }

    IEnumerator RunWaves()
    {
        for (int i = 0; i < Waves.Count; i++)
        {
            ManagerUI.GetPanel<WaveInfo>().SetWaveInfo(Waves.Count - i, Waves.Count);
            List<Enemy> enemies = Spawn(Waves[i]);
            while (SelectedHero.IsAlive && enemies.Any(e => e.IsAlive))
                yield return null;

            if (!SelectedHero.IsAlive)
            {
                End(false);
                yield break;
            }
            mKilled.AddRange(Waves[i].Enemies.Select(e => e.Type));
        }
        End(true);
    }

    List<Enemy> Spawn(Wave wave)
    {
        List<Enemy> enemies = new List<Enemy>();
        for (int i = 0; i < wave.Enemies.Length; i++)
        {
            GameObject go = Instantiate(Content.GetObject("Enemy/" + wave.Enemies[i].Type));
            go.transform.position = transform.position + mEnemiesOffset + new Vector3(i * 2, 0, 0);
            Enemy enemy = go.GetComponent<Enemy>();
            // Before its Start, which reckons the health from the level.
            enemy.Level = wave.Enemies[i].Level;
            enemies.Add(enemy);
        }
        return enemies;
    }

    /// <summary>
    /// Won: the current mission is done, each killed enemy's drops come by their chance and the
    /// Win text shows until it is closed. Lost: nothing is given.
    /// </summary>
    void End(bool won)
    {
        if (won)
        {
            if (Mission != null && Mission.ID == Player.Instance.Mission)
                Player.Instance.Mission++;

            PanelInventory inventory = ManagerUI.GetPanel<PanelInventory>();
            foreach (EnemyType enemy in mKilled)
            {
                foreach (ItemDrop drop in Content.DropData.GetItems(enemy))
                {
                    if (Random.Range(0, 100) < drop.DropChance && inventory.CanAddItem(drop.ItemType, 1))
                        inventory.AddItem(drop.ItemType, 1);
                }
            }
        }
        // Saved at once, so quitting on the Win text keeps what was won.
        WorldPlayerPrefs.SaveWorld();

        if (!won)
        {
            BackToWorld();
            return;
        }
        ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.Win), onClose: BackToWorld);
        ManagerUI.GetPanel<PanelInfo>().Show();
    }

    void BackToWorld()
    {
        FadeInOutScreen.Instance.TweenToBlack(() => SceneManager.LoadScene("World"));
    }
}
