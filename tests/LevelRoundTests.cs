/*
 * Plays level1 end to end, with xunit parallel runs off for the whole assembly because Host,
 * Input, PlayerPrefs and game statics are shared. Holding up drives the back wheels; the pickup
 * and destination then end on levelcomplete with 5000 score and level 2 unlocked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelRoundTests
{
	[Fact]
	public void ARoundOfLevelOneScoresAndUnlocksLevelTwo()
	{
		Scenes.Open("level1");
		Host.Step(2);
		JControlledCar truck = GameObject.Find("truck1").GetComponent<JControlledCar>();
		Host.Click(GameObject.Find("start").guiTexture);
		Input.SetKey("up", true);
		Host.Run(1);
		Assert.True(truck.wheels.Where(w => w.end == JWheelType.Back).All(w => w.col.motorTorque > 0));
		Input.SetKey("up", false);

		Host.Trigger(truck.gameObject, GameObject.Find("Pickup").GetComponent<Collider>());
		Host.Run(3);
		Host.Trigger(truck.gameObject, GameObject.Find("Destination").GetComponent<Collider>());
		Host.Run(1.5f);

		Assert.Equal("levelcomplete", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("1star"));
		Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
