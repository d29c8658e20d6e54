<%@ Control Language="C#" %>
<script runat="server">
    public QuasaLia.WAModel.Projects.Project Project;
</script>
<% if (Project != null) { %>
<a href="ProjectDetail.aspx?ProjectID=<%= Project.ProjectID %>"><%: Project.ProjectName %></a>
<% } %>
