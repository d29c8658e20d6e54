<%@ Page Language="C#" CodeFile="payforback.aspx.cs" Inherits="Project_Payforback" %>
<%@ Register TagPrefix="uc" TagName="ProjectShow" Src="ProjectShow.ascx" %>
<head runat="server"><title></title></head>
<form runat="server">
<uc:ProjectShow ID="pt1" runat="server" />
<asp:HyperLink ID="hylProjectNameTitle" runat="server" />
<asp:HyperLink ID="hylProject" runat="server"><asp:Image ID="imgProject" runat="server" /></asp:HyperLink>
<img src="<%= ADPhoto %>" />
<asp:HyperLink ID="hylProjectName" runat="server" />
<asp:Label ID="lblProjectOwner2" runat="server" />
<asp:Label ID="lblAmount" runat="server" />
<asp:Label ID="lblBackDesc" runat="server" />
<asp:Label ID="lblDueDate" runat="server" />
<asp:HyperLink ID="hylEdit" runat="server" Text="修改" />
<asp:Label ID="lblProjectOwnerMessage" runat="server" />
<asp:Label ID="lblProjectOwnerMessage1" runat="server" />
<asp:TextBox ID="txtMessageContent" runat="server" />
<asp:Button ID="btnSendMessage" runat="server" Text="发送" OnClick="btnSendMessage_Click" />
<uc:ProjectShow ID="UCProject1" runat="server" />
<uc:ProjectShow ID="UCProject2" runat="server" />
<uc:ProjectShow ID="UCProject3" runat="server" />
<uc:ProjectShow ID="UCProject4" runat="server" />
</form>
