/*
 * Lets a signed-in user pick one of their projects from a drop-down and see its shortlist in a
 * paged grid, then open a profile, open photos, or send a message from a popup. Session["userid"]
 * drives both queries and the sender. A grid row's "sendmail" command stores that row's argument
 * in Session["tid"], and sdbtn_Click later reads it, so the popup has to be opened from a row
 * before a message is sent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;



public partial class Agents_Default2 : System.Web.UI.Page
{
    AuditionBuilderProperty AP = new AuditionBuilderProperty();


    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's drop-down selection across postbacks;
        // a visitor with no session is sent to the public audition page instead.
        if (!IsPostBack)
        {
            if (Session["userid"] != null)
            {
                FillProjectdrpl();
                Label9.Visible = true;
                
            }
            else
            {
                Response.Redirect("~/Visitor/auditionbuilder.aspx");
            }
        }
    }
    private void FillProjectdrpl()
    {
        DropDownList1.DataSource = AP.GetProjectbydirectorid(Convert.ToInt16(Session["userid"].ToString()));
        DropDownList1.DataTextField = "project_name";
        DropDownList1.DataValueField = "project_id";
        DropDownList1.DataBind();
        ListItem item = new ListItem();
        item.Text = "Select Project";
        item.Value = "0";

        // Inserted after DataBind because binding replaces the list; value 0 stands for no project
        // chosen.
        DropDownList1.Items.Insert(0, item);
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid keeps no data between requests, so after the page index moves it must be
        // rebound from the current drop-down selection.
        GridView1.PageIndex = e.NewPageIndex;
        FillTalentGrid();
    }
    private void FillTalentGrid()
    {
        GridView1.DataSource = AP.GetSortlistbyDirector(Convert.ToInt16(Session["userid"].ToString()), Convert.ToInt16(DropDownList1.SelectedItem.Value));
        GridView1.DataBind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label9.Visible = false;
        FillTalentGrid();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "moreinfo")
        {
            AP.user_id = Convert.ToInt16(e.CommandArgument.ToString());
            Response.Redirect("viewprofile.aspx?UID=" + AP.user_id );
        }
        if (e.CommandName == "showphotos")
        {
            AP.user_id = Convert.ToInt16(e.CommandArgument.ToString());
            Response.Redirect("photo.aspx?PID=" + AP.user_id);
        }
        if (e.CommandName == "sendmail")
        {
            Session["tid"] = e.CommandArgument.ToString();
            this.ModalPopupExtender1.Show();
        }
    }
    protected void sdbtn_Click(object sender, EventArgs e)
    {
        int senderid = Convert.ToInt16(Session["userid"].ToString());
            int talentid = Convert.ToInt16(Session["tid"].ToString());
            String mailmsg = sdmsg.Text;
            AP.SendMail(senderid, talentid, mailmsg);
        Response.Write("<script javascript>alert('Successfully Mail Send');</script>");
    }
}
