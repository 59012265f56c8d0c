/*
 * Edits one access-level record. The constructor loads the row matching the given ID into the text
 * boxes and the door and schedule lists, or shows 0 for a new record. The two add buttons append
 * IDs picked in a search dialog to those lists. Save builds both an INSERT and an UPDATE
 * statement, runs the one matching whether the ID already exists, and closes the form on success.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Suprema;
using BSDemo;

namespace AccessControls
{
public partial class Acceee_Level_Editor : Form
{
    /// <summary>
    /// A passed ID that converts to zero opens the form for a new record; any other value loads
    /// that record.
    /// </summary>
    public Acceee_Level_Editor(string Access_Level_ID)
    {
        InitializeComponent();
        GlobalCls.SetFormThems(this);

        // The condition is built for every ID but used only in the nonzero branch below.
        string Condstr = " where (Access_Level_ID=" + GlobalCls.T11.currAsStrF(Access_Level_ID) + " )";

        if (GlobalCls.T11.AscurrencyF(Access_Level_ID) != 0)
        {
            DataTable rs;

            rs = GlobalCls.T11.OpenRecordSet("Select * From ACess_Level " + Condstr);

            // If several rows match, the last one's values stay in the controls; if none match,
            // the fields stay empty.
            foreach (DataRow row in rs.Rows)
            {
                txt_Access_Level_ID.Text = GlobalCls.T11.currAsStrF(row["Access_Level_ID"]);
                txt_Access_Level_NAme.Text = GlobalCls.T11.AsstringF(row[GlobalCls.T11.BiStr("Access_Level_Name", "Access_Level_Name")]);
                txt_Descreption.Text = GlobalCls.T11.AsstringF(row["DSCR"]);
                // The stored door and schedule ID strings are handed over with the delimiter set
                // so the checked lists can be filled from them.
                GlobalCls.listDataFill(ref ch_Door_ID_ID, GlobalCls.T11.AsstringF(row["Door_IDs"]), Suprema.Util.delimiterChars2);
                GlobalCls.listDataFill(ref ch_Schedule_ID, GlobalCls.T11.AsstringF(row["Schedule_IDs"]), Suprema.Util.delimiterChars2);
            }
        }

        if (GlobalCls.T11.AscurrencyF(Access_Level_ID) == 0)
        {
            // Showing 0 makes the save step request a fresh ID instead of reusing one.
            txt_Access_Level_ID.Text = "0";
        }

    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Disposing closes the form without writing anything.
        this.Dispose();
    }

    private void btn_Add_Schedule_Click(object sender, EventArgs e)
    {

        String STR_Query = " Select  Schedule_ID," + GlobalCls.T11.BiStr("NM", "NM") + " From  Schedules  ";

        string selectedUsers = Prompt.GeneralSerachDialog(STR_Query, "Schedule_ID", GlobalCls.T11.BiStr("NM", "NM"), "Get Schedule ids ");
        // A blank or whitespace-only result means nothing was picked, so the list is left
        // unchanged.
        if (selectedUsers.Trim() != "")
        {
            string[] columns = selectedUsers.Split(Suprema.Util.delimiterCharsNoTimeNoDotNoSpace);
            foreach (string ss in columns)
            {
                // Only the part before the first time-delimiter character of each entry is kept as
                // the ID.
                this.ch_Schedule_ID.Items.Add(ss.Split(Suprema.Util.delimiterCharsTime)[0]);
            }
        }


    }

    private void btnAdd_Door_Click(object sender, EventArgs e)
    {

        String STR_Query = " Select  Door_id," + GlobalCls.T11.BiStr("Door_name", "Door_name") + " From  door  ";

        string selectedUsers = Prompt.GeneralSerachDialog(STR_Query, "Door_id", GlobalCls.T11.BiStr("Door_name", "Door_name"), "Get Door_ids ");
        if (selectedUsers.Trim() != "")
        {
            string[] columns = selectedUsers.Split(Suprema.Util.delimiterCharsNoTimeNoDotNoSpace);
            foreach (string ss in columns)
            {
                // Door entries are cut the same way as schedule entries, keeping the part before
                // the first time delimiter.
                this.ch_Door_ID_ID.Items.Add(ss.Split(Suprema.Util.delimiterCharsTime)[0]);
            }
        }


    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        String STR_Access_Level_ID = GlobalCls.T11.currAsStrF(txt_Access_Level_ID.Text);
        // An ID of zero marks a new record, so the next free ID from the table is used instead.
        if (GlobalCls.T11.AscurrencyF(STR_Access_Level_ID) == 0)
            STR_Access_Level_ID = GlobalCls.T11.currAsStrF(GlobalCls.T11.GetNextID("ACess_Level", "Access_Level_ID", ""));

        // Both lists are stored as one string joined with "|", and DEL is written as 0 on insert
        // and on update.
        String S_INSERT = "Insert Into   [ACess_Level]([Access_Level_ID] , [Access_Level_Name] , [DSCR] ,[DEL] , [Door_IDs] , [Schedule_IDs]) Values(" + STR_Access_Level_ID + " , " + GlobalCls.T11.QuotedStr(GlobalCls.T11.AsstringF(txt_Access_Level_NAme.Text)) + " ," + GlobalCls.T11.QuotedStr(GlobalCls.T11.AsstringF(txt_Descreption.Text)) + " ,0 , " + GlobalCls.T11.QuotedStr(GlobalCls.listDataTostr(this.ch_Door_ID_ID, "|", false)) + "," + GlobalCls.T11.QuotedStr(GlobalCls.listDataTostr(this.ch_Schedule_ID, "|", false)) + ") ";
        String S_UPDATE = " Update [ACess_Level] " +
            "  Set [ACess_Level].[Access_Level_ID]=" + STR_Access_Level_ID + "  ,  [ACess_Level].[Access_Level_Name]=  " + GlobalCls.T11.QuotedStr(GlobalCls.T11.AsstringF(txt_Access_Level_NAme.Text)) + ",  [ACess_Level].[DSCR]=  " + GlobalCls.T11.QuotedStr(GlobalCls.T11.AsstringF(txt_Descreption.Text)) + "," +
            "  [ACess_Level].[DEL]= 0 ,  [ACess_Level].[Door_IDs]=" + GlobalCls.T11.QuotedStr(GlobalCls.listDataTostr(this.ch_Door_ID_ID, "|", false)) + "  ,  [ACess_Level].[Schedule_IDs]=  " + GlobalCls.T11.QuotedStr(GlobalCls.listDataTostr(this.ch_Schedule_ID, "|", false)) + " where  Access_Level_ID=" + GlobalCls.T11.currAsStrF(STR_Access_Level_ID);

        // The UPDATE runs when a lookup of this ID returns a value above zero; otherwise the
        // INSERT runs.
        if (GlobalCls.T11.Exec_S(GlobalCls.T11.IIf((GlobalCls.T11.AscurrencyF(GlobalCls.T11.DLookup("ACess_Level", "Access_Level_ID", "Access_Level_ID=" + STR_Access_Level_ID)) > 0), S_UPDATE, S_INSERT)))
        {
            MessageBox.Show("done");
            this.Dispose();
        }
        else
        {
            // On failure the form stays open with its values, so the user can try saving again.
            MessageBox.Show("Error Saving Data");
        }
    }
}
}
