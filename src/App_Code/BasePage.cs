/*
 * Gives pages a per-request view of the signed-in user: CurrentUser reads the page's identity, and
 * DisplayName loads that user's nickname from the user table.
 */
using System.Web.UI;

namespace WACommon.Web
{
    public class SignedInUser
    {
        public bool IsAuthenticated;
        public int UserId;

        public string DisplayName
        {
            get
            {
                // Runs a database query on every read, keyed by UserId.
                return new QuasaLia.WADAL.Users.User().GetModel(UserId).NickName;
            }
        }
    }

    public class BasePage : Page
    {
        public SignedInUser CurrentUser
        {
            get
            {
                var user = new SignedInUser { IsAuthenticated = User.Identity.IsAuthenticated };
                if (user.IsAuthenticated)
                {
                    // The identity name must hold the numeric user id, because int.Parse throws on
                    // anything else.
                    user.UserId = int.Parse(User.Identity.Name);
                }
                return user;
            }
        }
    }
}
