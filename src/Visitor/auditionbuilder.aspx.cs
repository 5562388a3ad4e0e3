// Stands in for the larger program's sign-in: whoever gives a user id is signed in as that user.
using System;

public partial class Visitor_auditionbuilder : System.Web.UI.Page
{
    protected void Button1_Click(object sender, EventArgs e)
    {
        Session["userid"] = TextBox1.Text;
    }
}
