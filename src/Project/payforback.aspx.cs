/*
 * Renders a confirmation page for one pledge, chosen by the BackID query value, and lets the
 * visitor send a private message to the project's owner. On the first request, ShowBack loads the
 * pledge, its project, the owner and the chosen reward through the data-access objects. It then
 * fills the page controls and up to four related projects from the same category. The project ID
 * is kept in view state so that btnSendMessage_Click, which runs on a later postback, can look up
 * the owner and address the message.
 */
using WACommon.Web;
using QuasaLia.WADAL.Common;
using QuasaLia.WADAL.Projects;
using QuasaLia.WADAL.Users;
using QuasaLia.WAModel.Projects;
using QuasaLia.WAModel.Common;
using QuasaLia.WAModel.Users;
using System.Collections.Generic;
using System;

public partial class Project_Payforback : BasePage
{
    QuasaLia.WADAL.Projects.Project projectDAL = new QuasaLia.WADAL.Projects.Project();
    QuasaLia.WADAL.Projects.ProjectBack backDAL = new QuasaLia.WADAL.Projects.ProjectBack();
    QuasaLia.WADAL.Projects.ProjectReward rewardDAL = new QuasaLia.WADAL.Projects.ProjectReward();
    QuasaLia.WADAL.Users.User userDAL = new QuasaLia.WADAL.Users.User();
    QuasaLia.WADAL.Common.Location dalLoc = new QuasaLia.WADAL.Common.Location();
    QuasaLia.WADAL.Users.Message msgDAL = new QuasaLia.WADAL.Users.Message();

    /// <summary>
    /// Survives postbacks through view state and reads as 0 until ShowBack stores the loaded
    /// project's ID.
    /// </summary>
    public int ProjectID
    {
        get
        {
            if (ViewState["ProjectID"] != null)
            {
                return (int.Parse(ViewState["ProjectID"].ToString()));
            }
            else
            {
                return 0;
            }
        }
        set
        {
            ViewState["ProjectID"] = value ;
        }
    }

    public string ADPhoto
    {
        get
        {
            if (ViewState["ADPhoto"] != null)
            {
                return (ViewState["ADPhoto"].ToString());
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["ADPhoto"] =value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without a BackID nothing is loaded, so the labels stay empty and ProjectID stays 0.
            if (Request["BackID"] != null)
            {
                ShowBack(int.Parse(Request["BackID"]));
            }
        }
    }

    private void ShowBack(int backId)
    {
        QuasaLia.WAModel.Projects.ProjectBack projectBack = backDAL.GetModel(backId);
        QuasaLia.WAModel.Projects.Project project = projectDAL.GetModel(projectBack.ProjectID.Value);
      
        // Related projects are filtered by the current project's category, and the branches below
        // fill one control per returned item; a count of zero, or above four, leaves every
        // related-project control unset.
        List<ProjectShowModel> prolist =projectDAL.GetProjectShowModelList("CategoryID="+project.CategoryID,1,4);
        if (prolist.Count == 1)
        {
            UCProject1.Project = prolist[0];
        }
        else if (prolist.Count == 2)
        {
            UCProject1.Project = prolist[0];
            UCProject2.Project = prolist[1];
        }
        else if (prolist.Count == 3)
        {
            UCProject1.Project = prolist[0];
            UCProject2.Project = prolist[1];
            UCProject3.Project = prolist[2];
        }
        else if (prolist.Count == 4)
        {
            UCProject1.Project = prolist[0];
            UCProject2.Project = prolist[1];
            UCProject3.Project = prolist[2];
            UCProject4.Project = prolist[3];
        }
        
        this.Title = project.Description;
        pt1.Project = project;
        ProjectID = project.ProjectID;
        this.Title = project.ADContent;
        this.ADPhoto = project.ADPhoto; 
        this.hylProjectName.Text = Server.HtmlEncode(project.ProjectName);
        this.hylProjectName.NavigateUrl = "ProjectDetail.aspx?ProjectID=" + project.ProjectID;
        this.hylProject.NavigateUrl = "ProjectDetail.aspx?ProjectID=" + project.ProjectID;
        // The thumbnail path joins creation code, category ID and user ID, then a size suffix; for
        // example, code "abc", category 3 and user 12 give "ProjectPics/abc312105X80.jpg".
        this.imgProject.ImageUrl = "ProjectPics/" + project.CreationCode + project.CategoryID + project.UserID + "105X80.jpg";
        // The owner's nickname is HTML-encoded once and reused in three labels.
        string nickname = Server.HtmlEncode(userDAL.GetModel(project.UserID).NickName);
        this.lblProjectOwner2.Text = nickname;
        this.lblAmount.Text = "￥"+projectBack.Amount.ToString();
        this.hylProjectNameTitle.Text = Server.HtmlEncode(project.ProjectName);
        this.hylProjectNameTitle.NavigateUrl = "../Project/ProjectDetail.aspx?ProjectID=" + project.ProjectID;
        this.lblDueDate.Text = project.DueDate.Value.ToString();
        QuasaLia.WAModel.Projects.ProjectReward reward = rewardDAL.GetModel(projectBack.RewardID.Value);
        // A null reward gets a fixed zero-amount text instead of a reward's amount and
        // description.
        if (reward != null)
        {
            this.lblBackDesc.Text = "￥" + reward.Amount.ToString() + ", " + reward.Description.ToString();
        }
        else
        {
            this.lblBackDesc.Text = "￥0, 不，谢谢。我只想帮助这个项目。";
        }
        // Long text keeps its full version in the tooltip and is cut to 70 characters; an
        // 80-character text becomes its first 67 characters plus "...".
        if (lblBackDesc.Text.Length > 70)
        {
            lblBackDesc.Attributes.Add("title", lblBackDesc.Text.Trim());
            lblBackDesc.Text = lblBackDesc.Text.Substring(0, 67) + "...";
        }
        // The edit link reopens the pledge form with the same BackID.
        hylEdit.NavigateUrl = "BackProject.aspx?BackID=" + projectBack.BackID;
        lblProjectOwnerMessage.Text = nickname;
        lblProjectOwnerMessage1.Text = nickname;
    }

    protected void btnSendMessage_Click(object sender, EventArgs e)
    {
        // Anonymous visitors are sent to the login page, and the typed message is not saved.
        if (CurrentUser.IsAuthenticated)
        {
            QuasaLia.WAModel.Users.Message message = new QuasaLia.WAModel.Users.Message();
            message.Content = txtMessageContent.Text;
            message.CreatedBy = CurrentUser.DisplayName;
            message.CreatedTime = DateTime.Now;
            message.From = CurrentUser.UserId;
            message.MsgCategory = MessageCategory.PrivateMessage.ToString();
            message.Status = MessageStatus.Unread.ToString();
            message.ProjectId = ProjectID;
            // The recipient is the owner of the project whose ID ShowBack stored in view state.
            message.To = projectDAL.GetModel(ProjectID).UserID;
            msgDAL.Add(message);

            // The box is emptied after saving, so the returned page shows a blank input.
            txtMessageContent.Text = string.Empty;
        }
        else
        {
            Response.Redirect("../Account/Login.aspx?MainTab=UserLogin");
        }
    }
}
