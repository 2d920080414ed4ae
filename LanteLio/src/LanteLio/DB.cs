using SubSonic;
using SubSonic.Utilities;

#region Databases
/// <summary>
/// Holds the provider name that the schema lookups and the DB helper use to find the local
/// database.
/// </summary>
public struct Databases
{
    
    /// <summary>
    /// Must match the provider name passed to DataService in Schemas and DB, or schema and provider
    /// lookups will not find this database.
    /// </summary>
    public static string LanteLio = @"LanteLio";

}
#endregion

namespace LanteLio {
    #region Tables Struct
    public partial struct Tables
    {
        
        /// <summary>
        /// Table names are the literal names in the database, which differ from the member names
        /// (Call maps to "calls"); renaming a value here without renaming the table breaks every
        /// query that uses it.
        /// </summary>
        public static string Call = @"calls";
        
        public static string DbVersion = @"db_version";
        
        public static string Document = @"document";
        
        public static string DocumentType = @"document_type";
        
        public static string Insurance = @"insurance";
        
        public static string InsuranceAddress = @"insurance_address";
        
        public static string MedicalBill = @"medical_bill";
        
        public static string MedicalBillInsurance = @"medical_bill_insurance";
        
        public static string MedicalBillPayment = @"medical_bill_payment";
        
        public static string MedicalCategory = @"medical_category";
        
        public static string MedicalPaymentStatus = @"medical_payment_status";
        
        public static string MedicalStatus = @"medical_status";
        
        public static string Person = @"person";
        
        public static string PersonInsurance = @"person_insurance";
        
        public static string Provider = @"provider";
        
        public static string ProviderType = @"provider_type";
        
        public static string SpendingAccount = @"spending_account";
        
        public static string SpendingAccountType = @"spending_account_type";
        
        /// <summary>
        /// SQLite's own statistics table; it is filled by ANALYZE rather than by this app's
        /// records.
        /// </summary>
        public static string SqliteStat1 = @"sqlite_stat1";
        
    }
    #endregion
    #region Query Factories
    #region Query QueryFactory
    public partial class Schemas
    {
        
