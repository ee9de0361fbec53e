// Stand-in for the third-party styling component Sb.Windows.Forms.StylesSheet.StylesSheetManager,
// which no package registry serves. It keeps the style name given to each control; the program
// names no style sheet, so no control is restyled.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sb.Windows.Forms.StylesSheet
{
    public class StylesSheetManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, string> m_styles = new Dictionary<Control, string>();

        public StylesSheetManager(IContainer p_container)
        {
            p_container.Add(this);
        }

        public void SetStyle(Control p_control, string p_strStyle)
        {
            m_styles[p_control] = p_strStyle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
