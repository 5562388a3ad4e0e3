using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

/// <summary>
/// The pages' data class: the fields they fill from the form, and one SQL statement a method on the
/// database that the ConnectionString setting of Web.config names.
/// </summary>
public class AuditionBuilderProperty
{
    public string project_name, place, project_desc, audition_desc;
    public DateTime startdate, enddate;
    public int director_id, project_id, user_id;

    public void CreateProject(AuditionBuilderProperty AP)
    {
        Run("insert into project (project_name, place, startdate, enddate, director_id, project_desc) values (@0, @1, @2, @3, @4, @5)",
            AP.project_name, AP.place, AP.startdate, AP.enddate, AP.director_id, AP.project_desc);
    }

    public DataTable GetProjectbydirectorid(int director_id)
    {
        return Run("select * from project where director_id = @0 order by project_id", director_id);
    }

    public DataTable GetProjectData()
    {
        return Run("select * from project order by project_id");
    }

    public void CreateAudition(AuditionBuilderProperty AP)
    {
        Run("insert into audition (project_id, user_id, audition_desc) values (@0, @1, @2)", AP.project_id, AP.user_id, AP.audition_desc);
    }

    public DataTable GetSortlistbyDirector(int director_id, int project_id)
    {
        return Run("select a.user_id, a.audition_desc from audition a join project p on p.project_id = a.project_id where p.director_id = @0 and a.project_id = @1 order by a.audition_id",
            director_id, project_id);
    }

    public void SendMail(int sender_id, int receiver_id, string mailmsg)
    {
        Run("insert into mail (sender_id, receiver_id, mailmsg) values (@0, @1, @2)", sender_id, receiver_id, mailmsg);
    }

    /// <summary>
    /// Runs sql with args as its parameters @0, @1, ...; returns the rows it selects, if any.
    /// </summary>
    private static DataTable Run(string sql, params object[] args)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@" + i, args[i]);
            }
            new MySqlDataAdapter(cmd).Fill(dt);
        }
        return dt;
    }
}
