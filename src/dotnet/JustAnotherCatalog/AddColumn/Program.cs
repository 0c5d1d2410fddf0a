/*
 * Adds an integer "Size" column to the scratch database's Invoices table through SMO, then prints
 * the captured ALTER statements and the table's script.
 */
using System;
using System.Collections.Specialized;

using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;


namespace AddColumn {
	class Program {
		static void Main(string[] args) {

			Server srv = new Server();
			Database db = srv.Databases["scratch"];
			// CaptureSql records the statements SMO generates instead of running them, so the
			// later Alter fills CapturedSql rather than changing the server.
			srv.ConnectionContext.SqlExecutionModes =
				SqlExecutionModes.CaptureSql;

			Table myTable = db.Tables["Invoices"];

			Column extra = new Column(myTable, "Size", DataType.Int);
			myTable.Columns.Add(extra);
			myTable.Alter();

			foreach (string s in srv.ConnectionContext.CapturedSql.Text) {
				Console.WriteLine(s);
			}

			Scripter scrp = new Scripter(srv);
			ScriptingOptions so = new ScriptingOptions();

			// The returned collection holds the generated script text, which is printed in order.
			StringCollection sc = scrp.Script(new SqlSmoObject[] { myTable });

			foreach (string st in sc) {
				Console.WriteLine(st);
			}
		}
	}
}
