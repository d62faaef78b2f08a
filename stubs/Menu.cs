// Stand-in for the game's options menu: settings, the registry of options pages, and the tab's items.
// The controls only keep the setting they edit; the host writes a player's choice into it.
using System.Collections.Generic;
using Menu.Remix.MixedUI;
using UnityEngine;

public class Configurable<T>
{
    public T Value;

    public Configurable(T defaultValue)
    {
        Value = defaultValue;
    }
}

public class OptionInterface
{
    public class ConfigHolder
    {
        public Configurable<T> Bind<T>(string key, T defaultValue) => new Configurable<T>(defaultValue);
    }

    public readonly ConfigHolder config = new ConfigHolder();
    public OpTab[] Tabs;

    public virtual void Initialize()
    {
    }
}

public static class MachineConnector
{
    private static readonly Dictionary<string, OptionInterface> registered = new Dictionary<string, OptionInterface>();

    public static void SetRegisteredOI(string modID, OptionInterface oi) => registered[modID] = oi;

    public static OptionInterface GetRegisteredOI(string modID) => registered.TryGetValue(modID, out var oi) ? oi : null;
}

namespace Menu.Remix.MixedUI
{
    public class OpTab
    {
        public readonly List<UIelement> items = new List<UIelement>();

        public OpTab(OptionInterface owner)
        {
        }

        public void _AddItem(UIelement item) => items.Add(item);
    }

    public abstract class UIelement
    {
        public Vector2 pos;
        public string description;

        protected UIelement(Vector2 pos)
        {
            this.pos = pos;
        }
    }

    public abstract class UIconfig<T> : UIelement
    {
        public readonly Configurable<T> cfg;

        protected UIconfig(Configurable<T> cfg, Vector2 pos) : base(pos)
        {
            this.cfg = cfg;
        }
    }

    public class OpLabel : UIelement
    {
        public string text;

        public OpLabel(Vector2 pos, Vector2 size, string text) : base(pos)
        {
            this.text = text;
        }
    }

    public class OpCheckBox : UIconfig<bool>
    {
        public OpCheckBox(Configurable<bool> cfg, Vector2 pos) : base(cfg, pos)
        {
        }
    }

    public class OpKeyBinder : UIconfig<KeyCode>
    {
        public enum BindController
        {
            AnyController
        }

        public OpKeyBinder(Configurable<KeyCode> cfg, Vector2 pos, Vector2 size, bool collisionCheck, BindController controller) : base(cfg, pos)
        {
        }
    }

    public class OpFloatSlider : UIconfig<float>
    {
        public int length;
        public byte decimals;
        public float min, max;

        public OpFloatSlider(Configurable<float> cfg, Vector2 pos, int length, byte decimals, float min, float max) : base(cfg, pos)
        {
            this.length = length;
            this.decimals = decimals;
            this.min = min;
            this.max = max;
        }
    }
}
