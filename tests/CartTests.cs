using StandIn;
using UnityEngine;
using Xunit;

// A click above the ground moves the cart to the clicked point, clamped to min and max.
public class CartTests : GameTest
{
    [Fact]
    public void AClickAboveTheGroundDrivesTheCartThere()
    {
        var level = Level.Build();
        // The click comes only after 4.5 seconds of play, and then the cart gets 3 seconds to
        // drive.
        Engine.RunSeconds(4.5f);
        level.ClickGround(2, 3);
        Engine.RunSeconds(3);

        Assert.Equal(2, level.cart.transform.position.x, 3);
        Assert.True(level.cart.playIdle);
        Assert.True(level.rope.launchClaw);
    }

    [Fact]
    public void AClickPastTheEndStopsTheCartAndTheArrowThere()
    {
        var level = Level.Build();
        Engine.RunSeconds(4.5f);
        level.ClickGround(6, 3);
        Engine.RunSeconds(4);

        // x 6 lies past the maximum of 4, so the cart and its arrow both stop at exactly 4.
        Assert.Equal(4, level.cart.transform.position.x);
        Assert.Equal(4, level.arrow.object1.transform.position.x);
    }
}
