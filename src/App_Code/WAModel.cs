/*
 * Plain row models whose public field names are the column names DbHelper.Query matches and whose
 * class names are the table names Table<T> selects from. The two enums hold one member each.
 */
using System;

namespace QuasaLia.WAModel.Projects
{
    public class Project
    {
        public int ProjectID;
        public int CategoryID;
        public int UserID;
        public string ProjectName;
        public string Description;
        public string ADContent;
        public string ADPhoto;
        public string CreationCode;
        public DateTime? DueDate;
    }

    /// <summary>
    /// It has no fields of its own, but GetField finds the public fields it inherits from Project,
    /// so it fills the same columns.
    /// </summary>
    public class ProjectShowModel : Project
    {
    }

    public class ProjectBack
    {
        public int BackID;
        /// <summary>
        /// Nullable, so a NULL column leaves it null rather than zero.
        /// </summary>
        public int? ProjectID;
        public int? RewardID;
        public decimal Amount;
    }

    public class ProjectReward
    {
        public decimal Amount;
        public string Description;
    }
}

namespace QuasaLia.WAModel.Users
{
    public class User
    {
        public string NickName;
    }

    public class Message
    {
        public int From;
        public int To;
        public int ProjectId;
        public string Content;
        public string CreatedBy;
        public string MsgCategory;
        public string Status;
        /// <summary>
        /// Message.Add binds this as the eighth value, after Status.
        /// </summary>
        public DateTime CreatedTime;
    }
}

namespace QuasaLia.WAModel.Common
{
    public enum MessageCategory
    {
        PrivateMessage
    }

    public enum MessageStatus
    {
        Unread
    }
}
