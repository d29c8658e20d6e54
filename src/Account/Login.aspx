<%-- Stand-in for the site's sign-in: signs in the user given as UserID, no password. --%>
<%@ Page Language="C#" %>
<%
    if (Request["UserID"] != null)
    {
        FormsAuthentication.RedirectFromLoginPage(Request["UserID"], false);
    }
%>
