/*
 * Debug helpers that grant currency and skills. Pressing Z sets the player's mission to 26 and
 * adds 10000 gold, 10000 diamonds and 90 to each of alchemy, crafting and farming.
 */
using UnityEngine;

public class TestUTIL : MonoBehaviour
{
    public void CompleteAllLevelsLevel()
    {
        Player.Instance.Mission = 26;
        Player.AddGold(10000);
        Player.AddDiamond(10000);
        Player.AddAlchemy(90);
        Player.AddCrafting(90);
        Player.AddFarming(90);
    }

    public void AddSkills()
    {
        Player.AddFarming();
        Player.AddCrafting();
        Player.AddAlchemy();
    }

    public void GoldAndDiamonds()
    {
        Player.AddGold(10000);
        Player.AddDiamond(10000);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            CompleteAllLevelsLevel();
        }
    }
}
