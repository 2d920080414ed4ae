-- Schema of a new, empty database: one table per LanteLio table class, columns in the order the
-- classes declare them. Run as one command, followed by the optional copy script of FrmMain's
-- "New Database", so every statement ends with a semicolon.
CREATE TABLE calls (call_id INTEGER PRIMARY KEY AUTOINCREMENT, call_date DATETIME NOT NULL, call_time DATETIME NOT NULL, call_desc VARCHAR(40) NOT NULL, notes TEXT);
CREATE TABLE db_version (versionid INTEGER PRIMARY KEY AUTOINCREMENT, version VARCHAR(10));
CREATE TABLE document (document_id INTEGER PRIMARY KEY AUTOINCREMENT, document_date DATETIME NOT NULL, document_type_id INTEGER NOT NULL, insurance_id INTEGER, insurance_claim_nbr VARCHAR(40), person_id INTEGER, document_desc VARCHAR(40) NOT NULL, document_body TEXT);
CREATE TABLE document_type (document_type_id INTEGER PRIMARY KEY AUTOINCREMENT, document_type_desc VARCHAR(40) NOT NULL);
CREATE TABLE insurance (insurance_id INTEGER PRIMARY KEY AUTOINCREMENT, insurance_name VARCHAR(80), address VARCHAR(80), city VARCHAR(80), state VARCHAR(80), zip VARCHAR(80), phone VARCHAR(80), fax VARCHAR(80), email VARCHAR(80), url_addr VARCHAR(80), eligibility_phone VARCHAR(80), precert_phone VARCHAR(80), std_deductible REAL NOT NULL, std_max_out_of_pocket REAL NOT NULL, std_copay REAL NOT NULL, fmly_deductible REAL NOT NULL, fmly_max_out_of_pocket REAL NOT NULL, fmly_copay REAL NOT NULL);
CREATE TABLE insurance_address (address_id INTEGER PRIMARY KEY AUTOINCREMENT, insurance_id INTEGER NOT NULL, name VARCHAR(80), phone VARCHAR(80), email VARCHAR(80), fax VARCHAR(80), memo TEXT);
CREATE TABLE medical_bill (medical_bill_id INTEGER PRIMARY KEY AUTOINCREMENT, person_id INTEGER NOT NULL, provider_id INTEGER NOT NULL, service_control_nbr VARCHAR(50), medical_category_id INTEGER NOT NULL, medical_category VARCHAR(40), medical_status_id INTEGER NOT NULL, service_date DATETIME NOT NULL, service_name VARCHAR(40), amt_charge REAL NOT NULL, amt_paid_visit REAL NOT NULL, visit_check_nbr VARCHAR(30), amt_adjusted REAL NOT NULL, amt_owed REAL NOT NULL, tolls REAL NOT NULL, parking REAL NOT NULL, miles INTEGER NOT NULL, total_insur_paid REAL NOT NULL, total_amt_paid REAL NOT NULL, total_amt_owed REAL NOT NULL, notes TEXT, flag BOOLEAN NOT NULL);
CREATE TABLE medical_bill_insurance (medical_bill_insurance_id INTEGER PRIMARY KEY AUTOINCREMENT, medical_bill_id INTEGER NOT NULL, person_id INTEGER NOT NULL, insurance_id INTEGER NOT NULL, insurance_claim_nbr VARCHAR(40), insurance_billed REAL NOT NULL, insurance_not_covered REAL NOT NULL, insurance_covered REAL NOT NULL, insurance_copay REAL NOT NULL, insurance_deduc_applied REAL NOT NULL, insurance_deduc_after REAL NOT NULL, insurance_discount REAL NOT NULL, insurance_percent INTEGER NOT NULL, insurance_paid REAL NOT NULL, insurance_date_paid DATETIME NOT NULL, insurance_check_nbr VARCHAR(30), insurance_notes TEXT);
CREATE TABLE medical_bill_payment (medical_bill_payment_id INTEGER PRIMARY KEY AUTOINCREMENT, medical_bill_id INTEGER NOT NULL, person_id INTEGER NOT NULL, payment_seq INTEGER NOT NULL, spending_account_id INTEGER NOT NULL, medical_payment_status_id INTEGER NOT NULL, amt_paid REAL NOT NULL, date_paid DATETIME NOT NULL, check_nbr VARCHAR(30), spending_reimbursed REAL NOT NULL, spending_reimbursed_date DATETIME NOT NULL);
CREATE TABLE medical_bill_spending (medical_bill_spending_id INTEGER PRIMARY KEY AUTOINCREMENT, medical_bill_id INTEGER NOT NULL, person_id INTEGER NOT NULL, spending_account_id INTEGER NOT NULL, datepaid DATETIME NOT NULL, checkno VARCHAR(40), comment VARCHAR(80), amt_paid REAL NOT NULL, total_paid REAL NOT NULL);
CREATE TABLE medical_category (medical_category_id INTEGER PRIMARY KEY AUTOINCREMENT, medical_category VARCHAR(40));
CREATE TABLE medical_payment_status (medical_payment_status_id INTEGER PRIMARY KEY AUTOINCREMENT, medical_payment_status VARCHAR(40));
CREATE TABLE medical_status (medical_status_id INTEGER PRIMARY KEY AUTOINCREMENT, medical_status VARCHAR(40));
CREATE TABLE person (person_id INTEGER PRIMARY KEY AUTOINCREMENT, person_name VARCHAR(60), medical_history TEXT, prescription_history TEXT, active_status INTEGER NOT NULL);
CREATE TABLE person_insurance (person_insurance_id INTEGER PRIMARY KEY AUTOINCREMENT, person_id INTEGER NOT NULL, insurance_id INTEGER NOT NULL, deductible REAL, max_out_of_pocket REAL, copay REAL, primary_insurance BOOLEAN NOT NULL);
CREATE TABLE provider (provider_id INTEGER PRIMARY KEY AUTOINCREMENT, provider_name VARCHAR(80), address VARCHAR(80), city VARCHAR(80), state VARCHAR(80), zip VARCHAR(80), phone VARCHAR(80), fax VARCHAR(80), email VARCHAR(80), specialty VARCHAR(80), provider_type_id INTEGER NOT NULL, facility VARCHAR(80), Url VARCHAR(80));
CREATE TABLE provider_type (provider_type_id INTEGER PRIMARY KEY AUTOINCREMENT, provider_type_desc VARCHAR(40) NOT NULL);
CREATE TABLE spending_account (spending_account_id INTEGER PRIMARY KEY AUTOINCREMENT, spending_account_name VARCHAR(80), spending_account_type_id INTEGER NOT NULL, address VARCHAR(80), city VARCHAR(80), state VARCHAR(80), zip VARCHAR(80), phone VARCHAR(80), fax VARCHAR(80), email VARCHAR(80), url_addr VARCHAR(80), spending_amount REAL NOT NULL);
CREATE TABLE spending_account_type (spending_account_type_id INTEGER PRIMARY KEY AUTOINCREMENT, spending_account_type VARCHAR(40));
CREATE TABLE Url (UrlId INTEGER PRIMARY KEY AUTOINCREMENT, UrlName TEXT, Url TEXT);
-- Lookup rows no screen adds. Medical category 6 is "Pharmacy": prescriptions are stored under it.
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(1, 'Doctor Visit');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(2, 'Hospital');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(3, 'Dental');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(4, 'Vision');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(5, 'Lab / X-Ray');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(6, 'Pharmacy');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(7, 'Therapy');
INSERT INTO medical_category(medical_category_id, medical_category) VALUES(8, 'Other');
INSERT INTO medical_status(medical_status) VALUES('Open');
INSERT INTO medical_status(medical_status) VALUES('Submitted to Insurance');
INSERT INTO medical_status(medical_status) VALUES('Pending');
INSERT INTO medical_status(medical_status) VALUES('Denied');
INSERT INTO medical_status(medical_status) VALUES('Paid');
INSERT INTO medical_status(medical_status) VALUES('Closed');
INSERT INTO medical_payment_status(medical_payment_status) VALUES('Not Paid');
INSERT INTO medical_payment_status(medical_payment_status) VALUES('Partially Paid');
INSERT INTO medical_payment_status(medical_payment_status) VALUES('Paid');
INSERT INTO medical_payment_status(medical_payment_status) VALUES('Reimbursed');
INSERT INTO document_type(document_type_desc) VALUES('Claim Dispute');
INSERT INTO document_type(document_type_desc) VALUES('Explanation of Benefits');
INSERT INTO document_type(document_type_desc) VALUES('Letter');
INSERT INTO document_type(document_type_desc) VALUES('Receipt');
INSERT INTO document_type(document_type_desc) VALUES('Other');
