using System;
using System.Data;
using Microsoft.Win32;

namespace AccessReader
{
    /// <summary>
    /// The connection the reader opens: OLE DB through the Jet provider where it is registered, otherwise the
    /// stand-in Access engine (stubs/Access) on the file named by "Data Source=".
    /// </summary>
    class OleDbConnection : IDisposable
    {
        private readonly string connectionString;
        internal System.Data.OleDb.OleDbConnection Jet;
        internal AccessStub.AccessDatabase Engine;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        static bool JetRegistered()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("Microsoft.Jet.OLEDB.4.0"))
                return key != null;
        }

        public void Open()
        {
            if (JetRegistered())
            {
                Jet = new System.Data.OleDb.OleDbConnection(connectionString);
                Jet.Open();
                return;
            }
            System.Data.Common.DbConnectionStringBuilder builder = new System.Data.Common.DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Engine = new AccessStub.AccessDatabase((string)builder["Data Source"]);
        }

        public void Dispose()
        {
            if (Jet != null)
                Jet.Dispose();
        }
    }

    /// <summary>
    /// Fills a data set with the rows of a SELECT through the connection's engine.
    /// </summary>
    class OleDbDataAdapter : IDisposable
    {
        private readonly string selectCommand;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommand, OleDbConnection connection)
        {
            this.selectCommand = selectCommand;
            this.connection = connection;
        }

        public int Fill(DataSet dataSet)
        {
            if (connection.Jet != null)
                using (System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(selectCommand, connection.Jet))
                    return adapter.Fill(dataSet);
            return connection.Engine.Fill(dataSet, selectCommand);
        }

        public void Dispose()
        {
        }
    }
}