        /// <summary>
        /// Gets a "Call" table schema
        /// </summary>
        /// <value>The Call.</value>
        public static TableSchema.Table Call
        {
            // Each read goes back to DataService for the schema rather than holding it in this
            // class; the table and provider names repeat the literals in Tables and Databases and
            // must be kept in step with them.
            get { return DataService.GetSchema(@"calls",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "DbVersion" table schema
        /// </summary>
        /// <value>The DbVersion.</value>
        public static TableSchema.Table DbVersion
        {
            get { return DataService.GetSchema(@"db_version",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "Document" table schema
        /// </summary>
        /// <value>The Document.</value>
        public static TableSchema.Table Document
        {
            get { return DataService.GetSchema(@"document",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "DocumentType" table schema
        /// </summary>
        /// <value>The DocumentType.</value>
        public static TableSchema.Table DocumentType
        {
            get { return DataService.GetSchema(@"document_type",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "Insurance" table schema
        /// </summary>
        /// <value>The Insurance.</value>
        public static TableSchema.Table Insurance
        {
            get { return DataService.GetSchema(@"insurance",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "InsuranceAddress" table schema
        /// </summary>
        /// <value>The InsuranceAddress.</value>
        public static TableSchema.Table InsuranceAddress
        {
            get { return DataService.GetSchema(@"insurance_address",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "MedicalBill" table schema
        /// </summary>
        /// <value>The MedicalBill.</value>
        public static TableSchema.Table MedicalBill
        {
            get { return DataService.GetSchema(@"medical_bill",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "MedicalBillInsurance" table schema
        /// </summary>
        /// <value>The MedicalBillInsurance.</value>
        public static TableSchema.Table MedicalBillInsurance
        {
            get { return DataService.GetSchema(@"medical_bill_insurance",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "MedicalBillPayment" table schema
        /// </summary>
        /// <value>The MedicalBillPayment.</value>
        public static TableSchema.Table MedicalBillPayment
        {
            get { return DataService.GetSchema(@"medical_bill_payment",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "MedicalCategory" table schema
        /// </summary>
        /// <value>The MedicalCategory.</value>
        public static TableSchema.Table MedicalCategory
        {
            get { return DataService.GetSchema(@"medical_category",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "MedicalPaymentStatus" table schema
        /// </summary>
        /// <value>The MedicalPaymentStatus.</value>
        public static TableSchema.Table MedicalPaymentStatus
        {
            get { return DataService.GetSchema(@"medical_payment_status",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "MedicalStatus" table schema
        /// </summary>
        /// <value>The MedicalStatus.</value>
        public static TableSchema.Table MedicalStatus
        {
            get { return DataService.GetSchema(@"medical_status",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "Person" table schema
        /// </summary>
        /// <value>The Person.</value>
        public static TableSchema.Table Person
        {
            get { return DataService.GetSchema(@"person",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "PersonInsurance" table schema
        /// </summary>
        /// <value>The PersonInsurance.</value>
        public static TableSchema.Table PersonInsurance
        {
            get { return DataService.GetSchema(@"person_insurance",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "Provider" table schema
        /// </summary>
        /// <value>The Provider.</value>
        public static TableSchema.Table Provider
        {
            get { return DataService.GetSchema(@"provider",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "ProviderType" table schema
        /// </summary>
        /// <value>The ProviderType.</value>
        public static TableSchema.Table ProviderType
        {
            get { return DataService.GetSchema(@"provider_type",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "SpendingAccount" table schema
        /// </summary>
        /// <value>The SpendingAccount.</value>
        public static TableSchema.Table SpendingAccount
        {
            get { return DataService.GetSchema(@"spending_account",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "SpendingAccountType" table schema
        /// </summary>
        /// <value>The SpendingAccountType.</value>
        public static TableSchema.Table SpendingAccountType
        {
            get { return DataService.GetSchema(@"spending_account_type",@"LanteLio"); }
        }
        
        /// <summary>
        /// Gets a "SqliteStat1" table schema
        /// </summary>
        /// <value>The SqliteStat1.</value>
        public static TableSchema.Table SqliteStat1
        {
            get { return DataService.GetSchema(@"sqlite_stat1",@"LanteLio"); }
        }
        
    }
    #endregion
    #endregion
    #region DB Helpers
    /// <summary>
    /// Shared entry points for building queries against the local database; each query method only
    /// forwards to the current Repository and adds no behaviour of its own.
    /// </summary>
    public static class DB {
        /// <summary>
        /// The property of the row that a where's column names, for the collections' Filter: the
        /// field of the entity's Columns that holds the column's name (in any case) is named as its
        /// property; a name that is no column is taken as the property's own name.
        /// </summary>
        public static System.Reflection.PropertyInfo ColumnProperty(System.Type columns, object row, string columnName) {
            System.Reflection.FieldInfo fi = System.Array.Find(columns.GetFields(),
                f => string.Equals((string)f.GetValue(null), columnName, System.StringComparison.OrdinalIgnoreCase));
            return row.GetType().GetProperty(fi != null ? fi.Name : columnName);
        }

        private static SubSonic.ISubSonicRepository _repository;
        public static SubSonic.ISubSonicRepository Repository {
            get {
                // When no repository has been assigned, each read builds a fresh
                // SubSonicRepository over _provider and does not store it, so every call below
                // gets its own instance; only a repository set through the setter is reused across
                // calls.
                if (_repository==null)
                    return new SubSonic.SubSonicRepository(_provider);
                return _repository;
            }
            // Assigning a repository here routes every helper in this class through it; setting it
            // back to null returns to building a new repository per call.
            set { _repository = value; }
        }
        /// <summary>
        /// Looked up by provider name once, when the class is first used; if no provider named
        /// "LanteLio" is configured, the getter above hands a null provider to each new repository.
        /// </summary>
        public static DataProvider _provider=DataService.Providers["LanteLio"];	
		/// <summary>
		/// The constraint limits T to SubSonic record types, whose table mapping supplies the FROM
		/// clause and column list.
		/// </summary>
		public static Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new() 
		{
		    return Repository.SelectAllColumnsFrom<T>();
	    }
	    /// <summary>
	    /// Starts a select with no columns named; the caller supplies the table and columns through
	    /// the returned builder.
	    /// </summary>
	    public static Select Select() {
		    return Repository.Select();
	    }

	    /// <summary>
	    /// Creates a new Select with the given columns
	    /// </summary>
	    /// <param name="columns">The columns.</param>
	    /// <returns></returns>
	    public static Select Select(params string[] columns) {
		    // With an empty array this overload is chosen over the aggregate one only when the
		    // compiler can pick it, so pass at least one column name to avoid ambiguity.
		    return Repository.Select(columns);
	    }
	    
	    /// <summary>
	    /// Creates a new Select with the given Aggregate
	    /// </summary>
	    /// <param name="aggregates">The aggregates.</param>
	    /// <returns></returns>
	    public static Select Select(params Aggregate[] aggregates) {
		    // Aggregates such as counts or sums become the select list in place of plain columns.
		    return Repository.Select(aggregates);
	    }
        
        /// <summary>
        /// Creates a new Update instance that uses all columns in the given object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Update Update<T>() where T : RecordBase<T>, new()
        {
            // Builds an update for T's table; the rows affected depend on the conditions added to
            // the returned builder.
            return Repository.Update<T>();
        }
        
        /// <summary>
        /// Creates a new Insert instance
        /// </summary>
        /// <returns></returns>
        public static Insert Insert() {
	        return Repository.Insert();
        }
        
        /// <summary>
        /// Creates a new Delete instance
        /// </summary>
        /// <returns></returns>
        public static Delete Delete() {
	        // A delete built here with no conditions added affects every row of the chosen table.
	        return Repository.Delete();
        }
        
        /// <summary>
        /// Use this to write freeform queries
        /// </summary>
        /// <returns></returns>
        public static InlineQuery Query() {
	        // Free-form SQL goes straight to the provider, so the text must be valid for SQLite.
	        return Repository.Query();
        }
    }
    #endregion
}
