/*
 * Holds the mod's three saved settings and builds their options page. The constructor binds the
 * settings, so the static fields stay null until a Cfg has been created. Initialize then puts them
 * on a single tab through the layout helper.
 */
using Menu.Remix.MixedUI;
using InterfaceBuilder;
using UnityEngine;

namespace RunAcceleration
{
    sealed class Cfg : OptionInterface
    {
        public static Configurable<bool> IsEnable;
        public static Configurable<KeyCode> SwitchEnableStateKey;
        public static Configurable<float> Acceleration;

        public Cfg()
        {
            // The string keys name the saved entries, so renaming them loses values that were
            // saved under the old keys.
            IsEnable = config.Bind("isEnable", false);
            SwitchEnableStateKey = config.Bind("isEnableSwitchKey", KeyCode.B);
            Acceleration = config.Bind("accValue", 1.75f);
        }

        public override void Initialize()
        {
            base.Initialize();
            Tabs = new OpTab[] {
                new OpTab(this)
            };

            var helper = new OptionsUIBuildHelper(Tabs[0]);
            helper.AddLabel("Smooth acceleration of running speed.");
            helper.AddCheckBox(IsEnable, "Enabled");
            helper.AddKeyBinder(SwitchEnableStateKey, "Switch 'Enabled' status key");
            // The slider runs from 1 to 5 with one decimal. This value multiplies the base run
            // speed to set the top speed.
            helper.AddFloatSlider(Acceleration, "Acceleration:", 1f, 5f, 320, 1);
        }
    }
}
