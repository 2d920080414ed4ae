/*
 * Fills DBAHComboBox controls with choices read from the database. Most methods follow one
 * pattern: clear an entity's static Fields, look up that entity's key column in Fields, hand the
 * field to the combo, call PopulateFromMasterList with Int64 keys and string text, then select the
 * first entry when there is one. FillPersonInsurance and FillPersonIns work differently. They
 * build an ArrayList of insurance names that starts with an empty string and bind it as the
 * DataSource, so those combos carry no keys and get no selection set here. The class keeps no
 * state, so calls can come in any order.
 */
using System;
using LanteLio;
using DBAccessHelp;
using SubSonic;
using System.Collections;

namespace BusinessAccessLayer
{
    class DropDownListManager
    {
        public DropDownListManager()
        { }

        public void FillFamilyMember(DBAHComboBox dbc)
        {
            // Fields is cleared and then read back on the next line; every Fill method except the
            // two ArrayList ones does this before it indexes the key column.
            LanteLio.Person.Fields = null;
            dbc.Field = LanteLio.Person.Fields["person_id"];
            dbc.PopulateFromMasterList<long, string>(true);
            // The count check means an empty table leaves the combo with no selection, rather than
            // indexing past its items.
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }
        public void FillProviderType(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.ProviderType.Fields = null;
            dbc.Field = LanteLio.ProviderType.Fields["provider_type_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }
        public void FillInsurance(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.Insurance.Fields = null;
            dbc.Field = LanteLio.Insurance.Fields["insurance_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }
        public void FillDocumentType(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.DocumentType.Fields = null;
            dbc.Field = LanteLio.DocumentType.Fields["document_type_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }

        public void FillProvider(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.Provider.Fields = null;
            dbc.Field = LanteLio.Provider.Fields["provider_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }
        public void FillMedicalCategory(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.MedicalCategory.Fields = null;
            dbc.Field = LanteLio.MedicalCategory.Fields["medical_category_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }

        public void FillMedicalStatus(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.MedicalStatus.Fields = null;
            dbc.Field = LanteLio.MedicalStatus.Fields["medical_status_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }

        /// <summary>
        /// The person is looked up by the name text, not by a key. Their person_insurance rows are
        /// then queried by the person's id, and each row costs one more Insurance load. For
        /// example, three link rows give four entries, the blank plus three names. A person linked
        /// twice to the same insurance shows its name twice.
        /// </summary>
        public void FillPersonInsurance(DBAccessHelp.DBAHComboBox dbc,string personname)
        {
            ArrayList arraylist = new ArrayList();
            LanteLio.Person person = new LanteLio.Person("person_name", personname);
            Query q = new Query("person_insurance")
                    .WHERE("person_id", person.PersonId);
            PersonInsuranceCollection piCollection = new PersonInsuranceController().FetchByQuery(q);
            // The leading empty string gives the combo a blank first choice ahead of the names.
            arraylist.Add("");
            foreach (PersonInsurance pi in piCollection) 
            {
                LanteLio.Insurance insurance = new LanteLio.Insurance(pi.InsuranceId);
                arraylist.Add(insurance.InsuranceName);
            }
            dbc.DataSource = arraylist;
            
        }

        /// <summary>
        /// Lists every insurance, not one person's, as bare names with a blank first. A caller gets
        /// back only the chosen text and has to match it to an insurance by name.
        /// </summary>
        public void FillPersonIns(DBAccessHelp.DBAHComboBox dbc)
        {
            ArrayList arraylist = new ArrayList();
            InsuranceCollection insuranceCollection = new InsuranceController().FetchAll();
            arraylist.Add("");
            foreach (Insurance item in insuranceCollection)
            {
                arraylist.Add(item.InsuranceName);
            }
            dbc.DataSource = arraylist;
        }

        /// <summary>
        /// Same pattern as the other master-list fills, keyed on spending_account_id.
        /// </summary>
        public void FillSpending(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.SpendingAccount.Fields = null;
            dbc.Field = LanteLio.SpendingAccount.Fields["spending_account_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }
        public void FillSpendingType(DBAccessHelp.DBAHComboBox dbc)
        {
            LanteLio.SpendingAccountType.Fields = null;
            dbc.Field = LanteLio.SpendingAccountType.Fields["spending_account_type_id"];
            dbc.PopulateFromMasterList<Int64, string>(true);
            if (dbc.Items.Count > 0)
                dbc.SelectedIndex = 0;
        }
        
    }
}
