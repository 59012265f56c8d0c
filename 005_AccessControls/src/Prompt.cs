using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BSDemo
{
    /// <summary>Small pick-list dialogs.</summary>
    public static class Prompt
    {
        /// <summary>
        /// Shows the query's rows as "key:text" with check boxes; OK gives the checked items joined
        /// by the separator Suprema.Util.delimiterCharsNoTimeNoDotNoSpace splits on, Cancel gives "".
        /// </summary>
        public static string GeneralSerachDialog(string query, string keyField, string textField, string caption)
        {
            char sep = Suprema.Util.delimiterCharsNoTimeNoDotNoSpace[0];
            using (var form = new Form { Text = caption, Width = 360, Height = 420, StartPosition = FormStartPosition.CenterParent,
                                         MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var list = new CheckedListBox { Name = "lst_Items", Dock = DockStyle.Fill, CheckOnClick = true };
                var ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Left = 170, Top = 8 };
                var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 255, Top = 8 };
                var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
                buttons.Controls.AddRange(new Control[] { ok, cancel });
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                DataTable table = GlobalCls.T11.OpenRecordSet(query);
                if (table != null)
                    foreach (DataRow row in table.Rows)
                        // The separator is kept out of the text so a name cannot split an item.
                        list.Items.Add(GlobalCls.T11.AsstringF(row[keyField]) + ":" + GlobalCls.T11.AsstringF(row[textField]).Replace(sep, ' '));
                GlobalCls.SetFormThems(form);

                if (form.ShowDialog() != DialogResult.OK) return "";
                return string.Join(sep.ToString(), list.CheckedItems.Cast<object>().Select(i => i.ToString()));
            }
        }
    }
}
