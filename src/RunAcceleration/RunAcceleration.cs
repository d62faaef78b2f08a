/*
 * Raises a slugcat's run speed factor step by step while it runs steadily on the ground, and
 * resets it when it stops. Hooks on the player constructor and MovementUpdate keep a state for
 * each player. The options are registered when mods initialise, so Cfg's settings exist before any
 * player constructor hook reads them. Each update first sets runspeedFac and then calls the game's
 * movement code, so the new factor applies in that same update.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using BepInEx;

namespace RunAcceleration
{
    [BepInPlugin("obvovo.runAcc", "Smooth acceleration of running speed.", "1.0.2")]
    public class RunAcceleration : BaseUnityPlugin
    {
        // Each player keeps its own state, so in co-op one player's update leaves another's alone.
        private class PlayerState
        {
            public bool needToInitCat;
            public float acc, minAcc, maxAcc;
            public bool isEnabled;
        }

        /// <summary>
        /// The table holds players weakly, so an entry goes away with its player and does not keep
        /// it alive.
        /// </summary>
        private readonly ConditionalWeakTable<Player, PlayerState> states = new ConditionalWeakTable<Player, PlayerState>();

        public void OnEnable()
        {
            On.Player.ctor += Player_ctor;
            On.Player.MovementUpdate += Player_MovementUpdate;
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
        }

        private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            orig(self);
            MachineConnector.SetRegisteredOI("runAcc", new Cfg());
        }

        private void Player_ctor(On.Player.orig_ctor orig, Player self, AbstractCreature abstractCreature, World world)
        {
            orig(self, abstractCreature, world);
            var state = states.GetOrCreateValue(self);
            state.needToInitCat = true;
            state.isEnabled = Cfg.IsEnable.Value;
        }

        private void Player_MovementUpdate(On.Player.orig_MovementUpdate orig, Player player, bool eu)
        {
            var state = states.GetOrCreateValue(player);
            // Every player reads the same key, so a single press flips the state of each player.
            if (Input.GetKeyDown(Cfg.SwitchEnableStateKey.Value))
            {
                state.isEnabled = !state.isEnabled;
                // Turning it off gives the player back the base speed.
                if (!state.isEnabled && !state.needToInitCat)
                    player.slugcatStats.runspeedFac = state.acc = state.minAcc;
            }

            if (state.isEnabled)
            {
                if (state.needToInitCat)
                {
                    state.needToInitCat = false;
                    // Captured once per new player, before this update writes runspeedFac; reading it
                    // later would pick up the already boosted value as the base.
                    state.acc = player.slugcatStats.runspeedFac;
                    state.minAcc = state.acc;
                    state.maxAcc = state.acc * Cfg.Acceleration.Value;
                }
                // Growth needs no animation, sideways input and no vertical input. Holding jump
                // pauses growth without a reset, and any other state returns to the base speed.
                if (player.animation == Player.AnimationIndex.None && player.input[0].x != 0 && player.input[0].y == 0)
                {
                    if (state.acc < state.maxAcc && !player.input[0].jmp)
                    {
                        // Example: base 1.0 with Acceleration 1.75 gives a top of 1.75. The check
                        // comes before the add, so after 84 updates the value reaches 1.756.
                        state.acc += 0.009f;
                    }
                }
                else
                {
                    state.acc = state.minAcc;
                }

                player.slugcatStats.runspeedFac = state.acc;
            }

            orig(player, eu);
        }
    }
}
