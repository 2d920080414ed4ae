/*
 * Offers create, read, update and delete operations on medical bill insurance records in a form
 * that ASP.NET data-bound controls can use through the DataObject attributes. Reads build SubSonic
 * queries and load the rows into a MedicalBillInsuranceCollection. Writes fill a
 * MedicalBillInsurance object and save it under the name returned by UserName. Insert relies on a
 * fresh object counting as new. Update marks its object as already stored, so the same Save call
 * changes the existing row instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using SubSonic;
using SubSonic.Utilities;
namespace LanteLio{
    /// <summary>
    /// Controller class for MedicalBillInsurance
    /// </summary>
    [System.ComponentModel.DataObject]
    public class MedicalBillInsuranceController
    {
        // Preload our schema..
        MedicalBillInsurance thisSchemaLoad = new MedicalBillInsurance();
        /// <summary>
        /// Holds the cached user name. An empty string means it has not been resolved yet, so the
        /// lookup below runs on every read until it yields a non-empty name.
        /// </summary>
        private string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // The name is resolved lazily. Under ASP.NET it comes from the current web
                // request's user, otherwise from the thread's principal. If the name found is
                // empty, the next read tries again.
                if (userName.Length == 0) 
                { 
                    if (System.Web.HttpContext.Current != null)
                    {
                        userName=System.Web.HttpContext.Current.User.Identity.Name;
                    }
                    else
                    {
                        userName=System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }
        
        /// <summary>
        /// This is the default select method for data binding. It runs a query with no filter over
        /// the table schema, so every row is loaded into memory.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MedicalBillInsuranceCollection FetchAll()
        {
            MedicalBillInsuranceCollection coll = new MedicalBillInsuranceCollection();
            Query qry = new Query(MedicalBillInsurance.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalBillInsuranceCollection FetchByID(object MedicalBillInsuranceId)
        {
            // Filters on the medical_bill_insurance_id column by its database name. An id with no
            // match gives an empty collection.
            MedicalBillInsuranceCollection coll = new MedicalBillInsuranceCollection().Where("medical_bill_insurance_id", MedicalBillInsuranceId).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalBillInsuranceCollection FetchByQuery(Query qry)
        {
            MedicalBillInsuranceCollection coll = new MedicalBillInsuranceCollection();
            // Runs a query built by the caller. LoadAndCloseReader closes the data reader after
            // reading it, so the caller has no reader to dispose.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object MedicalBillInsuranceId)
        {
            // Returns true only when the returned count is exactly 1. An id that matches nothing
            // (count 0) gives false rather than an exception.
            return (MedicalBillInsurance.Delete(MedicalBillInsuranceId) == 1);
        }
        
         [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object MedicalBillInsuranceId)
        {
            // Uses the same exactly-one check as Delete, but goes through Destroy, which is
            // exposed as the non-default delete method for data binding.
            return (MedicalBillInsurance.Destroy(MedicalBillInsuranceId) == 1);
        }
        
        
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(long MedicalBillId,long PersonId,long InsuranceId,string InsuranceClaimNbr,float InsuranceBilled,float InsuranceNotCovered,float InsuranceCovered,float InsuranceCopay,float InsuranceDeducApplied,float InsuranceDeducAfter,float InsuranceDiscount,long InsurancePercent,float InsurancePaid,DateTime InsuranceDatePaid,string InsuranceCheckNbr,string InsuranceNotes)
		{
		    // A newly constructed object counts as new, so the Save below inserts a row. The
		    // record's own id is never assigned here.
		    MedicalBillInsurance item = new MedicalBillInsurance();
		    
            item.MedicalBillId = MedicalBillId;
            
            item.PersonId = PersonId;
            
            item.InsuranceId = InsuranceId;
            
            item.InsuranceClaimNbr = InsuranceClaimNbr;
            
            item.InsuranceBilled = InsuranceBilled;
            
            item.InsuranceNotCovered = InsuranceNotCovered;
            
            item.InsuranceCovered = InsuranceCovered;
            
            item.InsuranceCopay = InsuranceCopay;
            
            item.InsuranceDeducApplied = InsuranceDeducApplied;
            
            item.InsuranceDeducAfter = InsuranceDeducAfter;
            
            item.InsuranceDiscount = InsuranceDiscount;
            
            item.InsurancePercent = InsurancePercent;
            
            item.InsurancePaid = InsurancePaid;
            
            item.InsuranceDatePaid = InsuranceDatePaid;
            
            item.InsuranceCheckNbr = InsuranceCheckNbr;
            
            item.InsuranceNotes = InsuranceNotes;
            
	    
		    // Passes the resolved user name to Save. This call is the only database write Insert
		    // makes.
		    item.Save(UserName);
        }

        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long MedicalBillInsuranceId,long MedicalBillId,long PersonId,long InsuranceId,string InsuranceClaimNbr,float InsuranceBilled,float InsuranceNotCovered,float InsuranceCovered,float InsuranceCopay,float InsuranceDeducApplied,float InsuranceDeducAfter,float InsuranceDiscount,long InsurancePercent,float InsurancePaid,DateTime InsuranceDatePaid,string InsuranceCheckNbr,string InsuranceNotes)
	    {
		    MedicalBillInsurance item = new MedicalBillInsurance();
		    // MarkOld and IsLoaded make the object look as if it had been read from the database.
		    // Save then updates the row keyed by MedicalBillInsuranceId instead of inserting one,
		    // and the row is never fetched first.
		    item.MarkOld();
		    item.IsLoaded = true;
		    
			// Every column is assigned from the arguments, so the stored row is overwritten in
			// full and no partial update is possible.
			item.MedicalBillInsuranceId = MedicalBillInsuranceId;
				
			item.MedicalBillId = MedicalBillId;
				
			item.PersonId = PersonId;
				
			item.InsuranceId = InsuranceId;
				
			item.InsuranceClaimNbr = InsuranceClaimNbr;
				
			item.InsuranceBilled = InsuranceBilled;
				
			item.InsuranceNotCovered = InsuranceNotCovered;
				
			item.InsuranceCovered = InsuranceCovered;
				
			item.InsuranceCopay = InsuranceCopay;
				
			item.InsuranceDeducApplied = InsuranceDeducApplied;
				
			item.InsuranceDeducAfter = InsuranceDeducAfter;
				
			item.InsuranceDiscount = InsuranceDiscount;
				
			item.InsurancePercent = InsurancePercent;
				
			item.InsurancePaid = InsurancePaid;
				
			item.InsuranceDatePaid = InsuranceDatePaid;
				
			item.InsuranceCheckNbr = InsuranceCheckNbr;
				
			item.InsuranceNotes = InsuranceNotes;
				
	        // Runs the update under the resolved user name. If the id matches no row, nothing in
	        // this method detects it.
	        item.Save(UserName);
	    }
    }
}
