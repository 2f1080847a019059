/*
 * Estimates, per mission, the player damage and health needed by scaling fixed base stats with the
 * ratio of that mission's summed enemy stats to those of mission 1. It writes one line per
 * non-boss mission to the console and to a text file on the desktop. Start resets the file, loads
 * the enemy prefabs, then runs CalculateMissions once, which calls the two Calculate helpers for
 * the scaling. OnGUI adds two debug buttons.
 */
using UnityEngine;
using System.IO;
using System.Linq;
using System;
using System.Collections.Generic;

public class BalanceUtil : MonoBehaviour
{
    private string _outputPath;
    private List<Enemy> _enemies = new List<Enemy>();

	private void Start ()
	{
	    _outputPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/balance.txt";
	    // The file is rebuilt on each start, so the first entry written below goes through
	    // File.CreateText and later ones append.
	    File.Delete(_outputPath);

	    // These prefabs are matched later by object name against the string form of each mission
	    // enemy's type.
	    _enemies.AddRange(Resources.LoadAll<Enemy>("Objects/Enemy"));

        CalculateMissions();
	}

    private void CalculateMissions()
    {
        // Sorted by ID so mission 1, whose totals become the reference, is reached before any
        // higher ID.
        List<GameDataScriptable.SingleMissionData> levels = Content.MissionData.OrderBy(k => k.ID).ToList();

        // Base player damage and health that get scaled against the mission-1 enemy totals.
        float baseDmg = 28f;
        float baseHealth = 216f;

        float refEnemyHealth = 0;
        float refEnemyDps = 0;

        foreach (var mission in levels)
        {
            float missionEnemiesDps = 0;
            float enemiesMissionHealth = 0;
            bool anyEnemy = false;
            bool isBossLevel = false;

            foreach (var wave in mission.Waves)
            {
                foreach (var enemy in wave.Enemies)
                {
                    var enemyBase = _enemies.Find(en => en.name == enemy.Type.ToString());
                    if (enemyBase != null)
                    {
                        var enemyBlackboard = enemyBase.GetComponent<NodeCanvas.Framework.Blackboard>();

                        if (enemyBlackboard != null)
                        {
                            // An enemy's dps is its blackboard Damage plus Level times the
                            // per-level damage multiplier, divided by WaitTime; e.g. Damage 10,
                            // Level 2, multiplier 5, WaitTime 2 gives (10 + 10) / 2 = 10. Enemies
                            // without a blackboard add health but no dps.
                            missionEnemiesDps += (enemyBlackboard.GetValue<float>("Damage") + enemy.Level * GlobalVariables.DmgPerLevelMultiplier) / enemyBlackboard.GetValue<float>("WaitTime");
                        }

                        enemiesMissionHealth += enemyBase.Health + (enemy.Level * GlobalVariables.HealthPerLevelMultiplier);
                        anyEnemy = true;
                        // Once any enemy type name contains "Boss", the mission stays marked as a
                        // boss level.
                        if (!isBossLevel)
                            isBossLevel = enemy.Type.ToString().Contains("Boss");
                    }
                    else
                    {
                        Debug.LogError("Nie znaleziono enemy type: " + enemy.Type.ToString() + "Misja: " + mission.ID);
                        anyEnemy = false;
                    }
                }

                // Set after every wave, so the reference ends up as mission 1's totals over all of
                // its waves.
                if (mission.ID == 1)
                {
                    refEnemyDps = missionEnemiesDps;
                    refEnemyHealth = enemiesMissionHealth;
                }
            }


            if (anyEnemy)
            {
                if (mission.ID > 1 && isBossLevel)
                {
                    // Mission IDs are shown one higher in these messages.
                    Debug.LogWarning("BOSS LEVEL: " + (mission.ID+1));
                }

                // Boss levels only get the warning above; only other missions are logged and
                // written to the file.
                if (!isBossLevel)
                {
                    string logEntry = string.Format("Mission {0} {5}: Total enemies health ({1}), Total max enemies dps ({2}), " +
                        "Require damage to complete mission: ({3}), Require health to complete mission: ({4})", mission.ID + 1, enemiesMissionHealth, missionEnemiesDps, 
                        CalculateNeedDamage(baseDmg, refEnemyHealth, enemiesMissionHealth), CalculateNeedHealth(baseHealth, refEnemyDps, missionEnemiesDps),
                        isBossLevel ? "(BOSS)" : string.Empty);
                    Debug.Log(logEntry);

                    if (!File.Exists(_outputPath))
                    {
                        using (var sw = File.CreateText(_outputPath))
                        {
                            sw.WriteLine(logEntry);
                        }
                    }
                    else
                    {
                        using (var sw = File.AppendText(_outputPath))
                        {
                            sw.WriteLine(logEntry);
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Scales baseDmg by how much more total enemy health the mission has than mission 1: 28 * 2000
    /// / 1000 = 56 for twice the reference health.
    /// </summary>
    float CalculateNeedDamage(float baseDmg, float refEnemyHealth, float enemiesMissionHealth)
    {
        return baseDmg * enemiesMissionHealth / refEnemyHealth;
    }

    /// <summary>
    /// Same scaling for health against enemy dps: 216 * 15 / 10 = 324 when the mission's dps is 1.5
    /// times the reference.
    /// </summary>
    float CalculateNeedHealth(float baseHp, float refEnemydps, float enemiesMissionDps)
    {
        return baseHp * enemiesMissionDps / refEnemydps;
    }

    /// <summary>
    /// Debug buttons: one turns the tutorial off, the other raises the player's mission counter by
    /// one.
    /// </summary>
    private void OnGUI()
    {
        if (GUILayout.Button("TUTORIAL COMPLETE", GUILayout.Width(100), GUILayout.Height(30)))
        {
            Tutorial.Instance.IsActive = false;
        }
        if (GUILayout.Button("MISSION +1", GUILayout.Width(100), GUILayout.Height(30)))
        {
            Player.Instance.Mission++;
        }
    }
}
