/*
 * Checks the analytics events and the ad request, as recorded by the Apsalar and PlayHaven classes
 * the game calls. Each action is expected to add one event name, in order. Argument lists are read
 * back as flat lists.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Analytics events (Apsalar), ads (PlayHaven) and the calls the game makes to them.
public class SdkTests : GameTest
{
    [Fact]
    public void ClickingPlayReportsItToAnalytics()
    {
        MainCamera(new Vector3(0, 0, -10));
        new GameObject("Screen Objects Holder");
        Clickable<click_play>("play", Vector3.zero);
        Engine.Click(Vector3.zero);
        Assert.Equal("Clicked on Play", Assert.Single(Apsalar.Events).name);
    }

    [Fact]
    public void ExampleSendsAnEventAtStartAndOneForEachButton()
    {
        new GameObject("example").AddComponent<ExampleJs>();
        Engine.Frame();
        // Each button sends one event after the one sent at start.
        Engine.ClickGui("Send simple event");
        Engine.ClickGui("Send event with list of arguments");
        Engine.ClickGui("Send event with dictionary of arguments");
        Assert.Equal(new[] { "test event", "Simple event", "Event with list of arguments", "Event with dictionary of arguments" },
            Apsalar.Events.Select(e => e.name));
        // The simple event carries no arguments.
        Assert.Empty(Apsalar.Events[1].args);
        var list = Apsalar.Events[2].args;
        // Arguments come back flat, name then value. A list value sits as an ArrayList at index 5,
        // and a dictionary value at index 7.
        Assert.Equal(new object[] { "arg 1", "arg 1 value", "arg 2", 2, "arg 3" }, list.Take(5));
        Assert.Equal(new[] { "arg 3 value 1", "arg 3 value 2" }, ((ArrayList)list[5]).Cast<string>());
        Assert.Equal("arg 4", list[6]);
        Assert.Equal(2.5f, ((Dictionary<string, object>)list[7])["arg 4 name 2"]);
        var dict = Apsalar.Events[3].args;
        Assert.Equal(new object[] { "arg 1 name 1", "arg 1 value 1", "arg 1 name 2", 2.5f, "arg 1C" }, dict.Take(5));
        Assert.Equal(new[] { "arg 1c value 1", "arg 1c value 2" }, ((ArrayList)dict[5]).Cast<string>());
    }

    [Fact]
    public void ClickingTheAdMakesAContentRequest()
    {
        MainCamera(new Vector3(0, 0, -10));
        var ad = Clickable<PlayhavenAd>("ad", new Vector3(2, 1, 0));
        ad.PlayHaven = ad.gameObject.AddComponent<PlayHaven.PlayHavenContentRequester>();
        Engine.Frame();
        // No request is made on start, only one per click.
        Assert.Equal(0, ad.PlayHaven.requests);
        Engine.Click(new Vector3(2, 1, 0));
        Assert.Equal(1, ad.PlayHaven.requests);
    }
}
