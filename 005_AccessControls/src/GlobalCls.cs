using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ConfigManager;
using MSlLib.MSlLib;

namespace BSDemo
{
    /// <summary>What the dialogs share: the database helper, the fonts, and the "value:text" list helpers.</summary>
    public static class GlobalCls
    {
        public static readonly T11_ T11;

        // Built on first use of GlobalCls (explicit static constructor), so a host can write the ini first.
        static GlobalCls()
        {
            T11 = new T11_("LIBRARY_KEY_HERE", true, AccessPassword, "BioStarDB.ini", false);
        }

        public static string AccessPassword
        {
            get { return CommonClass.CommonClass.AccessPassword; }
        }

        /// <summary>Puts the GlobalVaribles fonts on the form's labels, buttons and check/radio boxes.</summary>
        public static void SetFormThems(Form form)
        {
            if (GlobalVaribles.UseCustomizedFont)
                SetFonts(form.Controls);
        }

        static void SetFonts(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is Label) c.Font = GlobalVaribles.LabelFont;
                else if (c is CheckBox || c is RadioButton) c.Font = GlobalVaribles.CheckBoxFont;
                else if (c is Button) c.Font = GlobalVaribles.ButtonFont;
                SetFonts(c.Controls);
            }
        }

        /// <summary>Adds the non-empty pieces of data ("1|2|3") as items.</summary>
        public static void listDataFill(ref CheckedListBox list, string data, char[] delimiters)
        {
            foreach (string piece in (data ?? "").Split(delimiters))
                if (piece.Trim() != "") list.Items.Add(piece.Trim());
        }

        /// <summary>
        /// Fills the combo with "value:text" items from the query; the text column is arField or
        /// enField by language. clearFirst empties the list before.
        /// </summary>
        public static void listDataFill(ref ComboBox combo, string sql, string valueField, string arField, string enField, bool clearFirst)
        {
            if (clearFirst) combo.Items.Clear();
            DataTable table = T11.OpenRecordSet(sql);
            if (table == null) return;
            string textField = T11.BiStr(arField, enField);
            foreach (DataRow row in table.Rows)
                combo.Items.Add(T11.AsstringF(row[valueField]) + ":" + T11.AsstringF(row[textField]));
        }

        /// <summary>The items (only the checked ones when checkedOnly) joined by delimiter.</summary>
        public static string listDataTostr(CheckedListBox list, string delimiter, bool checkedOnly)
        {
            IEnumerable<object> items = checkedOnly ? list.CheckedItems.Cast<object>() : list.Items.Cast<object>();
            return string.Join(delimiter, items.Select(i => i.ToString()));
        }

        /// <summary>
        /// Selects the item whose value (the part before ':') is value. When none is, nothing is
        /// selected and an editable combo shows value, so the stored value is saved back as it was.
        /// </summary>
        public static void listDataLocate(ref ComboBox combo, string value)
        {
            string wanted = (value ?? "").Trim();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (string.Equals(ValuePart(combo.Items[i].ToString()), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
            combo.SelectedIndex = -1;
            if (combo.DropDownStyle != ComboBoxStyle.DropDownList) combo.Text = wanted;
        }

        /// <summary>The value (part before ':') of the selected item, or of the text; "0" when none, as T11.currAsStrF gives for an empty box.</summary>
        public static string listDataSelectedValue(ComboBox combo)
        {
            string value = ValuePart(combo.SelectedItem != null ? combo.SelectedItem.ToString() : combo.Text);
            return value == "" ? "0" : value;
        }

        static string ValuePart(string item)
        {
            return (item ?? "").Split(':')[0].Trim();
        }

        /// <summary>
        /// Mode 2: the terminal's settings (stored in Clocks.Settings) from Device_Edit's nine fields
        /// (clock ID, terminal ID, address, port, type, connection mode, role, parent ID, name),
        /// joined by '|'. Other modes leave settings as they are.
        /// </summary>
        public static void getConnection(int mode, ref string settings, string[] fields)
        {
            if (mode == 2)
                settings = string.Join("|", fields.Select(f => f ?? ""));
        }
    }
}
