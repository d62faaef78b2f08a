// Stand-in for the game (RainWorld, Player) and its hook events under On: calling a game method runs
// the hooks added to it around the method's own body, the last added outermost. The bodies do nothing.
using System;

public class RainWorld
{
    public void OnModsInit() => On.RainWorld.Run(this, self => { });
}

public class AbstractCreature
{
}

public class World
{
}

public class SlugcatStats
{
    public float runspeedFac = 1f;
}

public class Player
{
    public enum AnimationIndex
    {
        None,
        Roll
    }

    public struct InputPackage
    {
        public int x, y;
        public bool jmp;
    }

    public AnimationIndex animation = AnimationIndex.None;
    public InputPackage[] input = new InputPackage[1];
    public SlugcatStats slugcatStats = new SlugcatStats();

    public Player(AbstractCreature abstractCreature, World world)
    {
        On.Player.RunCtor(this, abstractCreature, world, (self, a, w) => { });
    }

    public void MovementUpdate(bool eu) => On.Player.RunMovementUpdate(this, eu, (self, e) => { });
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        internal static void Run(global::RainWorld self, orig_OnModsInit orig)
        {
            foreach (hook_OnModsInit hook in OnModsInit?.GetInvocationList() ?? new Delegate[0])
            {
                var inner = orig;
                orig = s => hook(inner, s);
            }
            orig(self);
        }
    }

    public static class Player
    {
        public delegate void orig_ctor(global::Player self, AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::Player self, AbstractCreature abstractCreature, World world);
        public delegate void orig_MovementUpdate(global::Player self, bool eu);
        public delegate void hook_MovementUpdate(orig_MovementUpdate orig, global::Player self, bool eu);
        public static event hook_ctor ctor;
        public static event hook_MovementUpdate MovementUpdate;

        internal static void RunCtor(global::Player self, AbstractCreature abstractCreature, World world, orig_ctor orig)
        {
            foreach (hook_ctor hook in ctor?.GetInvocationList() ?? new Delegate[0])
            {
                var inner = orig;
                orig = (s, a, w) => hook(inner, s, a, w);
            }
            orig(self, abstractCreature, world);
        }

        internal static void RunMovementUpdate(global::Player self, bool eu, orig_MovementUpdate orig)
        {
            foreach (hook_MovementUpdate hook in MovementUpdate?.GetInvocationList() ?? new Delegate[0])
            {
                var inner = orig;
                orig = (s, e) => hook(inner, s, e);
            }
            orig(self, eu);
        }
    }
}
