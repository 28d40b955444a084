// Stand-in for the Access (Jet) database engine, used where no Jet OLE DB provider is registered (Mono, Linux).
// A database file here is not an .mdb but a DataSet written as XML with its schema
// (DataSet.WriteXml(file, XmlWriteMode.WriteSchema)): one table per Access table, with the columns typed as Access
// gives them to .NET (Long -> Int32, Integer -> Int16, Double, Text -> String, Date -> DateTime, Yes/No -> Boolean).
// It answers only the statement the programs send: SELECT * FROM <table>.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace AccessStub
{
    public class AccessDatabase
    {
        static readonly Regex selectAll = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[?([^\]\s;]+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
        readonly DataSet data = new DataSet();

        /// <summary>Opens the database file; a missing file throws, as Jet does.</summary>
        public AccessDatabase(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Could not find file '" + fileName + "'.", fileName);
            data.ReadXml(fileName, XmlReadMode.ReadSchema);
        }

        /// <summary>
        /// Runs SELECT * FROM table and adds the rows to the data set in a new table named "Table", as a data adapter
        /// does; returns the number of rows. An unknown table throws, as Jet does.
        /// </summary>
        public int Fill(DataSet dataSet, string selectCommand)
        {
            Match m = selectAll.Match(selectCommand);
            if (!m.Success)
                throw new NotSupportedException("Only SELECT * FROM <table> is answered: " + selectCommand);
            string name = m.Groups[1].Value;
            if (!data.Tables.Contains(name))
                throw new InvalidOperationException("The Microsoft Jet database engine cannot find the input table or query '" + name + "'.");
            DataTable table = data.Tables[name].Copy();
            table.TableName = dataSet.Tables.Contains("Table") ? "Table" + dataSet.Tables.Count : "Table";
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
