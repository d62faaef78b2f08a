/*
 * Lays out Remix option controls in one column on an OpTab, from the top down. Each Add method
 * places its control at the left margin and the current height, then lowers the current height for
 * the next control. A plain label takes 16 units and a control with its caption takes 40. Since
 * this is a struct, calling Add on a copy moves only that copy's height, so keep and reuse one
 * variable.
 */
using Menu.Remix.MixedUI;
using UnityEngine;

namespace InterfaceBuilder
{
    public struct OptionsUIBuildHelper
    {
        private const float LABEL_WIDTH = 300;
        private readonly float marginX;
        private readonly float startPosY;
        private readonly Vector2 labelSize;
        /// <summary>
        /// Starts at startPosY and only decreases; with the defaults it is 560, then 544 after one
        /// label and 504 after one checkbox.
        /// </summary>
        private float currentY;
        private OpTab _activeTab;

        /// <summary>
        /// A default-constructed struct skips this constructor, leaving the tab null and the
        /// margin, start height and label size at zero.
        /// </summary>
        public OptionsUIBuildHelper(OpTab activeTab, float marginX = 20, float startPosY = 560)
        {
            this._activeTab = activeTab;
            currentY = startPosY;
            labelSize = new Vector2(LABEL_WIDTH, 40);
            this.startPosY = startPosY;
            this.marginX = marginX;
        }

        /// <summary>
        /// This needs to be refreshed every time a tab gets changed.
        /// </summary>
        public void NextTab(OpTab tab)
        {
            // Resetting the height here lets a new tab start at the top instead of below the last
            // control of the previous tab.
            _activeTab = tab;
            currentY = startPosY;
        }

        public void AddLabel(string text)
        {
            _activeTab._AddItem(
                new OpLabel(new Vector2(marginX, currentY), labelSize, text)
                );
            // A lone label uses less room than a control row, so only 16 is taken off.
            currentY -= 16;
        }

        public void AddCheckBox(Configurable<bool> conf, string desc)
        {
            _activeTab._AddItem(new OpCheckBox(conf, new Vector2(marginX, currentY)) { description = desc });
            // The caption is placed 32 to the right of the checkbox and 6 lower, so it sits beside
            // the box.
            _activeTab._AddItem(
                new OpLabel(new Vector2(marginX + 32, currentY - 6), labelSize, desc)
                );
            currentY -= 16 + 24;
        }

        public void AddKeyBinder(Configurable<KeyCode> conf, string desc)
        {
            // The binder is 120 wide, so its caption at marginX + 128 leaves an 8-unit gap.
            _activeTab._AddItem(new OpKeyBinder(conf, new Vector2(marginX, currentY), new Vector2(120, 30), true, OpKeyBinder.BindController.AnyController) { description = desc });
            _activeTab._AddItem(
                new OpLabel(new Vector2(marginX + 128, currentY - 6), labelSize, desc)
                );
            currentY -= 16 + 24;
        }

        public void AddFloatSlider(Configurable<float> conf, string desc, float min, float max, int length, byte decimals)
        {
            // The slider is length wide, so its label starts 8 past its end.
            _activeTab._AddItem(new OpFloatSlider(conf, new Vector2(marginX, currentY), length, decimals, min, max) { description = desc });
            _activeTab._AddItem(
                new OpLabel(new Vector2(marginX + length + 8, currentY - 6), labelSize, desc)
                );
            currentY -= 16 + 24;
        }
    }
}
