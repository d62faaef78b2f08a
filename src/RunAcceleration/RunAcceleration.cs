using UnityEngine;
using BepInEx;

namespace RunAcceleration
{
    [BepInPlugin("obvovo.runAcc", "Smooth acceleration of running speed.", "1.0.2")]
    public class RunAcceleration : BaseUnityPlugin
    {
        private bool needToInitCat;
        private float acc, minAcc, maxAcc;
        private bool isEnabled;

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
            needToInitCat = true;
            // Each new player resets the hotkey toggle to the saved setting.
            isEnabled = Cfg.IsEnable.Value;
        }

        private void Player_MovementUpdate(On.Player.orig_MovementUpdate orig, Player player, bool eu)
        {
            if (Input.GetKeyDown(Cfg.SwitchEnableStateKey.Value))
                isEnabled = !isEnabled;

            if (isEnabled)
            {
                if (needToInitCat)
                {
                    needToInitCat = false;
                    // Captured once per new player, before line 160 writes runspeedFac; reading it
                    // later would pick up the already boosted value as the base.
                    acc = player.slugcatStats.runspeedFac;
                    minAcc = acc;
                    maxAcc = acc * Cfg.Acceleration.Value;
                }
                // Speed grows only while no special animation plays and input is purely
                // horizontal. With jump held, acc holds steady; any other input drops it back to
                // minAcc.
                if (player.animation == Player.AnimationIndex.None && player.input[0].x != 0 && player.input[0].y == 0)
                {
                    if (acc < maxAcc && !player.input[0].jmp)
                    {
                        // With base 1 and factor 1.75, top speed comes after about 84 updates
                        // (0.75 / 0.009). The last step can overshoot maxAcc by less than 0.009.
                        acc += 0.009f;
                    }
                }
                else
                {
                    acc = minAcc;
                }

                // Set before orig so this update's movement already uses it.
                player.slugcatStats.runspeedFac = acc;
            }

            orig(player, eu);
        }
    }
}
