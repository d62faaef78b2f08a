// Plays the game's part: loads the plugin, starts the mods, opens the options page and writes the
// settings from the command line into it, then plays one frame for each line of standard input.
// Usage: dotnet run --project example -- <enabled true|false> <acceleration> <switch key letter>
using System;
using System.Globalization;
using System.Reflection;
using BepInEx;
using Menu.Remix.MixedUI;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var key = Enum.Parse<KeyCode>(args[2]);
var plugin = new RunAcceleration.RunAcceleration();
var info = plugin.GetType().GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"Loaded {info.GUID} \"{info.Name}\" {info.Version}");
plugin.OnEnable();
new RainWorld().OnModsInit();

var page = MachineConnector.GetRegisteredOI("runAcc");
page.Initialize();
foreach (var item in page.Tabs[0].items)
{
    Console.WriteLine($"{item.GetType().Name} at ({item.pos.x}, {item.pos.y}): {(item as OpLabel)?.text ?? item.description}");
    switch (item)
    {
        case OpCheckBox box: box.cfg.Value = bool.Parse(args[0]); break;
        case OpFloatSlider slider: slider.cfg.Value = float.Parse(args[1]); break;
        case OpKeyBinder binder: binder.cfg.Value = key; break;
    }
}

// Letters: R/L run right/left, U/D hold up/down, J holds jump, A plays a special animation,
// K sends the switch key down, N makes a new Player first.
var player = new Player(new AbstractCreature(), new World());
string line;
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
    if (line.Contains('N'))
        player = new Player(new AbstractCreature(), new World());
    Input.KeysDown.Clear();
    if (line.Contains('K'))
        Input.KeysDown.Add(key);
    player.input[0] = new Player.InputPackage
    {
        x = line.Contains('R') ? 1 : line.Contains('L') ? -1 : 0,
        y = line.Contains('U') ? 1 : line.Contains('D') ? -1 : 0,
        jmp = line.Contains('J')
    };
    player.animation = line.Contains('A') ? Player.AnimationIndex.Roll : Player.AnimationIndex.None;
    player.MovementUpdate(true);
    Console.WriteLine($"frame {frame} {line}: runspeedFac {player.slugcatStats.runspeedFac:0.000}");
}
