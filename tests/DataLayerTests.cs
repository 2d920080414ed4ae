/*
 * Tests the table classes, their controllers and collections, and the DBAH grid and combo, each on
 * its own SQLite file made from mbplusdata.sql. xUnit builds a new instance for each test: the
 * constructor creates and fills the file and makes it the default connection of the LanteLio
 * provider, and Dispose deletes it, so each test starts from the script's rows. Much of the work
 * is done by reflection over controller and collection types, so the same checks run on every
 * table they cover. Val builds argument values from parameter types, and Check compares what was
 * written with the properties read back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBAccessHelp;
using LanteLio;
using SubSonic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The table classes and controllers against a fresh SQLite file made from mbplusdata.sql.
    /// </summary>
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each test instance its own file in the temp folder.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), "datalayer" + Guid.NewGuid().ToString("N") + ".db");

        public DataLayerTests()
        {
            // Made the way DataManipulation.CreateEmptyDataBaseFile makes it: the whole script as one command.
            SQLiteConnection.CreateFile(_file);
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + _file))
            {
                cn.Open();
                // The script is run whole as a single command on the new file.
                new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mbplusdata.sql")), cn).ExecuteNonQuery();
            }
            // The default connection string is process-wide, so every table class and controller
            // created afterwards uses this file.
            DataService.GetInstance("LanteLio").SetDefaultConnectionString("Data Source=" + _file);
        }

        public void Dispose()
        {
            // A file still held open is left behind instead of failing the test.
            try { File.Delete(_file); } catch (IOException) { }
        }

        // Argument i of an Insert/Update: each variant gives other values, some strings and float? null.
        static object Val(Type t, int i, int variant)
        {
            // Variants are 40 apart, so the same argument never repeats across variants while
            // there are fewer than 40 columns: argument 0 gets 1, 41 and 81 in variants 0, 1 and
            // 2.
            int k = i + 1 + 40 * variant;
            // Every fourth string is null, at a different position per variant (indexes 1, 5, ...
            // in variant 0; 2, 6, ... in variant 1); the others carry a quote, as in "s1'" for
            // argument 0 of variant 0.
            if (t == typeof(string)) return i % 4 == (variant + 1) % 4 ? null : "s" + k + "'";
            // Values are returned as long so they compare equal to what the long properties read
            // back.
            if (t == typeof(long) || t == typeof(long?)) return (long)k;
            if (t == typeof(float)) return k + 0.1f;
            // Nullable floats are null only in variant 1, so the update from 1 to 2 also turns a
            // null into a value.
            if (t == typeof(float?)) return variant == 1 ? null : (float?)(k + 0.3f);
            // The date moves by k days plus variant hours and keeps its time of day, so stored
            // times are checked too.
            if (t == typeof(DateTime)) return new DateTime(2021, 1, 1, 8, 30, 15).AddDays(k).AddHours(variant);
            // Variants 0 and 2 give true and variant 1 false.
            if (t == typeof(bool)) return variant % 2 == 0;
            // Any other parameter type fails the test, naming the type.
            throw new ArgumentException(t.Name);
        }

        static List<object> Rows(object collection)
        {
            return ((IEnumerable)collection).Cast<object>().ToList();
        }

        static void Check(ParameterInfo[] args, object[] values, object row)
        {
            for (int i = 0; i < args.Length; i++)
            {
                // Relies on each Update parameter being named like the property that reads its
                // column back.
                object read = row.GetType().GetProperty(args[i].Name).GetValue(row, null);
                // The static Equals treats two nulls as equal; the message names the column and
                // both values.
                Assert.True(Equals(values[i], read), args[i].Name + ": wrote " + values[i] + ", read " + read);
            }
        }

        [Theory]
        [InlineData(typeof(Person), "person")]
        [InlineData(typeof(Provider), "provider")]
        [InlineData(typeof(Insurance), "insurance")]
        [InlineData(typeof(InsuranceAddress), "insurance_address")]
        [InlineData(typeof(SpendingAccount), "spending_account")]
        [InlineData(typeof(PersonInsurance), "person_insurance")]
        [InlineData(typeof(MedicalBill), "medical_bill")]
        [InlineData(typeof(MedicalBillPayment), "medical_bill_payment")]
        [InlineData(typeof(MedicalBillInsurance), "medical_bill_insurance")]
        [InlineData(typeof(MedicalBillSpending), "medical_bill_spending")]
        public void Controller_inserts_fetches_updates_and_deletes(Type entity, string table)
        {
            // The controller is found by name, as the entity's full name plus "Controller", in the
            // entity's assembly.
            object ctl = Activator.CreateInstance(entity.Assembly.GetType(entity.FullName + "Controller"));
            Func<string, object[], object> call = (name, args) => ctl.GetType().GetMethod(name).Invoke(ctl, args);
            // Update's first parameter is the key and the rest are the columns; Insert is called
            // with the same column values, so both are expected to take the columns in that order.
            ParameterInfo[] upd = ctl.GetType().GetMethod("Update").GetParameters();
            ParameterInfo[] cols = upd.Skip(1).ToArray();
            Func<int, object[]> values = v => cols.Select((p, i) => Val(p.ParameterType, i, v)).ToArray();
            // The key is read through the property named like Update's first parameter.
            Func<object, long> id = row => (long)entity.GetProperty(upd[0].Name).GetValue(row, null);

            // Variant 0 then variant 1 become rows a and b.
            call("Insert", values(0));
            call("Insert", values(1));
            // FetchAll is expected to return the two rows in insertion order.
            List<object> all = Rows(call("FetchAll", null));
            Assert.Equal(2, all.Count);
            Check(cols, values(0), all[0]);
            Check(cols, values(1), all[1]);
            long a = id(all[0]), b = id(all[1]);

            // Fetching by b's key returns exactly the row written with variant 1.
            Check(cols, values(1), Assert.Single(Rows(call("FetchByID", new object[] { b }))));
            // The first field of a table class is its primary key column, named as in the
            // database.
            string pk = ((Field)((Fields)entity.GetProperty("Fields").GetValue(null, null))[0]).Name;
            Check(cols, values(0), Assert.Single(Rows(call("FetchByQuery", new object[] { new Query(table).WHERE(pk, a) }))));

            // Only row a is updated with variant 2; row b must keep its variant 1 values.
            call("Update", new object[] { a }.Concat(values(2)).ToArray());
            all = Rows(call("FetchAll", null));
            Check(cols, values(2), all[0]);
            Check(cols, values(1), all[1]);

            // Delete returns true when it removes a row.
            Assert.True((bool)call("Delete", new object[] { a }));
            Assert.Equal(b, id(Assert.Single(Rows(call("FetchAll", null)))));
            // A second delete of the same key finds nothing and returns false.
            Assert.False((bool)call("Delete", new object[] { a }));
        }

        [Fact]
        public void Person_loads_by_name_or_key_and_a_missing_one_has_id_0()
        {
            // On the empty table the first insert gets id 1 and the second id 2.
            new PersonController().Insert("Bob", null, null, 0);
            new PersonController().Insert("Ann", "asthma", null, 1);
            Person ann = new Person(Person.Columns.PersonName, "Ann");
            Assert.Equal(2L, ann.PersonId);
            Assert.Equal("asthma", ann.MedicalHistory);
            Assert.Equal("Ann", new Person(2L).PersonName);
            // A missing name or key gives a person with id 0, not an exception.
            Assert.Equal(0L, new Person(Person.Columns.PersonName, "Nobody").PersonId);
            Assert.Equal(0L, new Person(9L).PersonId);
        }

        [Fact]
        public void Query_where_and_between_return_exactly_the_matching_rows()
        {
            MedicalBillSpendingController spending = new MedicalBillSpendingController();
            DateTime jan1 = new DateTime(2023, 1, 1), dec31 = new DateTime(2023, 12, 31);
            spending.Insert(1, 1, 7, jan1, "first day", null, 5f, 5f);
            spending.Insert(1, 1, 7, new DateTime(2023, 6, 15, 13, 0, 0), "june", null, 5f, 5f);
            spending.Insert(1, 1, 7, dec31.AddDays(1), "next year", null, 5f, 5f);
            spending.Insert(1, 1, 7, jan1.AddSeconds(-1), "last year", null, 5f, 5f);
            spending.Insert(1, 1, 8, new DateTime(2023, 6, 15), "other account", null, 5f, 5f);
            // Only account 7 between the two dates: the rows dated on the first day and in June
            // match; the rows one second before the range, one day after it and in account 8 do
            // not.
            Query q = new Query("medical_bill_spending").WHERE("spending_account_id", 7L).BETWEEN_AND("datepaid", jan1, dec31);
            Assert.Equal(new[] { "first day", "june" }, spending.FetchByQuery(q).Select(s => s.Checkno));

            MedicalBillController bills = new MedicalBillController();
            // Four bills in the order person 1 false, person 1 true, person 2 false, person 2
            // true, so they get ids 1 to 4.
            foreach (long person in new[] { 1L, 2L })
                foreach (bool flag in new[] { false, true })
                    bills.Insert(person, 0, "p" + person + flag, 1, "", 1, jan1, "", 1, 0, "", 0, 0, 0, 0, 0, 0, 0, 0, "", flag);
            // The forms the program uses: int values, a Comparison on the bool column, an int? id.
            Assert.Equal("p2False", Assert.Single(bills.FetchByQuery(new Query("medical_bill").WHERE("person_id", 2).AND("flag", Comparison.Equals, 0))).ServiceControlNbr);
            // Person 1 with id 2 is the second bill inserted, the one flagged true.
            Assert.Equal("p1True", Assert.Single(bills.FetchByQuery(new Query("medical_bill").WHERE("person_id", 1L).AND("medical_bill_id", (int?)2))).ServiceControlNbr);

            ProviderController providers = new ProviderController();
            providers.Insert("no site", "", "", "", "", "", "", "", "", 1, "", "");
            providers.Insert("site", "", "", "", "", "", "", "", "", 1, "", "http://example.org");
            // NotEquals "" leaves out the provider whose Url is blank.
            Assert.Equal("site", Assert.Single(providers.FetchByQuery(new Query("provider").WHERE("Url", Comparison.NotEquals, ""))).ProviderName);
        }

        static MedicalBillCollection TwoBillsWithIdsTwoAndThree()
        {
            // Provider 1, whose name the grid shows in place of the bills' provider id.
            new ProviderController().Insert("Dr. Gray", "", "", "", "", "", "", "", "", 1, "", "");
            MedicalBillController bills = new MedicalBillController();
            // Three bills get ids 1, 2 and 3; the service names "visit 0" to "visit 2" tell them
            // apart.
            for (int i = 0; i < 3; i++)
                bills.Insert(1, 1, "ctl" + i, 6, "Pharmacy", 1, new DateTime(2023, 2, 3), "visit " + i, 10.5f, 0, "", 0, 0, 0, 0, 0, 0, 0, 10.5f, "notes", false);
            // Removing bill 1 leaves ids 2 and 3, so a grid row's index and its record's key
            // differ.
            bills.Delete(1L);
            return bills.FetchAll();
        }

        [Fact]
        public void Grid_shows_one_row_per_record_and_SelectedRow_returns_that_record()
        {
            MedicalBillCollection bills = TwoBillsWithIdsTwoAndThree();
            using (Form form = new Form())
            {
                DBAHDataGridView grid = new DBAHDataGridView();
                // Whole-row selection, so SelectedRow maps the selected row back to its record.
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                foreach (Field field in MedicalBill.Fields)
                    grid.Columns.Add(field.Name, field.Name);
                form.Controls.Add(grid);
                form.Show();
                // Fields, then DataMembers, then PullData fill the grid; the columns were added
                // under the field names so cells can be read by name.
                grid.Fields = MedicalBill.Fields;
                grid.DataMembers = bills;
                grid.PullData();

                // Row 0 is bill 2, whose service is "visit 1".
                Assert.Equal(3, grid.Rows.Count); // the two records and the blank line NewMode selects
                Assert.Equal("visit 1", grid.Rows[0].Cells["service_name"].Value);
                // The provider_id column shows the provider's name, not the key 1.
                Assert.Equal("Dr. Gray", grid.Rows[1].Cells["provider_id"].Value);
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // The same object as in the collection is returned, not a copy.
                Assert.Same(bills[1], grid.SelectedRow);
            }
        }

        [Fact]
        public void Combo_filled_from_a_master_list_returns_the_key_of_the_selected_item_and_shows_a_bound_row()
        {
            ProviderController providers = new ProviderController();
            foreach (string name in new[] { "Dr. A", "Dr. B", "Dr. C" })
                providers.Insert(name, "", "", "", "", "", "", "", "", 1, "", "");
            // Removing provider 1 leaves keys 2 and 3, so list positions and keys differ.
            providers.Delete(1L);
            Provider.Fields = null;
            using (DBAHComboBox combo = new DBAHComboBox())
            {
                combo.Field = Provider.Fields["provider_id"];
                // The true argument puts a blank item first, as the list below shows.
                combo.PopulateFromMasterList<long, string>(true);
                Assert.Equal(new[] { "", "Dr. B", "Dr. C" }, combo.Items.Cast<string>());
                combo.SelectedIndex = 2;
                // Item 2 is the second remaining provider, whose key is 3.
                Assert.Equal(3L, combo.SelectedKeyValue<long, string>());
                combo.Field = Provider.Fields[Provider.Columns.ProviderName];
                combo.DataMember = new Provider(2L);
                Assert.Equal("Dr. B", combo.Text);
                combo.DataMember = new Provider(false); // a new row without defaults: its name is not set
                Assert.Equal("", combo.Text);
            }
        }

        // The collections of the table classes that have the method.
        static IEnumerable<Type> Collections(string method)
        {
            // The table classes' collection types in the LanteLio namespace that declare the
            // method.
            return typeof(Person).Assembly.GetTypes().Where(t => t.Namespace == "LanteLio" && t.Name.EndsWith("Collection") && t.GetMethod(method) != null);
        }

        // A new record of the collection's table with that key.
        static object Record(Type collection, long id)
        {
            // The record type is the generic argument of the collection's base type.
            IRecordBase row = (IRecordBase)Activator.CreateInstance(collection.BaseType.GetGenericArguments()[0]);
            // Only the primary key is set; every other column is left as a new record has it.
            row.SetColumnValue(row.GetSchema().PrimaryKey.ColumnName, id);
            return row;
        }

        [Fact]
        public void ReturnRow_gives_null_for_an_id_not_in_the_collection_after_one_that_is()
        {
            foreach (Type t in Collections("ReturnRow"))
            {
                IDataRows rows = (IDataRows)Activator.CreateInstance(t);
                object row = Record(t, 5);
                ((IList)rows).Add(row);
                // A key in the collection returns that very record.
                Assert.Same(row, rows.ReturnRow(5));
                // A key not in the collection gives null, even after a successful lookup.
                Assert.True(rows.ReturnRow(6) == null, t.Name);
            }
        }

        [Fact]
        public void Filter_by_a_column_as_the_controllers_name_it_or_on_a_null_value_and_Remove_keep_the_right_rows()
        {
            foreach (Type t in Collections("Filter"))
            {
                // The record type of the collection, whose Columns constants and properties are
                // matched by name.
                Type item = t.BaseType.GetGenericArguments()[0];
                // A nullable column, named as in the database, whose property gets a value in one row only.
                FieldInfo col = item.GetNestedType("Columns").GetFields().First(f =>
                    item.GetProperty(f.Name).PropertyType == typeof(string) || Nullable.GetUnderlyingType(item.GetProperty(f.Name).PropertyType) != null);
                // The first Columns constant whose property is a string or a nullable type.
                Type type = item.GetProperty(col.Name).PropertyType;
                // A string column gets "x" and a nullable one gets 1 in its underlying type, such
                // as 1L for long?.
                object value = type == typeof(string) ? "x" : Convert.ChangeType(1, Nullable.GetUnderlyingType(type));
                // Builds records 1 and 2, sets the column only in record 2, applies one Where
                // condition and returns what Filter keeps.
                Func<string, object, List<object>> filter = (column, v) =>
                {
                    IList rows = (IList)Activator.CreateInstance(t);
                    rows.Add(Record(t, 1));
                    rows.Add(Record(t, 2));
                    item.GetProperty(col.Name).SetValue(rows[1], value, null);
                    t.GetMethod("Where", new[] { typeof(string), typeof(object) }).Invoke(rows, new[] { column, v });
                    return Rows(t.GetMethod("Filter").Invoke(rows, null));
                };
                string pk = ((IRecordBase)Record(t, 0)).GetSchema().PrimaryKey.ColumnName;
                // Filtering on the key column's database name with value 2 keeps only record 2.
                Assert.Equal(2L, ((IRecordBase)Assert.Single(filter(pk, 2L))).GetPrimaryKeyValue());
                // The Columns constant holds the database name; record 1, whose property was never
                // set, is left out.
                Assert.Equal(2L, ((IRecordBase)Assert.Single(filter((string)col.GetValue(null), value))).GetPrimaryKeyValue());

                // Remove takes out the record given and leaves the list as it is for one not in it.
                IList list = (IList)Activator.CreateInstance(t);
                // A record held by reference so Remove gets the instance that is in the list.
                object first = Record(t, 1);
                list.Add(first);
                list.Add(Record(t, 2));
                t.GetMethod("Remove", new[] { item }).Invoke(list, new[] { first });
                // Record 3 is not in the list, so this Remove changes nothing.
                t.GetMethod("Remove", new[] { item }).Invoke(list, new[] { Record(t, 3) });
                // Only record 2 remains.
                Assert.Equal(2L, ((IRecordBase)Assert.Single(Rows(list))).GetPrimaryKeyValue());
            }
        }

        [Fact]
        public void GetFormattedValue_shows_an_unset_column_as_a_NULL_one_and_the_percent_as_a_number()
        {
            // A nullable column of each table class: new X(false) leaves it unset (null), new X() sets it to NULL (DBNull).
            string[] nullable = { "Document.document_body", "MedicalBillPayment.check_nbr", "MedicalBillSpending.comment",
                "Person.medical_history", "PersonInsurance.copay", "Insurance.email", "Url.UrlName", "MedicalCategory.medical_category",
                "Call.notes", "MedicalBill.notes", "MedicalBillInsurance.insurance_notes" };
            foreach (string[] t in nullable.Select(n => n.Split('.')))
            {
                // The class is found by its name in the LanteLio namespace.
                Type type = typeof(Person).Assembly.GetType("LanteLio." + t[0]);
                Field field = new Field(t[1], true);
                // The default constructor sets the column to NULL and the false one leaves it
                // unset; both must format the same.
                Assert.Equal(((IDataRow)Activator.CreateInstance(type)).GetFormattedValue(field),
                    ((IDataRow)Activator.CreateInstance(type, new object[] { false })).GetFormattedValue(field));
            }
            // The percent is formatted as the plain number, without a percent sign.
            Assert.Equal("80", new MedicalBillInsurance { InsurancePercent = 80 }.GetFormattedValue(new Field("insurance_percent", false)));
        }

        [Fact]
        public void Setting_the_bill_flag_or_the_insurance_covered_amount_tells_the_listener_its_field()
        {
            // Field names in the order the listeners were told.
            List<string> changed = new List<string>();
            MedicalBill bill = new MedicalBill();
            MedicalBillInsurance paid = new MedicalBillInsurance();
            ((IDataRow)bill).ValueUpdated += (sender, field) => changed.Add(field.Name);
            ((IDataRow)paid).ValueUpdated += (sender, field) => changed.Add(field.Name);
            // Each setter raises ValueUpdated once, with its own field.
            bill.Flag = true;
            paid.InsuranceCovered = 12.5f;
            // The bill's flag first, then the insurance's covered amount, one entry each.
            Assert.Equal(new[] { "flag", "insurance_covered" }, changed);
        }
    }
}
