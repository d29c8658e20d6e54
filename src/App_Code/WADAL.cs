/*
 * Maps database rows to the model classes through one generic query helper. DbHelper.Query opens a
 * new connection from the "WA" connection string on each call. It binds positional parameters and
 * fills one model per row by matching column names to field names. Table<T> builds a select-by-key
 * on top of it, and the project and user classes inherit that or pass their own SQL.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using QuasaLia.WADAL.Common;
using QuasaLia.WAModel.Projects;

namespace QuasaLia.WADAL.Common
{
    public class Location
    {
    }

    public static class DbHelper
    {
        // Binds the values to the ? in turn; fills a T from the columns named as its fields.
        public static List<T> Query<T>(string sql, params object[] values) where T : new()
        {
            var setting = ConfigurationManager.ConnectionStrings["WA"];
            var list = new List<T>();
            // The provider factory comes from the connection string's provider name, so
            // configuration, not code, picks the provider.
            using (var conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // Parameters carry no names, so the values bind by position and must follow the
                // order of the ? marks.
                foreach (var value in values)
                {
                    var param = cmd.CreateParameter();
                    param.Value = value;
                    cmd.Parameters.Add(param);
                }
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var model = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // A column with no public field of the same name is skipped, and a NULL
                        // column leaves its field at the default.
                        var field = typeof(T).GetField(reader.GetName(i));
                        if (field != null && !reader.IsDBNull(i))
                        {
                            // A nullable field converts to its underlying type: a date column read
                            // into DueDate becomes a DateTime, which is then stored as DateTime?.
                            field.SetValue(model, Convert.ChangeType(reader[i], Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType));
                        }
                    }
                    list.Add(model);
                }
            }
            return list;
        }
    }

    // Reads the table named as T by its integer primary key.
    public class Table<T> where T : new()
    {
        public T GetModel(int id)
        {
            // Returns default(T), which is null for the model classes, when no row has that key.
            return DbHelper.Query<T>("SELECT * FROM " + typeof(T).Name + " WHERE rowid=?", id).FirstOrDefault();
        }
    }
}

namespace QuasaLia.WADAL.Projects
{
    public class Project : Table<WAModel.Projects.Project>
    {
        public List<ProjectShowModel> GetProjectShowModelList(string strWhere, int pageIndex, int pageSize)
        {
            // pageIndex is one-based, so page 3 with size 10 binds LIMIT 10 OFFSET 20. pageSize
            // goes first to match the order of the marks.
            return DbHelper.Query<ProjectShowModel>("SELECT * FROM Project WHERE " + strWhere + " ORDER BY ProjectID LIMIT ? OFFSET ?", pageSize, (pageIndex - 1) * pageSize);
        }
    }

    public class ProjectBack : Table<WAModel.Projects.ProjectBack>
    {
    }

    public class ProjectReward : Table<WAModel.Projects.ProjectReward>
    {
    }
}

namespace QuasaLia.WADAL.Users
{
    public class User : Table<WAModel.Users.User>
    {
    }

    public class Message
    {
        public void Add(WAModel.Users.Message model)
        {
            // The leading NULL fills the first column, and the eight values must follow the
            // table's remaining column order. The empty result list is discarded.
            DbHelper.Query<object>("INSERT INTO Message VALUES (NULL, ?, ?, ?, ?, ?, ?, ?, ?)",
                model.From, model.To, model.ProjectId, model.Content, model.CreatedBy, model.MsgCategory, model.Status, model.CreatedTime);
        }
    }
}
