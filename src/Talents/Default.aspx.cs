/*
 * Lists every project eight per page for a signed-in talent and lets them apply to one with a
 * message. An "apply" command on a list item stores its argument in Session["projectid"] and opens
 * a popup. sdbtn_Click then reads that value, together with Session["userid"], to create the
 * audition, so the popup has to be opened from an item first. The page number is kept in ViewState
 * through index, and FillDL1 rebinds from AP on each load and after each paging click.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Talents_Default : System.Web.UI.Page
{
    AuditionBuilderProperty AP = new AuditionBuilderProperty();

    public int index
    {
        get
        {
            if (ViewState["index"] == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(ViewState["index"].ToString());
            }
        }
        set
        {
            ViewState["index"] = value;
        }
    }


    protected void Page_Load(object sender, System.EventArgs e)
    {

        // This runs on postbacks too, so the list is bound once before any click handler updates
        // index and binds it again.
        if (Session["userid"] != null)
        {

            FillDL1();

        }
        else
        {
            Response.Redirect("~/Visitor/auditionbuilder.aspx");
        }
    }

    protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {

    }
    protected void btnfirst1_Click(object sender, System.EventArgs e)
    {
        index = 0;
        FillDL1();
    }

    protected void btnprev1_Click(object sender, System.EventArgs e)
    {
        index -= 1;
        FillDL1();
    }

    protected void btnnext1_Click(object sender, System.EventArgs e)
    {
        index += 1;
        FillDL1();
    }

    protected void LinkButton1_Click(object sender, System.EventArgs e)
    {

    }

    protected void DataList1_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
    {

        if (e.CommandName == "apply")
        {
            Session["projectid"] = e.CommandArgument.ToString();
            ModalPopupExtender1.Show();
        }

    }

    private void FillDL1()
    {
        DataTable dt;
        dt = AP.GetProjectData();

        if (dt.Rows.Count > 0)
        {

            PagedDataSource objPds = new PagedDataSource();

            objPds.DataSource = dt.DefaultView;

            objPds.AllowPaging = true;
            //.........maximum number od rows Dispayed at a page........
            objPds.PageSize = 8;
            // Example: with 10 projects and index 1, this page shows rows 9 and 10, and the next
            // and last buttons are hidden.
            objPds.CurrentPageIndex = index;

            ViewState["LastPage"] = objPds.PageCount - 1;

            DataList1.DataSource = objPds;
            DataList1.DataBind();

            //.........next and previous buttons controls...........
            btnprev1.Visible = !objPds.IsFirstPage;
            btnnext1.Visible = !objPds.IsLastPage;

            btnfirst1.Visible = !objPds.IsFirstPage;
            btnlast1.Visible = !objPds.IsLastPage;

        }
    }
    protected void btnlast1_Click(object sender, System.EventArgs e)
    {
        // LastPage comes from the most recent FillDL1 call that found projects.
        index = Convert.ToInt32(ViewState["LastPage"]);
        FillDL1();
    }

    protected void sdbtn_Click(object sender, EventArgs e)
    {
        AP.audition_desc = sdmsg.Text;
        AP.project_id = Convert.ToInt16(Session["projectid"].ToString());
        // Both ids go through Convert.ToInt16, so each must be a number that fits in 16 bits.
        AP.user_id = Convert.ToInt16(Session["userid"].ToString());
        AP.CreateAudition(AP);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Audition Successfully Created');", true);

    }
}
