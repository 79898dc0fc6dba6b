using System;
using System.Data;

namespace Server0
{
    /// <summary>
    /// Typed DataSet of the configuration file: the task groups, their tasks, the e-mail
    /// notifications and the mail account that sends them.
    /// </summary>
    public class dsConfiguration : DataSet
    {
        public dsConfiguration()
        {
            DataSetName = "dsConfiguration";
            TaskGroup = new ConfigurationDataTable("TaskGroup", "Name", "Description", "ExecutionTime:DateTime", "MailNotificationId:Int32");
            Task = new ConfigurationDataTable("Task", "TaskGroupId:Int32", "Name", "ExeFilePath", "Parameters");
            MailNotifications = new ConfigurationDataTable("MailNotifications", "Subject", "Body", "Receptor");
            MailConfiguration = new ConfigurationDataTable("MailConfiguration", "Server", "Port", "Login", "Password", "Sender", "DisplayName");
            Tables.AddRange(new DataTable[] { TaskGroup, Task, MailNotifications, MailConfiguration });
        }

        public ConfigurationDataTable TaskGroup { get; }
        public ConfigurationDataTable Task { get; }
        public ConfigurationDataTable MailNotifications { get; }
        public ConfigurationDataTable MailConfiguration { get; }

        /// <summary>
        /// A table with an auto-increment Id starting at 1 and the given columns, each written
        /// "Name" (text) or "Name:Type".
        /// </summary>
        public class ConfigurationDataTable : DataTable
        {
            public ConfigurationDataTable(string name, params string[] columns) : base(name)
            {
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AutoIncrementStep = 1;
                PrimaryKey = new DataColumn[] { id };
                foreach (string column in columns)
                {
                    string[] parts = column.Split(':');
                    Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
                }
            }

            public int Count
            {
                get { return Rows.Count; }
            }
        }
    }
}
