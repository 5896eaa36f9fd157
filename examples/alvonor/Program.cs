/*
 * Drives the alvonor data layer against one MySQL table named on the command line. The base BLL is
 * generic over a model whose [Table] attribute names the table, so a subclass of ExampleRow is
 * emitted for each run. The BLL is then created by reflection and used through dynamic, so every
 * BLL call binds at run time. Raw-SQL statements come before and after the typed calls to show the
 * table's state.
 */
using System;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;
using alvonor;
using ixnotia.Util;
using MySql.Data.MySqlClient;

namespace AlvonorExample
{
    /// <summary>Columns of the example table; the table name comes from the command line.</summary>
    public class ExampleRow
    {
        /// <summary>
        /// These property names match the columns created below and the field lists passed to the
        /// BLL.
        /// </summary>
        public int Id { get; set; }
        public string sName { get; set; }
        public int nQty { get; set; }
        public string sTime { get; set; }
    }

    /// <summary>
    /// Usage: alvonor-example [table]. Connection: env BACKEND_MYSQL (else the local default).
    /// Creates the table if missing, then runs raw SQL (MySqlHelperEx) and the CRUD trio on it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string table = args.Length > 0 ? args[0] : "alvonor_example";
            // Backticks inside the name are doubled so the quoted identifier stays a single name;
            // for example, a`b becomes `a``b`.
            string quoted = "`" + table.Replace("`", "``") + "`";

            Console.WriteLine("-- raw SQL");
            MySqlHelperEx.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + quoted + " (Id INT AUTO_INCREMENT PRIMARY KEY, sName VARCHAR(50), nQty INT, sTime DATETIME NULL)", CommandType.Text);
            Console.WriteLine("rows before: " + MySqlHelperEx.ExecuteScalar("SELECT COUNT(*) FROM " + quoted, CommandType.Text));

            // The trio maps a model to its table through [Table]; a subclass of ExampleRow carrying [Table(table)] is made at run time.
            TypeBuilder tb = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("rows"), AssemblyBuilderAccess.Run).DefineDynamicModule("rows")
                .DefineType("Row", TypeAttributes.Public, typeof(ExampleRow));
            // Attaches the [Table] and [PrimaryKey] attributes to the emitted type. This lets the
            // BLL find the table name and the key column without a hand-written class.
            tb.SetCustomAttribute(new CustomAttributeBuilder(typeof(TableAttribute).GetConstructor(new[] { typeof(string) }), new object[] { table }));
            tb.SetCustomAttribute(new CustomAttributeBuilder(typeof(PrimaryKeyAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "Id" }));
            Type rowType = tb.CreateType();
            // MySql_BaseBLL<Row> cannot be written in source because Row exists only at run time,
            // hence MakeGenericType and dynamic.
            dynamic bll = Activator.CreateInstance(typeof(MySql_BaseBLL<>).MakeGenericType(rowType));

            Console.WriteLine("-- CRUD trio on " + table);
            dynamic row = Activator.CreateInstance(rowType);
            row.sName = "apple"; row.nQty = 3; row.sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The second argument lists the columns to write. The returned id is later used to
            // read back and to delete this row.
            int id = bll.AddReturnId(row, "sName,nQty,sTime");
            row.sName = "pear"; row.nQty = 8;
            // The same object is inserted again with new values as a second row. Only sName and
            // nQty are listed, so this row gets no sTime from the model.
            bll.Add(row, "sName,nQty");
            dynamic got = bll.GetModelById(id, "Id,sName,nQty,sTime");
            Console.WriteLine($"added id {id}: {got.sName} x{got.nQty} at {got.sTime}");
            got.nQty = 5; got.sName = "not saved";
            // Only nQty is listed, so the changed sName is not written, as its value says.
            Console.WriteLine("update nQty only: " + bll.Update(got, "nQty"));
            // The filter uses a named parameter rather than concatenated text. Of this run's rows,
            // the one updated to 5 and the pear with 8 match.
            foreach (dynamic r in bll.GetModelList("Id,sName,nQty", "nQty>=@q", "Id", new[] { new MySqlParameter("@q", 4) }))
                Console.WriteLine($"  nQty>=4: {r.Id} {r.sName} x{r.nQty}");
            Console.WriteLine("count: " + bll.GetCount("", null) + ", first page of 1: " + bll.GetRowsModelList("0,1", "", null).Count + " row");
            Console.WriteLine("delete id " + id + ": " + bll.Delete(id));

            Console.WriteLine("-- raw SQL: table now");
            foreach (DataRow r in MySqlHelperEx.GetDataTable("SELECT Id, sName, nQty FROM " + quoted + " ORDER BY Id").Rows)
                Console.WriteLine($"  {r["Id"]} {r["sName"]} x{r["nQty"]}");
            return 0;
        }
    }
}
