/*
 * Shows the signed-in director's projects eight per page in a DataList with first, previous, next
 * and last buttons, and lets the director create a new project. The current page number lives in
 * ViewState through index. FillDL1 rereads the projects from AP on every request, so the list is
 * bound on each load and again after any handler that changes index or adds a project.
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

public partial class Directors_Default : System.Web.UI.Page
{
    AuditionBuilderProperty AP = new AuditionBuilderProperty();

    public int index
    {
        get
        {
            // A page that has never been paged starts at page 0.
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
        if (Session["userid"] != null)
        {
            FillDL1();
        }
        else
        {
            Response.Redirect("~/Visitor/auditionbuilder.aspx");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        AP.project_name = TextBox1.Text;
        AP.place = TextBox2.Text;
        AP.startdate = Convert.ToDateTime(TextBox3.Text);
        AP.enddate = Convert.ToDateTime(TextBox4.Text);
        AP.director_id = Convert.ToInt16(Session["userid"].ToString());
        AP.project_desc = TextBox5.Text;
        // The list is rebound after saving so the new project appears; Page_Load already bound it
        // once before this handler ran.
        AP.CreateProject(AP);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Project Successfully Created');", true);
        FillDL1();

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

    private void FillDL1()
    {
        DataTable dt;
        dt = AP.GetProjectbydirectorid(Convert.ToInt16(Session["userid"].ToString()));
        // With no projects nothing is bound, and the paging buttons keep their previous
        // visibility.
        if (dt.Rows.Count > 0)
        {

            PagedDataSource objPds = new PagedDataSource();
            objPds.DataSource = dt.DefaultView;
            objPds.AllowPaging = true;
            //.........maximum number od rows Dispayed at a page........
            objPds.PageSize = 8;
            objPds.CurrentPageIndex = index;
            // Stored so btnlast1_Click can jump there; for example 20 projects give PageCount 3
            // and LastPage 2, whose page shows rows 17 to 20.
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
        index = Convert.ToInt32(ViewState["LastPage"]);
        FillDL1();
    }
}
