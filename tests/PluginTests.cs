using System.Linq;
using Menu.Remix.MixedUI;
using UnityEngine;
using Xunit;

// The hooks and the settings are static, so the plugin is enabled once and the tests run one by one.
public class PluginTests
{
    static PluginTests() => new RunAcceleration.RunAcceleration().OnEnable();

    // Each start of the mods binds the settings anew, at their defaults.
    public PluginTests() => new RainWorld().OnModsInit();

    private static OptionInterface Page()
    {
        var page = MachineConnector.GetRegisteredOI("runAcc");
        page.Initialize();
        return page;
    }

    private static T Control<T>() => Page().Tabs[0].items.OfType<T>().Single();

    private static float Frame(Player player, int x, int y = 0, bool jmp = false, KeyCode key = KeyCode.None)
    {
        Input.KeysDown.Clear();
        Input.KeysDown.Add(key);
        player.input[0] = new Player.InputPackage { x = x, y = y, jmp = jmp };
        player.MovementUpdate(true);
        return player.slugcatStats.runspeedFac;
    }

    private static Player NewPlayer(float runspeedFac)
    {
        var player = new Player(new AbstractCreature(), new World());
        player.slugcatStats.runspeedFac = runspeedFac;
        return player;
    }

    [Fact]
    public void LoadingRegistersTheOptionsPage()
    {
        Assert.NotNull(MachineConnector.GetRegisteredOI("runAcc"));
    }

    [Fact]
    public void OptionsPageHasItsFourRowsEachBelowTheLast()
    {
        var page = Page();
        var items = Assert.Single(page.Tabs).items;
        Assert.Equal(new[] { typeof(OpLabel), typeof(OpCheckBox), typeof(OpLabel), typeof(OpKeyBinder), typeof(OpLabel), typeof(OpFloatSlider), typeof(OpLabel) },
            items.Select(item => item.GetType()));
        Assert.Equal("Smooth acceleration of running speed.", ((OpLabel)items[0]).text);
        Assert.False(((OpCheckBox)items[1]).cfg.Value);
        Assert.Equal(KeyCode.B, ((OpKeyBinder)items[3]).cfg.Value);
        var slider = (OpFloatSlider)items[5];
        Assert.Equal((1.75f, 1f, 5f, "Acceleration:"), (slider.cfg.Value, slider.min, slider.max, slider.description));
        var rows = new[] { items[0], items[1], items[3], items[5] }.Select(item => item.pos.y).ToArray();
        Assert.Equal(rows.OrderByDescending(y => y).Distinct(), rows);
    }

    [Fact]
    public void SpeedGrowsWhileRunningHoldsOnJumpAndDropsBack()
    {
        Control<OpCheckBox>().cfg.Value = true;
        var player = NewPlayer(1.2f);
        var idle = NewPlayer(1.2f);
        Assert.Equal(1.209, Frame(player, 1), 4);
        Assert.Equal(1.2, Frame(idle, 0), 4);
        Assert.Equal(1.218, Frame(player, -1), 4);
        Assert.Equal(1.218, Frame(player, 1, jmp: true), 4);
        Assert.Equal(1.2, Frame(player, 1, y: 1), 4);
        Frame(player, 1);
        player.animation = Player.AnimationIndex.Roll;
        Assert.Equal(1.2, Frame(player, 1), 4);
        player.animation = Player.AnimationIndex.None;
        for (int i = 0; i < 200; i++)
            Frame(player, 1);
        Assert.InRange(player.slugcatStats.runspeedFac, 1.2f * 1.75f, 1.2f * 1.75f + 0.009f);
    }

    [Fact]
    public void SwitchKeyTurnsAccelerationOnAndOffUntilANewPlayer()
    {
        var player = NewPlayer(1.2f);
        var other = NewPlayer(1.2f);
        Assert.Equal(1.2, Frame(player, 1), 4);
        Assert.Equal(1.209, Frame(player, 1, key: KeyCode.B), 4);
        Frame(other, 0, key: KeyCode.B);
        Assert.Equal(1.218, Frame(player, 1), 4);
        Assert.Equal(1.2, Frame(player, 1, key: KeyCode.B), 4);
        Assert.Equal(1.5, Frame(NewPlayer(1.5f), 1), 4);
    }
}
