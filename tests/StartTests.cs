/*
 * Checks that starting the city and then loading the City scene a second time leaves every static
 * content, hero and skill table at its expected size. It also checks that only one Audio object
 * and one WorldPlayerPrefs object exist, and that a clip is loaded for every sound type.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoadingCityTwiceFillsEveryTableOnceAndMakesOneAudio()
    {
        Scenes.Reset();
        Scenes.StartCity();
        // The second load is the point of the test: if a repeated start added entries again, every
        // count below would come out doubled.
        SceneManager.LoadScene("City");
        EngineHost.Step();

        // The fixed counts (37 items, 5 missions, 6 townsfolk, 5 heroes, 15 skills) only hold if
        // each table is filled exactly once.
        Assert.Equal(37, Content.ItemData.Count);
        Assert.Contains(Content.ShopItems, i => i.Type == ItemType.HeavyAxe);
        Assert.Contains(Content.ShopFarming, i => i.Type == ItemType.CornSeeds);
        Assert.Contains(Content.ShopAlchemy, i => i.Type == ItemType.SmallHealthPotion);
        Assert.Contains(Content.ShopCrafting, i => i.Type == ItemType.OrcSkin);
        Assert.Equal(5, Content.HuntingData.Data.Count);
        Assert.NotEmpty(Content.DropData.GetItems(EnemyType.Goblin));
        Assert.Equal(5, Content.MissionData.Length);
        Assert.Equal(ItemType.SmallHealthPotion, Content.GetCombinationItem(ItemType.RecipeSmallHealthPotion).ResultItem);
        Assert.Equal(ItemType.LeatherArmor, Content.GetCombinationItem(ItemType.RecipeLeatherArmor).ResultItem);
        Assert.Equal(6, FriendlyData.mData.Count);
        Assert.Equal(5, HeroData.mData.Count);
        Assert.Equal(15, SkillData.mData.Count);
        Assert.Equal(15, Skills.mSkills.Count);
        Assert.Equal(5, Hero.mHeroes.Count);
        Assert.Equal(2, Mission.GetMission(1).Waves.Count);
        Assert.Single(Object.FindObjectsOfType<Audio>());
        Assert.Single(Object.FindObjectsOfType<WorldPlayerPrefs>());
        // Every SoundType value must have a loaded clip; a clip left null lowers this count below
        // the number of enum values.
        Assert.Equal(System.Enum.GetValues(typeof(SoundType)).Length, Audio.mSounds.Values.Count(c => c != null));
    }
}
