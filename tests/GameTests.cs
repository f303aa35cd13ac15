/*
 * Loads levels, rides triggers for set durations and checks which objects are active, plus pause,
 * camera and delivery state.
 */
using UnityEngine;
using Xunit;
using static Level;
public class GameTests
{
	[Fact]
	public void StartsTheLevel()
	{
		Load(3);
		// Level 3 shows jumper and only Parking3; Boy and the other windows stay hidden.
		Assert.Equal("Canvas jumper controls Bike cam map bar Santa insPos Parking3", Shown());
		Load(5);
		Assert.Contains("Canvas particlesForLevel5", Shown());
	}
	[Fact]
	public void ParkingDelivers()
	{
		var game = Load(1);
		// 19 stays leave the bar empty, while 21 stays complete the delivery.
		Ride(game, "Parking", 1.9f);
		Assert.Equal(0, game.bar.fillAmount);
		Ride(game, "Parking", 2.1f);
		Assert.Equal(4, game.cam.view);
		Assert.Equal("Canvas controls Bike cam map insPos Boy(Clone)", Shown());
	}
	[Fact]
	public void HintPauses()
	{
		Ride(Load(1), "msg", 0);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("hintpnl Bike", Shown());
	}
	[Fact]
	public void JumpPromptsShowForAWhile()
	{
		var game = Load(5);
		Ride(game, "slider", 1);
		Ride(game, "jump", 0);
		Assert.Contains("btnJumper btnjumpForLevel5", Shown());
		Ride(game, "tree", 1.6f);
		Assert.Contains("controls Bike", Shown());
	}
	[Fact]
	public void FiveDeliveriesLevelUp()
	{
		var game = Load(2);
		var body = game.gameObject.GetComponent<Rigidbody>();
		for (int delivered = 1; delivered <= 5; delivered++)
		{
			// Frozen before each ride; each round must release it and add one Boy clone.
			body.constraints = RigidbodyConstraints.FreezeAll;
			Ride(game, "Parking", 2.5f);
			game.Nexttarget();
			Assert.Equal((delivered, RigidbodyConstraints.None), (Object.scene.FindAll(g => g.name == "Boy(Clone)").Count, body.constraints));
			Assert.Contains("bar insPos Parking" + game.ActiveNo, Shown());
		}
		// One more Step lets the fifth delivery show levelpnl and pause.
		Object.Step();
		Assert.Contains("levelpnl Bike", Shown());
		Assert.Equal(0, Time.timeScale);
	}
}
