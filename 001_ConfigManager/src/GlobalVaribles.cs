/*
 * Holds process-wide Font settings for labels, buttons and check boxes, each of which falls back
 * to a shared default font that is created on first use.
 */
using System.Drawing;

namespace ConfigManager
{
    public class GlobalVaribles
    {
        private static Font labelFont;
        private static Font buttonFont;
        private static Font checkBoxFont;
        private static Font sysDefaultFont;

        public static bool UseCustomizedFont = true;
        public static Font LabelFont
        {
            get
            {
                // On the first read after being unset or set to null, this copies the current
                // DefaultFont into the field, so later changes to DefaultFont do not reach this
                // font.
                labelFont = labelFont == null ? GlobalVaribles.DefaultFont : labelFont;
                return labelFont;
            }
            set
            {
                labelFont = value;
            }
        }
        public static Font ButtonFont
        {
            get
            {
                buttonFont = buttonFont == null ? GlobalVaribles.DefaultFont : buttonFont;
                return buttonFont;
            }
            set
            {
                buttonFont = value;
            }
        }
        public static Font CheckBoxFont
        {
            get
            {
                checkBoxFont = checkBoxFont == null ? GlobalVaribles.DefaultFont : checkBoxFont;
                return checkBoxFont;
            }
            set
            {
                checkBoxFont = value;
            }
        }
        public static Font DefaultFont 
        {
            get 
            {
                if(sysDefaultFont == null)
                {
                    // Created lazily as Arial 9 point; assigning null through the setter makes the
                    // next read build a new one.
                    sysDefaultFont = new Font("Arial", 9F, GraphicsUnit.Point);
                }
                return sysDefaultFont;
            }
            set 
            {
                sysDefaultFont = value;
            }
        }
    }
}
