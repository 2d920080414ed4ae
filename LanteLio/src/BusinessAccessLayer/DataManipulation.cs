/*
 * Connects WinForms screens to SubSonic controllers for people, insurances, providers, spending
 * accounts and bills. Thin wrappers insert, update and delete rows, Check methods report whether
 * rows exist, and Fill methods copy the selected rows into form controls. Static fields hold the
 * current person's name, the selected regular bill, the selected prescription bill, and the ids of
 * their first payment, insurance and spending rows, so all instances share one selection. Setting
 * PersonName, MedicalBillId or PrescriptionBillId runs database work that updates that state.
 * CreateDataBaseFile sets the connection every controller uses, and GererateScript turns part of
 * the data into INSERT text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SubSonic;
using LanteLio;
using System.IO;
using Calculator;
using DBAccessHelp;
using System.Collections;
using log4net;
using System.Data.SQLite;
using ElsaVio.Properties;

namespace BusinessAccessLayer
{
    /// <summary>
    /// Instances hold only the logger, the result message and the pending activation flag.
    /// Everything else lives in static fields, so a new instance starts with whatever selection
    /// earlier instances left behind.
    /// </summary>
    class DataManipulation
    {
        #region attributes

        private General objgeneral=null;
        /// <summary>
        /// Used by CreateDataBaseFile to record an error message before the exception is thrown
        /// again.
        /// </summary>
        private Logger objlogger = new Logger();
        /// <summary>
        /// Per-instance text set by the Delete methods that return false, naming why a delete was
        /// refused. It is never cleared on success, so it is only meaningful right after a false
        /// result.
        /// </summary>
        private string resultMessage = "";
        /// <summary>
        /// These backing fields are static, so a value set through one instance's property is read
        /// by every other instance, including the current person's name.
        /// </summary>
        private static string documentType = "";
        private static string _pageTitle = "";
        private static string uri = "";
        private static string _personName = "";
        private  static DBAHComboBox _combo=null;
        /// <summary>
        /// Pending activation flag. ActiveStatusChanged sets it to 1 so the next UpdatePerson call
        /// moves the active mark to another person, and UpdatePerson resets it to 0 after doing so.
        /// </summary>
        private int _ActiveStatus = 0;
        /// <summary>
        /// Id of the selected regular bill (flag 0) for the current person, or null when that
        /// person has none.
        /// </summary>
        private static int? medicalBillId = null;
        /// <summary>
        /// Id of the selected prescription bill (flag 1) for the current person, or null when none
        /// is selected.
        /// </summary>
        private static int? prescriptionBillId = null;
        /// <summary>
        /// The payment, insurance and spending ids are shared by both bill kinds. Whichever of
        /// changebills or changebillsPrescription ran last decides which bill these ids belong to.
        /// </summary>
        private static int? medicalBillPaymentId = null;
        private static int? medicalBillInsuranceId=null;
        private static int? medicalBillSpendingId = null;

        #endregion

        #region Constructor

        public DataManipulation()
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw new Exception("Data Manipulation constructor failed, error:" + ex.Message);
                
            }
        }

        #endregion

        #region properties

        public string DocumentType
        {
            get { return documentType; }
            set { documentType = value; }
        }

        public string PageTitle
        {
            get { return _pageTitle; }
            set { _pageTitle = value; }
        }

        public string URL
        {
            get { return uri; }
            set { uri = value; }
        }

        public string ResultMessage
        {
            get { return resultMessage; }
            set { resultMessage = value; }
        }

        public DBAHComboBox Combo
        {
            get { return _combo; }
            set { _combo = value; }
        }

        /// <summary>
        /// Setting a name is not a plain store: through ActiveStatusChanged and UpdatePerson it
        /// writes the database so the named person becomes the active one. Assigning _personName
        /// directly, as NoPersonMode and the CheckNull methods do, skips that write.
        /// </summary>
        public string PersonName
        {
            get { return _personName; }
            set 
            {
                _personName = value;
                ActiveStatusChanged();
            }
        }

        /// <summary>
        /// Setting the id reloads the first payment, insurance and spending row ids for that bill
        /// through changebills. Setting null leaves those three ids as they were, because
        /// changebills skips a null bill.
        /// </summary>
        public int? MedicalBillId
        {
            get { return medicalBillId; }
            set
            {
                medicalBillId = value;
                changebills();
            }
        }

        /// <summary>
        /// Same as MedicalBillId, but the three child ids are refreshed for the prescription bill
        /// through changebillsPrescription.
        /// </summary>
        public int? PrescriptionBillId
        {
            get { return prescriptionBillId; }
            set
            {
                prescriptionBillId = value;
                changebillsPrescription();
            }
        }

        /// <summary>
        /// Stored directly with no reload; FillMedicalBillPaymentData reads whatever id is held
        /// here at the time it runs.
        /// </summary>
        public int? MedicalBillPaymentId
        {
            get { return medicalBillPaymentId; }
            set { medicalBillPaymentId = value; }
        }

        public int? MedicalBillInsuranceId
        {
            get { return medicalBillInsuranceId; }
            set { medicalBillInsuranceId = value; }
        }

        public int? MedicalBillSpendingId
        {
            get { return medicalBillSpendingId; }
            set { medicalBillSpendingId = value; }
        }

        #endregion

        #region insert

        /// <summary>
        /// Each Insert wrapper creates a new controller and forwards its arguments in the given
        /// order. InsertPerson, InsertMedicalBill and InsertPrescriptionBill add values of their
        /// own.
        /// </summary>
        public void InsertCall(DateTime date, DateTime time, string description, string notes)
        {
            CallController controller = new CallController();
            controller.Insert(date, time, description, notes);
        }

        /// <summary>
        /// FirstPersonStatus returns the number of person rows. So the first person ever inserted
        /// gets active status 1, and every later one starts at 0 and becomes active only when
        /// PersonName is set to it.
        /// </summary>
        public void InsertPerson(string personName, string medicalHistory, string prescriptionHistory)
        {
            PersonController controller = new PersonController();
            if (FirstPersonStatus() == 0)
                controller.Insert(personName, medicalHistory, prescriptionHistory, 1);
            else
                controller.Insert(personName, medicalHistory, prescriptionHistory, 0);
        }

        public void InsertProvider(string providerName, string address, string city, string state,
            string zip, string phone, string fax, string email, string speciality, int typeid, string facility, string url)
        {
            ProviderController controller = new ProviderController();
            controller.Insert(providerName, address, city, state, zip, phone, fax, email, speciality, typeid, facility, url);
        }

        public void InsertInsurance(string InsuranceName, string address,
            string city, string state, string zip, string phone, string fax, string email, string UrlAddress, string eligibiltyPhone, string precertPhone,
            float stdDeductible, float stdMaxOutOfPocket, float stdCopay, float fmlyDeductible,
            float fmlyMaxOutOfCount, float fmlyCopay)
        {
            InsuranceController controller = new InsuranceController();
            controller.Insert(InsuranceName, address, city, state, zip, phone, fax, email, UrlAddress, eligibiltyPhone, precertPhone, stdDeductible,
               stdMaxOutOfPocket, stdCopay, fmlyDeductible, fmlyMaxOutOfCount, fmlyCopay);
        }

        public void InsertInsuranceAddress(int InsuranceId, string name, string phone, string email, string fax, string memo)
        {
            InsuranceAddressController controller = new InsuranceAddressController();
            controller.Insert(InsuranceId, name, phone, email, fax, memo);
        }

        public void InsertDocument(DateTime documentDate, int documentype, int Insuranceid, string InsuranceClaimNbr,
            int personId, string Docdescription, string DocBody)
        {
            DocumentController controller = new DocumentController();
            controller.Insert(documentDate, documentype, Insuranceid, InsuranceClaimNbr, personId, Docdescription, DocBody);
        }

        public void InsertDocumentType(string Documenttype)
        {
            DocumentTypeController controller = new DocumentTypeController();
            controller.Insert(Documenttype);
        }

        public void InsertUrl(string urlname, string url)
        {
            UrlController controller = new UrlController();
            controller.Insert(urlname, url);
        }

        public void InsertProviderType(string Providertype)
        {
            ProviderTypeController controller = new ProviderTypeController();
            controller.Insert(Providertype);
        }

        public void InsertSpendingType(string Spendingtype)
        {
            SpendingAccountTypeController controller = new SpendingAccountTypeController();
            controller.Insert(Spendingtype);
        }

        public void InsertMedicalStatus(string medicalStatus)
        {
            MedicalStatusController controller = new MedicalStatusController();
            controller.Insert(medicalStatus);
        }

        public void InsertMedicalCategory(string medicalCategory)
        {
            MedicalCategoryController controller = new MedicalCategoryController();
            controller.Insert(medicalCategory);
        }

        public void InsertPersonInsurance(int personid, int insuranceid, float deductiable, float pocket, float copay, bool primary)
        {
            PersonInsuranceController controller = new PersonInsuranceController();
            controller.Insert(personid, insuranceid, deductiable, pocket, copay, primary);
        }

        public void InsertSpendingAccount(string accountName, int accounttypeid, string address,
            string city, string state, string zip, string phone, string fax, string email, string urladdr, float amount)
        {
            SpendingAccountController controller = new SpendingAccountController();
            controller.Insert(accountName, accounttypeid, address, city, state, zip, phone, fax, email,
                urladdr, amount);
        }

        /// <summary>
        /// The trailing false argument is the flag that marks a regular bill. The Check and Fill
        /// methods look for flag 0 to find these rows and flag 1 to find prescriptions.
        /// </summary>
        public void InsertMedicalBill(int personid, int providerid, string serviceControlnbr,
            int medicalCategoryId, string MedicalCategor, int medicalstatusid, DateTime servicedate, string servicename, float amtcharge,
            float amtpaidvisit, string visitchecknbr, float amtadjusted, float amtowned, float tolls,
            float parking, int miles, float totalinspaid, float totalamtpaid, float totalamtowed, string notes)
        {
            MedicalBillController controller = new MedicalBillController();
            controller.Insert(personid, providerid, serviceControlnbr, medicalCategoryId, MedicalCategor,
                medicalstatusid, servicedate, servicename, amtcharge, amtpaidvisit, visitchecknbr, amtadjusted,
                amtowned, tolls, parking, miles, totalinspaid, totalamtpaid, totalamtowed, notes, false);
        }

        /// <summary>
        /// Prescriptions go into the same bill table with flag true, a fixed category id and the
        /// category text "Pharmacy". prescriptionName becomes the service name, prescriptionDate
        /// the service date, cost the amount charged and provider the provider id. The remaining
        /// amounts, status and miles are written as 0, and the visit check number as empty text.
        /// </summary>
        public void InsertPrescriptionBill(int personid, string serviceControler,
            string prescriptionName, DateTime prescriptionDate, float cost, float totalamtowed, int provider, string notes, float amtadjusted)
        {
            MedicalBillController controller = new MedicalBillController();
            controller.Insert(personid, provider, serviceControler, 6, "Pharmacy", 0, prescriptionDate, prescriptionName, cost, 0, "",
                amtadjusted, 0, 0, 0, 0, 0, 0, totalamtowed, notes, true);
        }

        public void InsertMedicalBillPayment(int medicalbillid, int personid, int paymentsequence, int spendingaccountid,
            int medicalpaymentstatusid, float amtpaid, DateTime datepaid, string checknbr, float reimbersedamt, DateTime reimbersementDate)
        {
            MedicalBillPaymentController controller = new MedicalBillPaymentController();
            controller.Insert(medicalbillid, personid, paymentsequence, spendingaccountid, medicalpaymentstatusid,
                amtpaid, datepaid, checknbr, reimbersedamt, reimbersementDate);
        }

        public void InsertMedicalBillInsurance(int medicalbillid, int personid, int InsuranceId, string InsuranceClaimNbr,
            float InsuranceBilled, float InsuranceNotcovered, float InsuranceCovered, float InsuranceCopay, float Insurancededucapplied,
            float InsurancedseducAfter, float InsuranceDiscount, int InsurancePercent, float InsurancePAid, DateTime Insurancedatepaid,
            string InsurancecheckNbr, string InsuranceNotes)
        {
            MedicalBillInsuranceController controller = new MedicalBillInsuranceController();
            controller.Insert(medicalbillid, personid, InsuranceId, InsuranceClaimNbr, InsuranceBilled,
                InsuranceNotcovered, InsuranceCovered, InsuranceCopay, Insurancededucapplied, InsurancedseducAfter,
                InsuranceDiscount, InsurancePercent, InsurancePAid, Insurancedatepaid, InsurancecheckNbr, InsuranceNotes);
        }

        public void InsertMedicalBillSpending(int medicalbillid, int personid, int SpendingAccountId,
            DateTime datepaid, string check, string comment, float amtpaid, float totalpaid)
        {
            MedicalBillSpendingController controller = new MedicalBillSpendingController();
            controller.Insert(medicalbillid, personid, SpendingAccountId, datepaid, check, comment, amtpaid, totalpaid);
        }

        #endregion

        #region Update

        /// <summary>
        /// Each Update wrapper forwards the row id and the new values in order to a new
        /// controller's Update. UpdateMedicalBill appends the false flag, while UpdatePerson and
        /// UpdatePrescriptionBill add more logic.
        /// </summary>
        public void UpdateCall(int CallId, DateTime date, DateTime time, string description, string notes)
        {
            CallController controller = new CallController();
            controller.Update(CallId,date,time,description,notes);
        }

        /// <summary>
        /// The activation path runs only when _ActiveStatus is 1, which only ActiveStatusChanged
        /// sets. It writes the first person whose active_status is 1 back with 0, then writes the
        /// given person with 1, then resets the flag. Reading p[0] requires at least one active row
        /// to exist.
        /// </summary>
        public void UpdatePerson(int PersonId, string personName, string medicalHistory, string prescriptionHistory)
        {
            PersonController controller = new PersonController();
            if (_ActiveStatus == 1)
            {
                Query q = new Query("person").WHERE("active_status", 1);
                PersonCollection p = new PersonController().FetchByQuery(q);
                // Clearing happens before setting. If the given person is already the active one,
                // this write sets 0 and the next line sets 1 again, so that person still ends up
                // active.
                controller.Update(p[0].PersonId, p[0].PersonName, p[0].MedicalHistory, p[0].PrescriptionHistory, 0);
                controller.Update(PersonId, personName, medicalHistory, prescriptionHistory, _ActiveStatus);
                _ActiveStatus=0;
            }
            else
            {
                // For an ordinary edit, the stored ActiveStatus is re-read and written back
                // unchanged, so editing a person's details never moves the active mark.
                Person p = new Person(PersonId);
                controller.Update(PersonId, personName, medicalHistory, prescriptionHistory, p.ActiveStatus);
            }
        }

        public void UpdateProvider(int providerId, string providerName, string address, string city, string state,
            string zip, string phone, string fax, string email, string speciality, int typeid,string facility,string url)
        {
             ProviderController controller=new ProviderController();
            controller.Update(providerId, providerName, address, city, state, zip, phone, fax, email,speciality,typeid,facility,url);
        }

        public void UpdateInsurance(int InsuranceId,  string InsuranceName, string address, 
            string city, string state, string zip, string phone, string fax, string email,string UrlAddress, string eligibiltyPhone, string precertPhone,
            float stdDeductible, float stdMaxOutOfPocket, float stdCopay, float fmlyDeductible, 
            float fmlyMaxOutOfCount, float fmlyCopay)
        {
            InsuranceController controller = new InsuranceController();
            controller.Update(InsuranceId, InsuranceName, address, city, state, zip, phone, fax, email, UrlAddress, eligibiltyPhone, precertPhone,
             stdDeductible, stdMaxOutOfPocket, stdCopay, fmlyDeductible, fmlyMaxOutOfCount, fmlyCopay);
        }

        public void UpdateInsuranceAddress(int addressid,int InsuranceId, string name, string phone,string email,string fax,string memo )
        {
            InsuranceAddressController controller = new InsuranceAddressController();
            controller.Update(addressid,InsuranceId,name, phone,email,fax,memo);
        }

        public void UpdateDocument(int documentid, DateTime documentDate,
            int documentype,int Insuranceid, string InsuranceClaimNbr, int personId, string Docdescription,
            string DocBody)
        {
            DocumentController controller = new DocumentController();
            controller.Update(documentid, documentDate, documentype, Insuranceid, InsuranceClaimNbr, personId, Docdescription,DocBody);
        }

        public void UpdateDocumentType(int DocumentTypeId, string Documenttype)
        {
            DocumentTypeController controller = new DocumentTypeController();
            controller.Update(DocumentTypeId, Documenttype);
        }

        public void UpdateUrl(int urlId, string urlname, string url)
        {
            UrlController controller = new UrlController();
            controller.Update(urlId, urlname, url);
        }

        public void UpdateProviderType(int providerTypeid, string Providertype)
        {
            ProviderTypeController controller = new ProviderTypeController();
            controller.Update(providerTypeid, Providertype);
        }

        public void UpdateSpendingType(int spendingtypeid, string Spendingtype)
        {
            SpendingAccountTypeController controller = new SpendingAccountTypeController();
            controller.Update(spendingtypeid, Spendingtype);
        }

        public void UpdateMedicalStatus(int medicalstatusid, string medicalStatus)
        {
            MedicalStatusController controller = new MedicalStatusController();
            controller.Update(medicalstatusid, medicalStatus);
        }

        public void UpdateMedicalCategory(int medicalCategoryId, string medicalCategory)
        {
            MedicalCategoryController controller = new MedicalCategoryController();
            controller.Update(medicalCategoryId, medicalCategory);
        }

        public void UpdatePersonInsurance(int personinsuranceid, int personid, int insuranceid, float deductiable,
            float pocket, float copay, bool primary)
        {
            PersonInsuranceController controller = new PersonInsuranceController();
            controller.Update(personinsuranceid, personid, insuranceid, deductiable, pocket, copay, primary);
        }

        public void UpdateSpendingAccount(int spendingaccountid, string accountName, int accounttypeid, string address,
            string city, string state, string zip, string phone, string fax, string email, string urladdr, float amount)
        {
            SpendingAccountController controller = new SpendingAccountController();
            controller.Update(spendingaccountid, accountName, accounttypeid, address, city, state, zip, phone, fax, email,
                urladdr, amount);
        }

        /// <summary>
        /// The trailing false keeps the row a regular bill, matching what InsertMedicalBill wrote.
        /// </summary>
        public void UpdateMedicalBill(int medicalbillid, int personid, int providerid, string serviceControlnbr,
            int medicalCategoryId, string MedicalCategor, int medicalstatusid, 
            DateTime servicedate, string servicename, float amtcharge,float amtpaidvisit, string visitchecknbr, float amtadjusted, 
            float amtowned, float tolls, float parking, int miles, float totalinspaid, float totalamtpaid, float totalamtowed, string notes)
        {
            MedicalBillController controller = new MedicalBillController();
            controller.Update(medicalbillid, personid, providerid, serviceControlnbr, medicalCategoryId,
                MedicalCategor, medicalstatusid, servicedate, servicename, amtcharge, amtpaidvisit,
                visitchecknbr, amtadjusted, amtowned, tolls, parking, miles, totalinspaid, totalamtpaid, totalamtowed, notes, false);
        }

        /// <summary>
        /// Uses the same field mapping as InsertPrescriptionBill with the row id first. The fixed
        /// fields are written as 0, empty text, the fixed category and flag true on every update.
        /// </summary>
        public void UpdatePrescriptionBill(int prescriptionbillid, int personid, string serviceControler,
            string prescriptionName, DateTime prescriptionDate, float cost, float totalamtowed, int provider, string notes,
            float amtadjucted)
        {
            MedicalBillController controller = new MedicalBillController();
            controller.Update(prescriptionbillid, personid, provider, serviceControler, 6, "Pharmacy",
                0, prescriptionDate, prescriptionName, cost, 0, "",
                amtadjucted, 0, 0, 0, 0, 0, 0, totalamtowed, notes, true);
        }

        public void UpdateMedicalBillPayment(int medicalbillpaymentid, int medicalbillid, int personid,
            int paymentsequence, int spendingaccountid, int medicalpaymentstatusid,
            float amtpaid, DateTime datepaid, string checknbr, float reimbersedamt, DateTime reimbersementDate)
        {
            MedicalBillPaymentController controller = new MedicalBillPaymentController();
            controller.Update(medicalbillpaymentid, medicalbillid, personid, paymentsequence, spendingaccountid, medicalpaymentstatusid,
                amtpaid, datepaid, checknbr, reimbersedamt, reimbersementDate);
        }

        public void UpdateMedicalBillInsurance(int medicalbillinsuranceid, int medicalbillid, int personid, int InsuranceId, string InsuranceClaimNbr, float InsuranceBilled, float InsuranceNotcovered, float InsuranceCovered,
            float InsuranceCopay, float Insurancededucapplied, float InsurancedseducAfter, float InsuranceDiscount,
            int InsurancePercent, float InsurancePAid, DateTime Insurancedatepaid, string InsurancecheckNbr, string InsuranceNotes)
        {
            MedicalBillInsuranceController controller = new MedicalBillInsuranceController();
            controller.Update(medicalbillinsuranceid, medicalbillid, personid, InsuranceId, InsuranceClaimNbr, InsuranceBilled, InsuranceNotcovered, InsuranceCovered,
            InsuranceCopay, Insurancededucapplied, InsurancedseducAfter, InsuranceDiscount,
            InsurancePercent, InsurancePAid, Insurancedatepaid, InsurancecheckNbr, InsuranceNotes);
                
        }

        public void UpdateMedicalBillSpending(int medicalbillspendingId, int medicalbillid, int personid, int SpendingAccountId, DateTime datepaid, string check, 
            string comment, float amtpaid, float totalpaid)
        {
            MedicalBillSpendingController controller = new MedicalBillSpendingController();
            controller.Update(medicalbillspendingId, medicalbillid, personid, SpendingAccountId, datepaid, check, comment,
                amtpaid, totalpaid);
        }

        #endregion
        #region check

        /// <summary>
        /// Each argument-free Check method loads every row of one table and returns whether the
        /// count is above zero. An empty table gives false.
        /// </summary>
        public bool CheckCallTracking()
        {
            CallCollection call = new CallController().FetchAll();
            if (call.Count == 0)
                return false;
            return true;
        }

        public bool CheckDocuments()
        {
            DocumentCollection document = new DocumentController().FetchAll();
            if (document.Count == 0)
                return false;
            return true;
        }
        
        public bool CheckSpendings()
        {
            SpendingAccountCollection spendings = new SpendingAccountController().FetchAll();
            if (spendings.Count == 0)
                return false;
            return true;
        }

        public bool CheckProviders()
        {
            ProviderCollection provider = new ProviderController().FetchAll();
            if (provider.Count == 0)
                return false;
            return true;
        }

        public bool CheckFamilyMember()
        {
            PersonCollection person = new PersonController().FetchAll();
            if (person.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Finds the person by the stored name rather than by id, so the result follows whatever
        /// _personName holds. Flag 0 limits the check to regular bills; CheckPrescriptionBill asks
        /// for flag 1.
        /// </summary>
        public bool CheckMedicalBill()
        {
            Person person = new Person(Person.Columns.PersonName, _personName);
            Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 0);
            MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(q);

            if (medicalbills.Count == 0)
                return false;
            return true;
        }

        public bool CheckPrescriptionBill()
        {

            Person person = new Person(Person.Columns.PersonName, _personName);
            Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 1);
            MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(q);

            if (medicalbills.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Looks up the insurance by its name, then checks for a person_insurance row that links
        /// that insurance id to the given person id.
        /// </summary>
        public bool CheckPersonIns(int person,string insurance)
        {
            Insurance ins = new Insurance(Insurance.Columns.InsuranceName, insurance);
            Query q = new Query("person_insurance").WHERE("person_id", person).AND("insurance_id",ins.InsuranceId);
            PersonInsuranceCollection personIns = new PersonInsuranceController().FetchByQuery(q);

            if (personIns.Count == 0)
                return false;
            return true;
        }

        public bool CheckPersonInsur()
        {
            Person person = new Person(Person.Columns.PersonName, _personName);
            Query q = new Query("person_insurance").WHERE("person_id", person.PersonId);
            PersonInsuranceCollection personIns = new PersonInsuranceController().FetchByQuery(q);

            if (personIns.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Same test as the parameterless overload, but it takes the person id directly instead of
        /// resolving the stored name.
        /// </summary>
        public bool CheckPersonInsur(int person)
        {
            Query q = new Query("person_insurance").WHERE("person_id", person);
            PersonInsuranceCollection personIns = new PersonInsuranceController().FetchByQuery(q);

            if (personIns.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns whether the given insurance id has at least one address row.
        /// </summary>
        public bool CheckAddressInsur(int insurance)
        {
            Query q = new Query("insurance_address").WHERE("insurance_id", insurance);
            InsuranceAddressCollection insuranceaddress = new InsuranceAddressController().FetchByQuery(q);

            if (insuranceaddress.Count == 0)
                return false;
            return true;
        }

        public bool CheckPersonInsurance()
        {
            PersonInsuranceCollection personInsurance = new PersonInsuranceController().FetchAll();
            if (personInsurance.Count == 0)
                return false;
            return true;
        }

        public bool CheckInsurance()
        {
            InsuranceCollection insurances= new InsuranceController().FetchAll();
            if (insurances.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Does two things: writes the sum of the bill's payment amounts into the label and returns
        /// whether any payment exists. Each amount is rounded to two decimals by currency before it
        /// is added. For example, payments of 12.5 and 7.25 give 19.75, and the label shows $19.75.
        /// With no payments the label is still written, as $0.00.
        /// </summary>
        public bool CheckMedicalBillPayment(Label lbl,int? medicalbillid)
        {
            float totalpaid=0;

            Query q = new Query("medical_bill_payment").WHERE("medical_bill_id",medicalbillid);
            MedicalBillPaymentCollection medpaymentbills = new MedicalBillPaymentController().FetchByQuery(q);

            foreach (MedicalBillPayment medicalpayment in medpaymentbills)
            {
                totalpaid += currency(medicalpayment.AmtPaid.ToString());
            }
            lbl.Text = "";
            lbl.Text = convertCurrency(totalpaid.ToString());

            if (medpaymentbills.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Sums the bill's insurance rows into two outputs: paid amounts go to the label and
        /// discounts to the text box, each rounded by currency first. For example, rows paying 80
        /// and 15 with discounts 5 and 0 show $95.00 and $5.00.
        /// </summary>
        public bool CheckMedicalBillInsurance(Label lbl,TextBox txt,int? medicalbillid)
        {
            float paid=0;
            float discount=0;

            Query q = new Query("medical_bill_insurance").WHERE("medical_bill_id",medicalbillid);
            MedicalBillInsuranceCollection medbillins= new MedicalBillInsuranceController().FetchByQuery(q);

            foreach (MedicalBillInsurance billins in medbillins)
            {
                paid += currency(billins.InsurancePaid.ToString());
                discount += currency(billins.InsuranceDiscount.ToString());
            }
            lbl.Text = "";
            txt.Text = "";
            lbl.Text=convertCurrency(paid.ToString());
            txt.Text=convertCurrency(discount.ToString());
            if (medbillins.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Sums the rounded spending amounts for one bill into the label, which shows $0.00 when
        /// there are none, and returns whether any spending row exists.
        /// </summary>
        public bool CheckMedicalBillSpending(Label lbl,int? medicalbillid)
        {
            float paid=0;

            Query q = new Query("medical_bill_spending").WHERE("medical_bill_id",medicalbillid);
            MedicalBillSpendingCollection medbillspd = new MedicalBillSpendingController().FetchByQuery(q);

            foreach (MedicalBillSpending medbillsp in medbillspd)
            {
                paid += currency(medbillsp.AmtPaid.ToString());
            }
            lbl.Text = "";
            lbl.Text = convertCurrency(paid.ToString());

            if (medbillspd.Count == 0)
                return false;
            return true;
        }

        public bool CheckPerson()
        {
            PersonCollection person = new PersonController().FetchAll();
            if (person.Count == 0)
                return false;
            return true;
        }

        public bool CheckInsuranceAddress()
        {
            InsuranceAddressCollection insuranceAddress = new InsuranceAddressController().FetchAll();
            if (insuranceAddress.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Compares the exact text, case included, with each stored type description and stops at
        /// the first match. An empty table returns false.
        /// </summary>
        public bool CheckDocumentType(string type)
        { 
            DocumentTypeCollection dtc = new DocumentTypeController().FetchAll();
            foreach (DocumentType doctype in dtc)
            {
                if (doctype.DocumentTypeDesc == type)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region fetch

        /// <summary>
        /// Returns the insurance's standard deductible at index 0 and its standard maximum out of
        /// pocket at index 1. The two untyped values can only be told apart by their position.
        /// </summary>
        public ArrayList FetchInsuranceValues(string insuranceName)
        {
            ArrayList listOfValue = new ArrayList();
            
            Insurance insurance = new Insurance(Insurance.Columns.InsuranceName, insuranceName);
            listOfValue.Add(insurance.StdDeductible);
            listOfValue.Add(insurance.StdMaxOutOfPocket);
           
            return listOfValue;
        }
        
        /// <summary>
        /// Sets the stored name to that of the first person with active_status 1, or to empty text
        /// when no one is active. It writes the field, not the PersonName property, so no database
        /// update follows.
        /// </summary>
        public void NoPersonMode()
        {
            Query q = new Query("person").WHERE("active_status", 1);
            PersonCollection p = new PersonController().FetchByQuery(q);
            if (p.Count > 0)
            {
                _personName = p[0].PersonName;
            }
            else
            {
                _personName = "";
            }
        }

        /// <summary>
        /// With no stored name, adopts the first active person and selects that person's first
        /// flag-0 bill; with no active person it returns at once and leaves every id untouched.
        /// With a stored name, reselects that person's first flag-0 bill. Fields are written
        /// directly so changebills runs only once, at the end.
        /// </summary>
        public void CheckNullPersonName()
        {
            if (PersonName == "")
            {
                Query q = new Query("person").WHERE("active_status", 1);
                PersonCollection p = new PersonController().FetchByQuery(q);
                if (p.Count > 0)
                {
                    _personName = p[0].PersonName;
                    Query query = new Query("medical_bill").WHERE("person_id", p[0].PersonId).AND("flag", Comparison.Equals, 0);
                    MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(query);
                    if (medicalbills.Count > 0)
                    {
                        medicalBillId = Convert.ToInt32(medicalbills[0].MedicalBillId);
                    }
                    else
                    {
                        // Only the bill id is cleared in this branch. The payment, insurance and
                        // spending ids keep their values, because changebills does nothing for a
                        // null bill.
                        medicalBillId = null;
                    }
                }
                else
                    return;
            }
            else
            {
                Person person = new Person(Person.Columns.PersonName, _personName);
                Query query = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 0);
                MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(query);
                if (medicalbills.Count > 0)
                {
                    medicalBillId = Convert.ToInt32(medicalbills[0].MedicalBillId);
                }
                else
                {
                    // When the named person has no regular bill, the three child ids are cleared
                    // as well. changebills skips a null bill, so ids from an earlier selection
                    // would otherwise remain.
                    medicalBillId = null;
                    medicalBillPaymentId = null;
                    medicalBillInsuranceId = null;
                    medicalBillSpendingId = null;
                }
            }
            changebills();
          
        }

        /// <summary>
        /// Same steps as CheckNullPersonName, but for prescription bills (flag 1). The first match
        /// is stored in prescriptionBillId, and the child ids are refreshed through
        /// changebillsPrescription.
        /// </summary>
        public void CheckNullPersonNameForPrescription()
        {
            if (PersonName == "")
            {
                Query q = new Query("person").WHERE("active_status", 1);
                PersonCollection p = new PersonController().FetchByQuery(q);
                if (p.Count > 0)
                {
                    _personName = p[0].PersonName;
                    Query query = new Query("medical_bill").WHERE("person_id", p[0].PersonId).AND("flag", Comparison.Equals, 1);
                    MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(query);
                    if (medicalbills.Count > 0)
                    {
                        prescriptionBillId = Convert.ToInt32(medicalbills[0].MedicalBillId);
                    }
                    else
                    {
                        prescriptionBillId = null;
                    }
                }
                else
                    return;
            }
            else
            {
                Person person = new Person(Person.Columns.PersonName, _personName);
                Query query = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 1);
                MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(query);
                if (medicalbills.Count > 0)
                {
                    prescriptionBillId = Convert.ToInt32(medicalbills[0].MedicalBillId);
                }
                else
                {
                    prescriptionBillId = null;
                    medicalBillPaymentId = null;
                    medicalBillInsuranceId = null;
                    medicalBillSpendingId = null;
                }
            }
            changebillsPrescription();
        }

        /// <summary>
        /// For the selected prescription bill and the current person, stores the id of the first
        /// payment, the first insurance row and the first spending row, or null for any kind that
        /// has no rows. Both person_id and medical_bill_id must match. A null prescription bill
        /// leaves all three ids unchanged.
        /// </summary>
        private void changebillsPrescription()
        {
            if (prescriptionBillId != null)
            {
                Person person = new Person(Person.Columns.PersonName, _personName);
                Query q = new Query("medical_bill_payment").WHERE("person_id", person.PersonId).AND("medical_bill_id", prescriptionBillId);
                MedicalBillPaymentCollection medicalbillpayment = new MedicalBillPaymentController().FetchByQuery(q);
                if (medicalbillpayment.Count > 0)
                {
                    medicalBillPaymentId = Convert.ToInt32(medicalbillpayment[0].MedicalBillPaymentId);
                }
                else
                {
                    medicalBillPaymentId = null;
                }

                Query qins = new Query("medical_bill_insurance").WHERE("person_id", person.PersonId).AND("medical_bill_id", prescriptionBillId);
                MedicalBillInsuranceCollection medicalbillins = new MedicalBillInsuranceController().FetchByQuery(qins);
                if (medicalbillins.Count > 0)
                {
                    medicalBillInsuranceId = Convert.ToInt32(medicalbillins[0].MedicalBillInsuranceId);
                }
                else
                {
                    medicalBillInsuranceId = null;
                }

                Query qsp = new Query("medical_bill_spending").WHERE("person_id", person.PersonId).AND("medical_bill_id", prescriptionBillId);
                MedicalBillSpendingCollection medicalbillspending = new MedicalBillSpendingController().FetchByQuery(qsp);
                if (medicalbillspending.Count > 0)
                {
                    medicalBillSpendingId = Convert.ToInt32(medicalbillspending[0].MedicalBillSpendingId);
                }
                else
                {
                    medicalBillSpendingId = null;
                }
            }
        }

        /// <summary>
        /// Same lookup as changebillsPrescription, keyed by medicalBillId. Both methods write the
        /// same three static ids, so the child rows shown afterwards belong to whichever bill kind
        /// was refreshed last.
        /// </summary>
        private void changebills()
        {
            if (medicalBillId != null)
            {
                Person person = new Person(Person.Columns.PersonName, _personName);
                Query q = new Query("medical_bill_payment").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
                MedicalBillPaymentCollection medicalbillpayment = new MedicalBillPaymentController().FetchByQuery(q);
                if (medicalbillpayment.Count > 0)
                {
                    medicalBillPaymentId = Convert.ToInt32(medicalbillpayment[0].MedicalBillPaymentId);
                }
                else
                {
                    medicalBillPaymentId = null;
                }

                Query qins = new Query("medical_bill_insurance").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
                MedicalBillInsuranceCollection medicalbillins = new MedicalBillInsuranceController().FetchByQuery(qins);
                if (medicalbillins.Count > 0)
                {
                    medicalBillInsuranceId = Convert.ToInt32(medicalbillins[0].MedicalBillInsuranceId);
                }
                else
                {
                    medicalBillInsuranceId = null;
                }

                Query qsp = new Query("medical_bill_spending").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
                MedicalBillSpendingCollection medicalbillspending = new MedicalBillSpendingController().FetchByQuery(qsp);
                if (medicalbillspending.Count > 0)
                {
                    medicalBillSpendingId = Convert.ToInt32(medicalbillspending[0].MedicalBillSpendingId);
                }
                else
                {
                    medicalBillSpendingId = null;
                }
            }
        }

        public void FillPrescriptionBillData(TextBox Prescription, DateTimePicker dateTime, CalculatorBox calculator, TextBox totalOwed, DBAHComboBox cmbProvider,
            RichTextBox notes,CalculatorBox amtadjustment)
        {
            
            //person haves a medicalbill just fill as usual
            if (prescriptionBillId != null)
             {
                 // The query filters on both person and bill id, so medicalbills[0] requires the
                 // selected prescription bill to belong to the person named in PersonName.
                 Person person = new Person(Person.Columns.PersonName, PersonName);
                 Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("medical_bill_id", prescriptionBillId);
                 MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(q);
                 
                 MedicalBill medicalbill = medicalbills[0];

                 Prescription.Text = medicalbill.ServiceName;
                 // Keeps only the text before the first space of the DateTime string, dropping the
                 // time part. The string must contain a space, because IndexOf returns -1
                 // otherwise and Remove throws on that value.
                 dateTime.Text = medicalbill.ServiceDate.ToString().Remove(medicalbill.ServiceDate.ToString().IndexOf(" "));
                 calculator.Text = convertCurrency(medicalbill.AmtCharge.ToString());
                 totalOwed.Text = convertCurrency(medicalbill.TotalAmtOwed.ToString());
                 cmbProvider.Text = new Provider(medicalbill.ProviderId).ProviderName;
                 notes.Text = medicalbill.Notes;
                 amtadjustment.Text = convertCurrency(medicalbill.AmtAdjusted.ToString());
             }
             else //no medical bills present just clear fields
             {
                 // With no prescription selected, the name, provider, date and two amount controls
                 // are reset, while the notes and adjustment boxes keep their previous text.
                 Prescription.Text = "";
                 if (cmbProvider.Items.Count > 0)
                     cmbProvider.SelectedIndex = 0;
                 dateTime.Text = System.DateTime.Now.ToShortDateString();
                 calculator.Text = "$0.00";
                 totalOwed.Text="$0.00";
             }
         
        }

        /// <summary>
        /// Copies the selected regular bill into the controls, loading the category, status and
        /// provider rows by the bill's ids so the combos show names. Total discounts is written as
        /// $0.00 on both paths. With no bill selected, the texts are reset and each combo that has
        /// items goes back to its first entry.
        /// </summary>
        public void FillMedicalBillData(TextBox Episode, ComboBox medicalCategory, ComboBox provider, ComboBox status, TextBox check, 
            TextBox serviceName, CalculatorBox AmtCharged, CalculatorBox PaidAtVisit, CalculatorBox Parking, CalculatorBox Toll, 
            DateTimePicker Servicedate, CalculatorBox adjustments, TextBox totaldiscounts, TextBox totalQwed)
        {
            if (medicalBillId != null)
            {
                Person person = new Person(Person.Columns.PersonName,PersonName);
                Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
                MedicalBillCollection medicalbills = new MedicalBillController().FetchByQuery(q);
                // As in the prescription fill, the selected bill must belong to the named person,
                // since the query filters on both ids before index 0 is read.
                MedicalBill medicalbill = medicalbills[0];
                MedicalCategory category = new MedicalCategory(medicalbill.MedicalCategoryId);
                MedicalStatus mdstatus = new MedicalStatus(medicalbill.MedicalStatusId);
                Provider pro = new Provider(medicalbill.ProviderId);

                Episode.Text = medicalbill.ServiceControlNbr;
                medicalCategory.Text = category.MedicalCategoryX;
                provider.Text = pro.ProviderName;
                status.Text = mdstatus.MedicalStatusX;
                check.Text = medicalbill.VisitCheckNbr;
                serviceName.Text = medicalbill.ServiceName;
                AmtCharged.Text = convertCurrency(medicalbill.AmtCharge.ToString());
                PaidAtVisit.Text = convertCurrency(medicalbill.AmtPaidVisit.ToString());
                Parking.Text = convertCurrency(medicalbill.Parking.ToString());
                Toll.Text = convertCurrency(medicalbill.Tolls.ToString());
                Servicedate.Text = medicalbill.ServiceDate.ToString().Remove(medicalbill.ServiceDate.ToString().IndexOf(" "));
                adjustments.Text = convertCurrency(medicalbill.AmtAdjusted.ToString());
                totaldiscounts.Text = "$0.00";
                totalQwed.Text = convertCurrency(medicalbill.TotalAmtOwed.ToString());
            }
            else
            {
                Episode.Text = "";
                check.Text = "";
                serviceName.Text = "";
                AmtCharged.Text = "$0.00";
                PaidAtVisit.Text = "$0.00";
                Parking.Text = "$0.00";
                Toll.Text = "$0.00";
                Servicedate.Text = System.DateTime.Now.ToShortDateString();
                adjustments.Text = "$0.00";
                totaldiscounts.Text = "$0.00";
                totalQwed.Text = "$0.00";
                
                if (medicalCategory.Items.Count > 0)
                    medicalCategory.SelectedIndex = 0;

                if (status.Items.Count > 0)
                    status.SelectedIndex = 0;

                if (provider.Items.Count > 0)
                    provider.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows how much of a spending account is left this calendar year: SpendingAmount minus
        /// the year's spending-row amounts and the year's reimbursed amounts from payment rows. The
        /// account is looked up by name. For example, an amount of 2000 with spending rows of 300
        /// and 100 and reimbursements of 200 gives 1400, shown as $1400.00.
        /// </summary>
        public void SpendingLeft(TextBox calc, string Spendingaccount)
        {
                SpendingAccount spendingAccount = new SpendingAccount("spending_account_name", Spendingaccount);
            
            // The range runs from January 1 to December 31 of the current year, both at midnight.
            // BETWEEN_AND uses these bounds on the datepaid and date_paid columns.
            DateTime dt = new DateTime(DateTime.Now.Year, 1, 1);
            DateTime endt = new DateTime(DateTime.Now.Year, 12, 31);

            Query q = new Query("medical_bill_spending").WHERE("spending_account_id", spendingAccount.SpendingAccountId).BETWEEN_AND("datepaid", dt, endt);
            MedicalBillSpendingCollection medspending = new MedicalBillSpendingController().FetchByQuery(q);

            float paidAmt = 0;
            foreach (MedicalBillSpending spending in medspending)
            {
                // Amounts are added as raw floats here, without the two-decimal rounding that the
                // Check methods apply.
                paidAmt = paidAmt + spending.AmtPaid;
            }

            Query q1 = new Query("medical_bill_payment").WHERE("spending_account_id", spendingAccount.SpendingAccountId).BETWEEN_AND("date_paid",dt,endt);
            MedicalBillPaymentCollection payments = new MedicalBillPaymentController().FetchByQuery(q1);

            foreach (MedicalBillPayment payment in payments)
            {
                paidAmt = paidAmt + payment.SpendingReimbursed;
            }

            float outStandAmt = spendingAccount.SpendingAmount - paidAmt;
            calc.Text = convertCurrency(outStandAmt.ToString());
        }

        /// <summary>
        /// Shows the selected spending row's date, check, comment and amount. The totalpaid box
        /// does not receive a total for this row; it gets the account's balance for the current
        /// year, computed as in SpendingLeft but from the account id instead of its name.
        /// </summary>
        public void FillMedicalBillSpendingData(DateTimePicker datepaid, TextBox check, TextBox comment, CalculatorBox amtpaid, TextBox totalpaid, ComboBox Spendingacc)
        {
            if (medicalBillSpendingId != null)
            {
                // The spending row is loaded by its own id alone, with no person filter.
                Query q = new Query("medical_bill_spending").WHERE("medical_bill_spending_id",medicalBillSpendingId);
                MedicalBillSpendingCollection mbss = new MedicalBillSpendingController().FetchByQuery(q);
                MedicalBillSpending mbs = mbss[0];

                SpendingAccount spendingAccount = new SpendingAccount((mbs.SpendingAccountId));

                DateTime dt = new DateTime(DateTime.Now.Year, 1, 1);
                DateTime endt = new DateTime(DateTime.Now.Year, 12, 31);

                Query q11 = new Query("medical_bill_spending").WHERE("spending_account_id", mbs.SpendingAccountId).BETWEEN_AND("datepaid", dt, endt);
                MedicalBillSpendingCollection medspending = new MedicalBillSpendingController().FetchByQuery(q11);

                float paidAmt = 0;
                foreach (MedicalBillSpending spending in medspending)
                {
                    paidAmt = paidAmt + spending.AmtPaid;
                }

                Query q1 = new Query("medical_bill_payment").WHERE("spending_account_id", mbs.SpendingAccountId).BETWEEN_AND("date_paid",dt,endt);
                MedicalBillPaymentCollection payments = new MedicalBillPaymentController().FetchByQuery(q1);

                foreach (MedicalBillPayment payment in payments)
                {
                    paidAmt = paidAmt + payment.SpendingReimbursed;
                }

                datepaid.Text = mbs.Datepaid.ToString().Remove(mbs.Datepaid.ToString().IndexOf(" "));
                check.Text = mbs.Checkno;
                comment.Text = mbs.Comment;
                amtpaid.Text = convertCurrency(mbs.AmtPaid.ToString());
                float outStandAmt = spendingAccount.SpendingAmount - paidAmt;
                totalpaid.Text = convertCurrency(outStandAmt.ToString());
                Spendingacc.Text = spendingAccount.SpendingAccountName;
                
            }
            else
            {
                // The account combo moves to its first entry only when it has items, so an empty
                // list is left as it is.
                datepaid.Text=System.DateTime.Now.ToShortDateString();
                check.Text="";
                comment.Text="";
                amtpaid.Text="$0.00";
                totalpaid.Text="$0.00";

                if (Spendingacc.Items.Count > 0)
                    Spendingacc.SelectedIndex = 0;
                   
            }
        }

        /// <summary>
        /// Shows the selected bill insurance row, or resets every control when none is selected. On
        /// reset, percent becomes 0 rather than a dollar amount.
        /// </summary>
        public void FillMedicalBillInsuranceData(DateTimePicker datepaid, TextBox check, TextBox claim, TextBox comment, CalculatorBox amtbilled, CalculatorBox notcovered,
            CalculatorBox discount, CalculatorBox copay, CalculatorBox deductible, CalculatorBox covered, TextBox percent, CalculatorBox amtpaid, ComboBox Insurance)
        {
            if (medicalBillInsuranceId != null)
            {
                Query q = new Query("medical_bill_insurance").WHERE("medical_bill_insurance_id",medicalBillInsuranceId);
                MedicalBillInsuranceCollection mbis = new MedicalBillInsuranceController().FetchByQuery(q);
                MedicalBillInsurance mbi = mbis[0];
                // The Insurance parameter hides the type name inside this method, so the type has
                // to be written with its namespace.
                LanteLio.Insurance insurance =  new LanteLio.Insurance(mbi.InsuranceId);

                datepaid.Text = mbi.InsuranceDatePaid.ToString().Remove(mbi.InsuranceDatePaid.ToString().IndexOf(" "));
                check.Text = mbi.InsuranceCheckNbr;
                claim.Text = mbi.InsuranceClaimNbr;
                comment.Text = mbi.InsuranceNotes;

                amtbilled.Text = convertCurrency(mbi.InsuranceBilled.ToString());
                notcovered.Text = convertCurrency(mbi.InsuranceNotCovered.ToString());
                discount.Text = convertCurrency(mbi.InsuranceDiscount.ToString());
                copay.Text = convertCurrency(mbi.InsuranceCopay.ToString());
                deductible.Text = convertCurrency(mbi.InsuranceDeducApplied.ToString());
                covered.Text = convertCurrency(mbi.InsuranceCovered.ToString());
                percent.Text = mbi.InsurancePercent.ToString();
                amtpaid.Text = convertCurrency(mbi.InsurancePaid.ToString());
                Insurance.Text = insurance.InsuranceName;

            }
            else
            {
                datepaid.Text = System.DateTime.Now.ToShortDateString();
                check.Text = "";
                claim.Text = "";
                comment.Text = "";
                amtbilled.Text = "$0.00";
                notcovered.Text = "$0.00";
                discount.Text = "$0.00";
                copay.Text = "$0.00";
                deductible.Text = "$0.00";
                covered.Text = "$0.00";
                percent.Text = "0";
                amtpaid.Text = "$0.00";

                if (Insurance.Items.Count > 0)
                    Insurance.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the selected payment row together with the name of its spending account. The empty
        /// path sets the account combo's SelectedIndex to 0 without checking the item count, so the
        /// combo must hold at least one item.
        /// </summary>
        public void FillMedicalBillPaymentData(DateTimePicker datepaid, CalculatorBox amtpaid, TextBox check, CalculatorBox rmbamt, DateTimePicker dtprmb, DBAHComboBox cmbsp)
        {
            if (medicalBillPaymentId != null)
            {
                Query q = new Query("medical_bill_payment").WHERE("medical_bill_payment_id",medicalBillPaymentId);
                MedicalBillPaymentCollection mbps = new MedicalBillPaymentController().FetchByQuery(q);
                MedicalBillPayment mbp = mbps[0];

                datepaid.Text = mbp.DatePaid.ToString().Remove(mbp.DatePaid.ToString().IndexOf(" "));
                amtpaid.Text = convertCurrency(mbp.AmtPaid.ToString());
                check.Text = mbp.CheckNbr;
                rmbamt.Text = convertCurrency(mbp.SpendingReimbursed.ToString());
                dtprmb.Text = mbp.SpendingReimbursedDate.ToString().Remove(mbp.SpendingReimbursedDate.ToString().IndexOf(" "));
                SpendingAccount spendingAccount = new SpendingAccount(mbp.SpendingAccountId);
                cmbsp.Text = spendingAccount.SpendingAccountName;

            }
            else
            {
                datepaid.Text = System.DateTime.Now.ToShortDateString();
                amtpaid.Text = "$0.00";
                rmbamt.Text = "$0.00";
                dtprmb.Text = System.DateTime.Now.ToShortDateString();
                cmbsp.SelectedIndex = 0;
                check.Text = "";
            }
        }

        /// <summary>
        /// Formats a float's text as dollars. Whole numbers get ".00": 12 becomes "$12.00". Other
        /// values are rounded to two decimals through double, so 12.5 shows "$12.50" and 12.345
        /// shows "$12.35". Text without a "." under a culture with a different decimal mark gets
        /// ".00" appended unconditionally.
        /// </summary>
        private string convertCurrency(string value)
        {
            if (value.Contains("."))
            { }
            else
                value = value + ".00";

            if (value.Substring(value.IndexOf(".") + 1) != "00")
                value = double.Parse(value).ToString("#0.00");

            // The dollar sign goes in front of any minus sign, so -50 becomes $-50.00.
            value="$"+value;

            return value;
        }

        /// <summary>
        /// Rounds to two decimals by formatting with "#0.00" and parsing back. Example: "3.14159"
        /// gives 3.14. Throws FormatException on text that double.Parse cannot read.
        /// </summary>
        public float currency(string value)
        {
            double amount = double.Parse(value);
            float rounded = float.Parse(amount.ToString("#0.00"));

            return rounded;
        }

        /// <summary>
        /// Lowers each item's ToString text and the value before comparing, so "Cash" matches
        /// "cash". The loop stops at the first match, and an empty combo returns false.
        /// </summary>
        public bool Checkvalue(ComboBox cmb, string value)
        {
            bool exist = false;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if (cmb.Items[i].ToString().ToLower() == value.ToLower())
                {
                    exist = true;
                    break;
                }
                else
                    exist = false;
            }
            return exist;
        }
        #endregion

        #region switchbuttons

        /// <summary>
        /// Switches a form into adding a row: Enter and Cancel are enabled, New and Edit disabled,
        /// and the selection moves to the grid's last row. The clearing loop stops one short of the
        /// last row, which is selected next anyway. An empty grid would make Rows[-1] throw, so at
        /// least one row is required.
        /// </summary>
        public void NewMode(Button btnNew, Button btnEdit, Button btnEnter, Button btnCancel, DataGridView dbahDataGridView1)
        {
            btnCancel.Enabled = true;
            btnEnter.Enabled = true;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            for (int j = 0; j < dbahDataGridView1.Rows.Count- 1; j++)
            {
                if (dbahDataGridView1.Rows[j].Selected)
                {
                    //item is selected
                    dbahDataGridView1.Rows[j].Selected = false;
                }
            }
            dbahDataGridView1.Rows[dbahDataGridView1.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// Leaves new mode and selects the given row only, the blank last row NewMode chose
        /// included in the rows cleared. SelectedIndex must be within the grid's row range.
        /// </summary>
        public void EditMode(Button btnNew, Button btnEdit, Button btnEnter, Button btnCancel,DataGridView dbahDataGridView1, int SelectedIndex)
        {
            btnCancel.Enabled = false;
            btnEnter.Enabled = false;
            btnNew.Enabled = true;
            btnEdit.Enabled = true;
            for (int j = 0; j < dbahDataGridView1.Rows.Count; j++)
            {
                if (dbahDataGridView1.Rows[j].Selected)
                {
                    //item is selected
                    dbahDataGridView1.Rows[j].Selected = false;
                }
            }
            dbahDataGridView1.Rows[SelectedIndex].Selected = true;
        }
        #endregion

        #region boolean_procedures

        /// <summary>
        /// Returns the number of person rows, not a status value; InsertPerson treats a count of 0
        /// as the first insert.
        /// </summary>
        public int FirstPersonStatus()
        {
            PersonCollection p = new PersonController().FetchAll();
            return p.Count;
        }

        /// <summary>
        /// Called from the PersonName setter. Setting _ActiveStatus to 1 before calling
        /// UpdatePerson selects its activation path, so the named person's details are written back
        /// unchanged with status 1 and the previously active person is set to 0.
        /// </summary>
        private void ActiveStatusChanged()
        {
            _ActiveStatus = 1;
            Person person = new Person(Person.Columns.PersonName, _personName);
            UpdatePerson(Convert.ToInt32(person.PersonId), person.PersonName, person.MedicalHistory,person.PrescriptionHistory);
        }

        /// <summary>
        /// Refuses, with a reason in ResultMessage, while any person_insurance row or document
        /// refers to the insurance. The lookups load a record by the insurance_id column, and a
        /// zero id is read as no match. Otherwise the insurance row is deleted, then each of its
        /// address rows.
        /// </summary>
        public bool DeleteInsurance(int insuranceId)
        {
            
                PersonInsurance personIns = new PersonInsurance(PersonInsurance.Columns.InsuranceId, insuranceId);
                Document document = new Document(Document.Columns.InsuranceId, insuranceId);
                if (personIns.PersonId != 0)
                {
                    resultMessage = "Insurance is assigned to family members";
                    return false;
                }
                else if (document.DocumentId != 0)
                {
                    resultMessage = "Insurance is assigned to family members";
                    return false;
                }
                else
                {
                    InsuranceController c = new InsuranceController();
                    // The insurance row is removed before its addresses. The addresses are then
                    // found by insurance_id and deleted one at a time.
                    c.Delete(insuranceId);

                    Query q = new Query("insurance_address").WHERE("insurance_id", insuranceId);
                    InsuranceAddressCollection insuranceaddress = new InsuranceAddressController().FetchByQuery(q);

                    foreach (InsuranceAddress insadd in insuranceaddress)
                    {
                        InsuranceAddressController insaddressc = new InsuranceAddressController();
                        insaddressc.Delete(insadd.AddressId);
                    }
                    return true;
                }
        }

        /// <summary>
        /// Deleting a payment first takes its amount off the bill's TotalAmtPaid and adds it back
        /// onto TotalAmtOwed, then removes the payment row. Example: owed 40.00, payment 60.00,
        /// result 100.00. Every other bill field is written back unchanged, the flag too.
        /// </summary>
        public void DeleteMedicallBillPayment(int medicalBillPayment)
        {
                MedicalBillPaymentController c = new MedicalBillPaymentController();
                MedicalBillPayment medPayment = new MedicalBillPayment(medicalBillPayment);

                MedicalBill medicalbill = new MedicalBill(medPayment.MedicalBillId);
                MedicalBillController billControl = new MedicalBillController();
                billControl.Update(medicalbill.MedicalBillId,medicalbill.PersonId,medicalbill.ProviderId,medicalbill.ServiceControlNbr,
                    medicalbill.MedicalCategoryId,medicalbill.MedicalCategory,medicalbill.MedicalStatusId,medicalbill.ServiceDate,
                    medicalbill.ServiceName,medicalbill.AmtCharge,medicalbill.AmtPaidVisit,medicalbill.VisitCheckNbr,medicalbill.AmtAdjusted,
                    medicalbill.AmtOwed,medicalbill.Tolls,medicalbill.Parking,medicalbill.Miles,medicalbill.TotalInsurPaid,medicalbill.TotalAmtPaid - medPayment.AmtPaid,
                    (medicalbill.TotalAmtOwed)+medPayment.AmtPaid,medicalbill.Notes,medicalbill.Flag);

                // The bill is updated before the payment row is deleted, so if the update throws,
                // both the bill and the payment stay as they were.
                c.Delete(medicalBillPayment);
        }

        /// <summary>
        /// Takes the insurer's paid amount off TotalInsurPaid and adds both it and its discount
        /// back to TotalAmtOwed before deleting the row. Example: owed 20.00, paid 70.00,
        /// discount 10.00, result 100.00.
        /// </summary>
        public void DeleteMedicallBillInsurance(int medicalBillInsurance)
        {
                MedicalBillInsuranceController c = new MedicalBillInsuranceController();
                MedicalBillInsurance medInsurance = new MedicalBillInsurance(medicalBillInsurance);

                MedicalBill medicalbill = new MedicalBill(medInsurance.MedicalBillId);
                MedicalBillController billControl = new MedicalBillController();
                billControl.Update(medicalbill.MedicalBillId,medicalbill.PersonId,medicalbill.ProviderId,medicalbill.ServiceControlNbr,
                    medicalbill.MedicalCategoryId,medicalbill.MedicalCategory,medicalbill.MedicalStatusId,medicalbill.ServiceDate,
                    medicalbill.ServiceName,medicalbill.AmtCharge,medicalbill.AmtPaidVisit,medicalbill.VisitCheckNbr,medicalbill.AmtAdjusted,
                    medicalbill.AmtOwed,medicalbill.Tolls,medicalbill.Parking,medicalbill.Miles,medicalbill.TotalInsurPaid - medInsurance.InsurancePaid,medicalbill.TotalAmtPaid,
                    (medicalbill.TotalAmtOwed) + medInsurance.InsurancePaid + medInsurance.InsuranceDiscount, medicalbill.Notes,medicalbill.Flag);

                c.Delete(medicalBillInsurance);
        }

        /// <summary>
        /// Adds the spending amount back onto TotalAmtOwed, leaves TotalAmtPaid and TotalInsurPaid
        /// unchanged, then deletes the row. For example, owed 30.00 with a spending row of 20.00
        /// gives 50.00.
        /// </summary>
        public void DeleteMedicallBillSpending(int medicalBillSpending)
        {
                MedicalBillSpendingController c = new MedicalBillSpendingController();
                MedicalBillSpending medSpending = new MedicalBillSpending(medicalBillSpending);

                MedicalBill medicalbill = new MedicalBill(medSpending.MedicalBillId);
                MedicalBillController billControl = new MedicalBillController();
                billControl.Update(medicalbill.MedicalBillId,medicalbill.PersonId,medicalbill.ProviderId,medicalbill.ServiceControlNbr,
                    medicalbill.MedicalCategoryId,medicalbill.MedicalCategory,medicalbill.MedicalStatusId,medicalbill.ServiceDate,
                    medicalbill.ServiceName,medicalbill.AmtCharge,medicalbill.AmtPaidVisit,medicalbill.VisitCheckNbr,medicalbill.AmtAdjusted,
                    medicalbill.AmtOwed,medicalbill.Tolls,medicalbill.Parking,medicalbill.Miles,medicalbill.TotalInsurPaid,medicalbill.TotalAmtPaid,
                    (medicalbill.TotalAmtOwed) + medSpending.AmtPaid, medicalbill.Notes,medicalbill.Flag);

                c.Delete(medicalBillSpending);
        }

        /// <summary>
        /// Deletes a bill only when no payment, insurance or spending row points to it. The checks
        /// run in that order, and the first hit returns its message with value placed in the text.
        /// An empty string means the bill was deleted. Child rows are never removed here.
        /// </summary>
        public string DeleteMedicalBill(int medicalBillId,string value)
        {
            bool sucess = true;
            MedicalBillController c = new MedicalBillController();
            Query q = new Query("medical_bill_payment").WHERE("medical_bill_id", medicalBillId);
            MedicalBillPaymentCollection mdp = new MedicalBillPaymentController().FetchByQuery(q);
            if (mdp.Count > 0)
            {
                sucess = false;
                return "My Payments is assigned to " + value + " bills";
            }

            Query q1 = new Query("medical_bill_insurance").WHERE("medical_bill_id", medicalBillId);
            MedicalBillInsuranceCollection mdi = new MedicalBillInsuranceController().FetchByQuery(q1);
            if (mdi.Count > 0)
            {
                sucess = false;
                return "Insurance is assigned to " + value + " bills";
            }

            Query q2 = new Query("medical_bill_spending").WHERE("medical_bill_id", medicalBillId);
            MedicalBillSpendingCollection mds = new MedicalBillSpendingController().FetchByQuery(q2);
            if (mds.Count > 0)
            {
                sucess = false;
                return "spending payments is assigned to " + value + " bills";
            }

            if (sucess)
            {
                c.Delete(medicalBillId);
                return "";
            }
            return "";
            
        }

        /// <summary>
        /// Loads the link to learn its person and insurance ids, then refuses while any bill
        /// insurance row uses that same pair. The link is deleted only when none does.
        /// </summary>
        public bool DeletePersonInsurance(int personInsuranceId)
        {
            PersonInsurance personIns = new PersonInsurance(personInsuranceId);
            
            Query q1 = new Query("medical_bill_insurance").WHERE("person_id",personIns.PersonId).AND("insurance_id",personIns.InsuranceId);
            MedicalBillInsuranceCollection mdi = new MedicalBillInsuranceController().FetchByQuery(q1);
            if (mdi.Count > 0)
            {
                resultMessage = "The family member insurance is assigned to medical bills";
                return false;
            }

            PersonInsuranceController c = new PersonInsuranceController();
            c.Delete(personInsuranceId);

            return true;
        }

        /// <summary>
        /// Refuses while the person has a bill or a document; ResultMessage says whether the first
        /// bill found is regular or prescription, based on its flag. Otherwise deletes the person
        /// and then every person_insurance row of that person. When Activedeleterecord is true, the
        /// alternate person is marked active and assigned to PersonName.
        /// </summary>
        public bool DeletePerson(int personid, bool Activedeleterecord,int alternateperid)
        {
            // The alternate person is loaded before any delete, so its name and histories are
            // available for the reactivation step below.
            Person person = new Person(alternateperid);
            MedicalBill medicalBill = new MedicalBill(MedicalBill.Columns.PersonId, personid);
            Document document  = new Document(Document.Columns.PersonId, personid);
            if (medicalBill.MedicalBillId != 0)
            {
                if(!medicalBill.Flag)
                    resultMessage = "The family member is assigned to medical bills";
                else if(medicalBill.Flag)
                    resultMessage = "The family member is assigned to prescription bills";
                return false;
            }
            else if (document.DocumentId != 0)
            {
                resultMessage = "the family member is assigned to document";
                return false;
            }
            else
            {
                if (medicalBill.MedicalBillId == 0 && document.DocumentId == 0)
                {
                    PersonController c = new PersonController();
                    // The person row is deleted before the person_insurance rows are fetched. The
                    // fetch filters on person_id alone, so it still finds and removes them.
                    c.Delete(personid);

                    Query q = new Query("person_insurance").WHERE("person_id", personid);
                    PersonInsuranceCollection personIns = new PersonInsuranceController().FetchByQuery(q);
                    //Delete family member insurance details
                    foreach (PersonInsurance pers in personIns)
                    {
                        PersonInsuranceController pc = new PersonInsuranceController();
                        pc.Delete(pers.PersonInsuranceId);
                    }

                    if (Activedeleterecord)
                    {
                        // After this write the alternate row is active. Setting PersonName then
                        // makes UpdatePerson clear the first active row, which may be this same
                        // one, and set the alternate to 1 again, so it ends up active.
                        c.Update(alternateperid, person.PersonName, person.MedicalHistory, person.PrescriptionHistory, 1);
                        PersonName = person.PersonName;
                    }
                    // Runs on both branches, so the stored name ends as the first active person's
                    // name, or empty text when no one is active.
                    NoPersonMode();
                }
                return true;
            }
        }

        /// <summary>
        /// Refuses while any bill, regular or prescription, names the provider; a zero id from the
        /// single-record lookup means no such bill exists.
        /// </summary>
        public bool DeleteProvider(int ProviderId)
        {
            MedicalBill medicalBill = new MedicalBill(MedicalBill.Columns.ProviderId, ProviderId);
            if (medicalBill.MedicalBillId != 0)
            {
                resultMessage = "The provider is assigned to medical bills";
                return false;
            }
            else
            {
                ProviderController c = new ProviderController();
                c.Delete(ProviderId);
                return true;
            }
        }

        /// <summary>
        /// Refuses while a bill spending row names the account, using the same zero-id test for no
        /// match.
        /// </summary>
        public bool DeleteSpending(int spendingaccountId)
        {
            MedicalBillSpending medBillSpending = new MedicalBillSpending(MedicalBillSpending.Columns.SpendingAccountId, spendingaccountId);
            if (medBillSpending.MedicalBillSpendingId != 0)
            {
                resultMessage = "The spending account is assigned to medical bills";
                return false;
            }
            else
            {
                SpendingAccountController c = new SpendingAccountController();
                c.Delete(spendingaccountId);
                return true;
            }
        }

        /// <summary>
        /// Deletes the call row by id. Unlike the delete methods that return bool, no reference
        /// check runs first; the same holds for documents, links and insurance addresses below.
        /// </summary>
        public void DeleteCall(int callid)
        {
            CallController c = new CallController();
            c.Delete(callid);
        }

        /// <summary>
        /// Moves the selection after a delete: to the row above the deleted index, or, when the
        /// first row was deleted, to row 1 if the grid has more than two rows. For example,
        /// deleting index 3 selects row 2, and deleting index 0 from five rows selects row 1.
        /// </summary>
        public void AfterDeleteGrid(int index, DBAHDataGridView dbahDataGridView1)
        {
            for (int j = 0; j < dbahDataGridView1.Rows.Count; j++)
            {
                if (dbahDataGridView1.Rows[j].Selected)
                {
                    //item is selected
                    dbahDataGridView1.Rows[j].Selected = false;
                }
            }
            if (index != 0)
            {
                dbahDataGridView1.Rows[index - 1].Selected = true;
            }
            else
            {
                if(dbahDataGridView1.Rows.Count>2)
                    dbahDataGridView1.Rows[index + 1].Selected=true;
            }
         }

        public void DeleteDocument(int documentid)
        {
            DocumentController d = new DocumentController();
            d.Delete(documentid);
        }

        public void DeleteLinks(int linkId)
        {
            UrlController c = new UrlController();
            c.Delete(linkId);
        }

        public void DeleteInsuranceAddress(int addressid)
        {
            InsuranceAddressController c = new InsuranceAddressController();
            c.Delete(addressid);
        }

        /// <summary>
        /// Clears the selection on every row and selects nothing in its place.
        /// </summary>
        public void SelectRemoveGrid(DBAHDataGridView dbahDataGridView1)
        {
            for (int j = 0; j < dbahDataGridView1.Rows.Count; j++)
            {
                if (dbahDataGridView1.Rows[j].Selected)
                {
                    //item is selected
                    dbahDataGridView1.Rows[j].Selected = false;
                }
            }
        }

        /// <summary>
        /// Returns the insurance rows whose url_addr is not empty text. Under SQL comparison rules
        /// a NULL column also fails the not-equal test, so rows with no stored value are left out
        /// too.
        /// </summary>
        public InsuranceCollection CheckInsurancelinks()
        {
            Query q = new Query("insurance").WHERE("url_addr", Comparison.NotEquals, "");
            return new InsuranceController().FetchByQuery(q);
        }

        /// <summary>
        /// Same filter as CheckInsurancelinks, applied to the provider table's Url column.
        /// </summary>
        public ProviderCollection CheckProviderlinks()
        {
            Query q = new Query("provider").WHERE("Url", Comparison.NotEquals, "");
            return new ProviderController().FetchByQuery(q);
        }

        /// <summary>
        /// Same filter, applied to the spending account table's url_addr column.
        /// </summary>
        public SpendingAccountCollection CheckSpendinglinks()
        {
            Query q = new Query("spending_account").WHERE("url_addr", Comparison.NotEquals, "");
            return new SpendingAccountController().FetchByQuery(q);
        }
        #endregion

        #region Restore

        #region create

        /// <summary>
        /// Builds a new database in the per-user local application data folder. It creates the
        /// folder (CreateDirectory does not fail when the folder already exists), creates the file
        /// with SQLiteConnection.CreateFile, then runs the text of mbplusdata.sql from the
        /// program's startup folder. It is called only from CreateDataBaseFile's missing-file
        /// branch.
        /// </summary>
        private void CreateEmptyDataBaseFile()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MedicalBillsPlus");
            SQLiteConnection.CreateFile(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MedicalBillsPlus\mbplus.db");
            string fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MedicalBillsPlus\mbplus.db";
            SQLiteConnection sqlConn = new SQLiteConnection("Data Source=" + fileName);
            sqlConn.Open();
            string str = File.ReadAllText(Application.StartupPath + "\\mbplusdata.sql");
            SQLiteCommand s = new SQLiteCommand(str, sqlConn);
            // The whole script is passed as a single command, so every statement in it runs in one
            // ExecuteNonQuery call.
            s.ExecuteNonQuery();

            sqlConn.Close();
        }
        #endregion

        #region verification

        /// <summary>
        /// Points the shared "LanteLio" data service at the per-user database and creates that
        /// database when the file is missing. Returns true only when a new file was created. A
        /// stored connection string outside the per-user MedicalBillsPlus folder is replaced with
        /// the default path and saved before any file check.
        /// </summary>
        public bool CreateDataBaseFile()
        {
            //connection string does not contains file name
            //user does not use AppLocalattion, revert to default app
            try
            {
                // Both sides replace '/' with '\\' first, so a stored path written with forward
                // slashes still counts as inside the folder. The Contains test is case-sensitive.
                if (!Settings.Default.UserConnectionString.Replace('/', '\\').Contains((Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MedicalBillsPlus\\").Replace('/', '\\')))
                {
                    string fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MedicalBillsPlus\mbplus.db";
                    Settings.Default.UserConnectionString = "Data Source=" + fileName;
                    Settings.Default.Save();
                }
                // Every SubSonic controller in this class uses the "LanteLio" provider, so this
                // must run before any data access.
                DataService.GetInstance("LanteLio").SetDefaultConnectionString(Settings.Default.UserConnectionString);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when verifying the database, error:" + ex.Message);
                objlogger.ObjLogger.Error(ex.Message);
                throw ex ;
            }

            // This check runs after the data service is configured. In the missing-file branch,
            // the setting is rewritten to the default path even if it already held that path, and
            // the service is pointed at it again before the schema is created.
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MedicalBillsPlus\mbplus.db"))
            {
                try
                {
                    string fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MedicalBillsPlus\mbplus.db";
                    Settings.Default.UserConnectionString = "Data Source=" + fileName;
                    Settings.Default.Save();
                    DataService.GetInstance("LanteLio").SetDefaultConnectionString(Settings.Default.UserConnectionString);

                    CreateEmptyDataBaseFile();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("An Error occured when creating the database, error:" + ex.Message);
                    objlogger.ObjLogger.Error(ex.Message);
                    throw ex;
                }
                // True tells the caller the database was just created and holds only what the
                // schema script laid down.
                return true;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each single quote, so it's
        /// becomes it''s. A null value gives empty text.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Generates a script to replace the existing values of the database
        /// </summary>
        /// <returns></returns>
        public string GererateScript()
        {
            // Builds one string of INSERT statements, one per row, for eight tables in
            // parent-first order: persons and insurances before the address and person_insurance
            // rows that refer to them, provider types before providers, and spending account types
            // before accounts. The text is returned, not executed.
            string sql = "";

            PersonCollection person = new PersonController().FetchAll();
            foreach(Person p in person)
            {
                // ActiveStatus is quoted like the text fields, so the number goes in as a string
                // literal. Each parent row keeps its id, which the link rows below refer to.
                sql = sql + "INSERT INTO person(person_id,person_name,medical_history,prescription_history,active_status) VALUES('"
                    + p.PersonId + "','" + EscapeSql(p.PersonName) + "','" + EscapeSql(p.MedicalHistory) + "','" + EscapeSql(p.PrescriptionHistory) + "','" 
                    + p.ActiveStatus + "');";
            }

            // The six plan amounts are floats turned into text with ToString, so their format
            // follows the current culture's number settings.
            InsuranceCollection insurance = new InsuranceController().FetchAll();
            foreach (Insurance ins in insurance)
            {
                sql = sql + "INSERT INTO insurance(insurance_id,insurance_name,address,city,state,zip,phone,fax,email,url_addr,eligibility_phone,precert_phone,std_deductible,std_max_out_of_pocket,std_copay,fmly_deductible,fmly_max_out_of_pocket,fmly_copay) VALUES('"
                    + ins.InsuranceId + "','" + EscapeSql(ins.InsuranceName) + "','" + EscapeSql(ins.Address) + "','" + EscapeSql(ins.City) + "','" + EscapeSql(ins.State) + "','" + EscapeSql(ins.Zip) + "','" + EscapeSql(ins.Phone) + "','" + EscapeSql(ins.Fax) + "','" + EscapeSql(ins.Email) + "','" + EscapeSql(ins.UrlAddr) + "','"+EscapeSql(ins.EligibilityPhone)+"','"+EscapeSql(ins.PrecertPhone)+"','"
                    +ins.StdDeductible+"','"+ins.StdMaxOutOfPocket+"','"+ins.StdCopay+"','"+ins.FmlyDeductible+"','"+ins.FmlyMaxOutOfPocket+"','"+ins.FmlyCopay+"');";
            }

            
            // Address rows omit their own id column but keep insurance_id, so they attach to the
            // insurance rows inserted above.
            InsuranceAddressCollection insuranceadd = new InsuranceAddressController().FetchAll();
            foreach (InsuranceAddress insadd in insuranceadd)
            {
                sql = sql + "INSERT INTO insurance_address(insurance_id,name,phone,email,fax,memo) VALUES('"
                    +insadd.InsuranceId+"','"+EscapeSql(insadd.Name)+"','"+EscapeSql(insadd.Phone)+"','"+EscapeSql(insadd.Email)+"','"+EscapeSql(insadd.Fax)+"','"+EscapeSql(insadd.Memo)+"');";
            }
            
            

            PersonInsuranceCollection personins = new PersonInsuranceController().FetchAll();
            foreach (PersonInsurance persIns in personins)
            {
                // Ids and amounts are concatenated without EscapeSql. PrimaryInsurance is a bool,
                // so it is written inside the quotes as its ToString text.
                sql = sql + "INSERT INTO person_insurance(person_id,insurance_id,deductible,max_out_of_pocket,copay,primary_insurance) VALUES('"
                   + persIns.PersonId + "','" + persIns.InsuranceId + "','" + persIns.Deductible + "','" + persIns.MaxOutOfPocket + "','" + persIns.Copay + "','" + persIns.PrimaryInsurance + "');";
            }            
            
            ProviderTypeCollection protype = new ProviderTypeController().FetchAll();
            foreach (ProviderType pr in protype)
            {
               sql = sql + "INSERT INTO provider_type(provider_type_id,provider_type_desc) VALUES('"
                    + pr.ProviderTypeId + "','" + EscapeSql(pr.ProviderTypeDesc) + "');";
            }

            ProviderCollection provider = new ProviderController().FetchAll();
            foreach (Provider pro in provider)
            {
                // Providers are written without provider_id, so the database assigns new ids on
                // insert. The provider_type_id each row carries points at a type row inserted
                // above with its original id.
                sql = sql + "INSERT INTO provider(provider_name,address,city,state,zip,phone,fax,email,specialty,provider_type_id,facility,Url) VALUES('"
                    + EscapeSql(pro.ProviderName) + "','" + EscapeSql(pro.Address) + "','" + EscapeSql(pro.City) + "','" + EscapeSql(pro.State) + "','"
                    + EscapeSql(pro.Zip) + "','" + EscapeSql(pro.Phone) + "','" + EscapeSql(pro.Fax) + "','" + EscapeSql(pro.Email) + "','" + EscapeSql(pro.Specialty) + "','"
                    + pro.ProviderTypeId + "','" + EscapeSql(pro.Facility) + "','" + EscapeSql(pro.Url) + "');";
            }

            SpendingAccountTypeCollection spendingtype = new SpendingAccountTypeController().FetchAll();
            foreach (SpendingAccountType spty in spendingtype)
            {
                sql = sql + "INSERT INTO spending_account_type(spending_account_type_id,spending_account_type) VALUES('"
                    + spty.SpendingAccountTypeId + "','" + EscapeSql(spty.SpendingAccountTypeX) + "');";
            }

            SpendingAccountCollection spending = new SpendingAccountController().FetchAll();
            foreach (SpendingAccount sp in spending)
            {
                // Spending accounts also get fresh ids on insert and keep
                // spending_account_type_id, which matches the type rows written just above.
                // spending_amount is the float's text, quoted like the other values.
                sql = sql + "INSERT INTO spending_account(spending_account_name,spending_account_type_id,address,city,state,zip,phone,fax,email,url_addr,spending_amount)" +
                    " VALUES('" + EscapeSql(sp.SpendingAccountName) + "','" + sp.SpendingAccountTypeId + "','" + EscapeSql(sp.Address) + "','" + EscapeSql(sp.City) + "','" + EscapeSql(sp.State) + "','" + EscapeSql(sp.Zip) + "','" + EscapeSql(sp.Phone) +
                    "','" + EscapeSql(sp.Fax) + "','" + EscapeSql(sp.Email) + "','" + EscapeSql(sp.UrlAddr) + "','" + sp.SpendingAmount + "');";
            }

            

            return sql;
        
        #endregion

        }
    }
}
