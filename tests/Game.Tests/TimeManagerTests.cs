using UnityEngine;
using Xunit;

public class TimeManagerTests : GameTest
{
	int fired;
	void Tick() { fired++; }

	[Fact]
	public void RepeatingEventFiresOnScheduleThenEnds()
	{
		new GameObject("PublicGameObject").AddComponent<PublicGameObject>();
		// First due after 0.5 s, then each second, three times in all.
		TimeManager.GetInstance().AddEvent(Tick, 1f, 0.5f, 3, false);

		Engine.RunFrames(30);
		Assert.Equal(1, fired);
		Engine.RunFrames(120);
		Assert.Equal(3, fired);

		// Ended events leave their name free again.
		TimeManager.GetInstance().AddEvent(Tick, 1f, 0f, 1, false);
		Engine.RunFrames(1);
		Assert.Equal(4, fired);
	}
}
