/*
 * Main window of the program: a task pane of links on the left that opens other screens, report
 * forms and a set of styled popup menus. Each popup is built on first use by its Show method. That
 * method registers every item through AddLink or AddLinkChild, so menuItem_Click and a per-item
 * handler both run, and then starts the menu timer of every other popup already built. Link
 * handlers write a URL and page title to the shared DataManipulation object, and the family popup
 * writes a person name; none of them opens anything itself. Screens and reports first pass
 * NoFamilyMembers and CheckEditMode; forms that take this one's place are sized to it and followed
 * by CloseItem, which hides or closes the main form. The database items create, open or copy a
 * SQLite file, and switching files is done by saving the connection string and restarting the
 * application.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using MenuControls;
using LanteLio;
using SubSonic;
using System.Configuration;
using System.Data.SQLite;
using WindowsApplication9.Reports;
using BusinessAccessLayer;


namespace WindowsApplication9
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class FrmMain : Form
	{
		

		/// <summary>
		/// Set by menuItem_Click to the URL stored under the clicked item's text, or to null when
		/// urlTable has no entry for that text.
		/// </summary>
		protected string			currUrl;
		/// <summary>
		/// Filled only through AddLink and AddLinkChild. Nothing in this class removes entries, so
		/// a text registered by a popup keeps its first URL even after that popup is rebuilt.
		/// </summary>
		protected Hashtable			urlTable;
		protected Timer				urlTimer;
		/// <summary>
		/// Shared data object. Handlers write URL, PageTitle and PersonName to it, NoFamilyMembers
		/// asks it through CheckPerson whether any person exists, and the New Database action asks
		/// it for the copy script.
		/// </summary>
		private DataManipulation	objDataManipulation = new DataManipulation();
		/// <summary>
		/// Pending-edit flag read by CheckEditMode. It is protected; within this class it is only
		/// ever cleared, when the user answers No in CheckEditMode.
		/// </summary>
		protected bool              MainEditMode = false;
		/// <summary>
		/// The catch blocks in this form log the exception message through oLogger.ObjLogger.Error.
		/// Some of them also show it in a message box.
		/// </summary>
		private Logger              oLogger = new Logger();

		//To Exit the Appication
		protected bool              IsExit = false;
		FillGridView objFillGridview = new FillGridView();
		
		
		private PictureBox pictureBox1;
		
		
		private PictureBox pictureBox2;
		
		protected FlatPopupMenu popupMenu;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		protected FlatPopupMenu PopupMenuPharmacy;
		protected FlatPopupMenu PopupMenuDatabase;
		protected FlatPopupMenu PopupMenuPayor;
		private PictureBox pictureBox5;
		private FlatPopupMenu flatPopup1;
		/// <summary>
		/// Right-click menu of the form, holding the database actions, About, Help and Exit. The
		/// Database popup's items reuse the same three database handlers.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem NewToolStripMenuItem;
		private ToolStripMenuItem OpenToolStripMenuItem;
		private ToolStripMenuItem BackUpToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		/// <summary>
		/// Limited to .db files by its filter. Its FileName is read even when the dialog was
		/// cancelled; see OpenToolStripMenuItem_Click.
		/// </summary>
		public OpenFileDialog openFileDialog1;
		/// <summary>
		/// Shared by New Database and Back Up. The dialog keeps FileName between uses, so after a
		/// backup the New Database dialog starts from the backup name, while InitialDirectory is
		/// set only by New Database.
		/// </summary>
		private SaveFileDialog dlgSaveFile;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// The left task pane. Its four expandos are Tasks, Administration, Reports and Other
		/// Links, stacked in that order.
		/// </summary>
		public XPExplorerBar.TaskPane taskPane1;
		private XPExplorerBar.Expando expando3;
		private XPExplorerBar.Expando expando1;
		private XPExplorerBar.Expando expandoReports;
		private XPExplorerBar.Expando expandoOtherLinks;
		private XPExplorerBar.TaskItem taskItem13;
		private XPExplorerBar.TaskItem taskItem14;
		private XPExplorerBar.TaskItem taskItem15;
		private XPExplorerBar.TaskItem taskItem2;
		private XPExplorerBar.TaskItem taskItem3;
		private XPExplorerBar.TaskItem TIAdminMedicalBills;
		private XPExplorerBar.TaskItem TIAdminFamilyMember;
		private XPExplorerBar.TaskItem TIAdminProvider;
		private XPExplorerBar.TaskItem TIAdminInsurances;
		private XPExplorerBar.TaskItem TIAdminCallTrackings;
		private XPExplorerBar.TaskItem TIAdminClaimDisbute;
		private XPExplorerBar.TaskItem TISpendingAmounts;
		private XPExplorerBar.TaskItem taskItem6;
		private XPExplorerBar.TaskItem taskItem7;
		private XPExplorerBar.TaskItem taskItem8;
		private XPExplorerBar.TaskItem taskItem9;
		private XPExplorerBar.TaskItem taskItem12;
		private XPExplorerBar.TaskItem taskItem1;
		private XPExplorerBar.TaskItem taskItem16;
		private XPExplorerBar.TaskItem taskItem4;
		private PictureBox pictureBox6;
		private Panel panelmainLinks;
		private XPExplorerBar.TaskItem taskItem20;
		public FlatPopupMenu PopupMyLink;
		private Panel FrmMainPanelLink;
		private PictureBox pictureBox7;
		protected FlatPopupMenu PopupMenuIns;
		private PictureBox pictureBox8;
		private PictureBox pictureBox9;
		private PictureBox pictureBox11;
		private PictureBox pictureBox10;
		/// <summary>
		/// The three pn panels are hidden in InitializeComponent; each holds one link whose click
		/// opens the matching database-driven popup.
		/// </summary>
		protected Panel pnMainIns;
		protected Panel pnMainSpending;
		protected Panel pnMainProvider;
		protected FlatPopupMenu PopupMenuProvider;
		protected FlatPopupMenu PopupMenuSpending;
		private XPExplorerBar.TaskItem lnkInsurances;
		private XPExplorerBar.TaskItem lnkProviders;
		private XPExplorerBar.TaskItem lnkSpendingAccounts;
		private XPExplorerBar.TaskItem taskItem5;
		protected FlatPopupMenu PopupRptFamilyMember;
		protected FlatPopupMenu PopupRptInsurance;
		protected FlatPopupMenu PopUpRptSpendingAcc;
		protected FlatPopupMenu PopUpRptBills;
		private PictureBox pictureBox12;
		private PictureBox pictureBox13;
		private PictureBox pictureBox14;
		private PictureBox pictureBox15;
		protected FlatPopupMenu PopupHealtCare;
		private ToolTip basetoolTip;
		private XPExplorerBar.TaskItem taskItem10;
		private LinkLabel lnkHealthVault;


		/// <summary>
		/// Threshold of open forms used by CloseItem. CalculateOpenForms resets it to 2 before each
		/// use, so the starting value here does not matter.
		/// </summary>
		private int countforms=2;
		/// <summary>
		/// Container created in InitializeComponent for the context menu and the tooltip, and
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The designer creates every popup menu. The constructor then nulls the fields after
		/// InitializeComponent, so each Show method lazily builds a fresh, styled menu. The
		/// designer instances stay in Controls but are no longer reachable through these fields.
		/// </summary>
		public  FrmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// create gradient pattern for menu elements
			Color c2 = Color.FromArgb(10, 50, 30);
			// Vertical mode shared by both gradient stops computed below.
			LinearGradientMode mode = LinearGradientMode.Vertical;
			// ToArgb packs the colour as alpha, red, green, blue, so adding 50 raises only the
			// blue byte while it stays below 256. For example, (10, 50, 30) becomes (10, 50, 80)
			// with alpha unchanged.
			Color c1 = Color.FromArgb(c2.ToArgb() + 50);
			GradientColor gradient = new GradientColor(c2, c1, mode);
			
			
			//
			currUrl	= String.Empty;
			// Maps menu item text to a URL. The key is the visible text, so two items with the
			// same text share one entry.
			urlTable = new Hashtable();
			//
			//popupMenu
			popupMenu		= null;
			PopupMenuPharmacy		= null;
			PopupMenuDatabase		= null;
			PopupMenuPayor		= null;
			PopupMyLink     = null;
			PopupMenuIns    = null;
			PopupMenuProvider = null;
			PopupMenuSpending =null;
			PopupRptFamilyMember = null;
			PopupRptInsurance    = null;
			PopUpRptSpendingAcc =null;
			PopUpRptBills =null;
			PopupHealtCare=null;
		}


		// Add menu item to a menu with text and url
		private FlatMenuItem AddLinkItem(FlatMenuItem menuItem, string text, string url)
		{
			// Sub-item of a popup entry, such as a pharmacy under Online Pharmacy in
			// ShowPopupHealthCare.
			FlatMenuItem menuItemChild = new FlatMenuItem();
			// Text must be set before AddLinkChild, because both the handler choice and the
			// urlTable key are taken from it.
			menuItemChild.Text = text;
			// The child is attached to the parent before its handler and URL are set, which does
			// not affect the lookup since that only reads Text.
			menuItem.MenuItems.Add(menuItemChild);
			AddLinkChild(menuItemChild, url);	
			// Returned for callers that need the new item; ShowPopupHealthCare ignores the result.
			return menuItemChild;
		}

		// Add Child menu item to a menu with text and url
		private void AddLinkChild(FlatMenuItem menuItem, string url)
		{
			// Handlers are chosen by exact text match. Renaming one of these strings, here or in
			// ShowPopupHealthCare, silently leaves that item without a click handler.
			if (menuItem.Text == "Walgreens")
			{
				// An item whose text matches none of the five names gets no click handler from
				// this method.
				menuItem.Click += new System.EventHandler(Walgreens_Click);
			}
			else if (menuItem.Text == "CVS")
				{
					menuItem.Click +=new System.EventHandler(Cvs_Click);
				}
			else if (menuItem.Text == "Medco")
				{
					menuItem.Click +=new System.EventHandler(Medco_Click);
				}
			else if (menuItem.Text == "Caremark")
				{
					menuItem.Click +=new System.EventHandler(Caremark_Click);
				}
			else if (menuItem.Text == "Express Scripts")
				{
					menuItem.Click +=new System.EventHandler(ExpressScripts_Click);
				}

			// An empty URL is never stored. A later lookup of that text in menuItem_Click then
			// yields null.
			if(url != String.Empty)
			{
				// The first URL registered for a given text wins; later duplicates are ignored
				// rather than replacing it.
				if(!urlTable.ContainsKey(menuItem.Text))
					urlTable.Add(menuItem.Text, url);
			}
		}

		/// <summary>
		/// Takes the standard event handler signature but has an empty body.
		/// </summary>
		private void menuItemChild_Click(Object sender, System.EventArgs e)
		{
		}


		// Add menu item with url
		private void AddLink(FlatMenuItem menuItem, string url)
		{
			// Every item passed here gets menuItem_Click as well as any handler attached before
			// the call. Handlers run in the order they were added, so the item-specific handler
			// runs first.
			menuItem.Click +=new System.EventHandler(menuItem_Click);
            
			// Same rule as AddLinkChild. For example, two insurers both named "Acme" with URLs a
			// and b store only a, and both menu items then resolve to a in menuItem_Click.
			if(url != String.Empty)
			{
				if(!urlTable.ContainsKey(menuItem.Text))
					urlTable.Add(menuItem.Text, url);
			}
		}

		// remember the url and person of the clicked menu item
		public virtual void menuItem_Click(Object obj, EventArgs e)
		{	
			// The as-cast yields null for any sender that is not a FlatMenuItem, and the method
			// then changes nothing.
			FlatMenuItem menuItem = obj as FlatMenuItem;
			// Public and virtual, so a derived form can replace how a clicked item is remembered.
			if(menuItem != null)
			{

				// The lookup returns null when no URL was registered for this text, for example
				// for the person items, which are added with "".
				currUrl = urlTable[menuItem.Text] as string;
				// Only an item of the family member popup names a person to make active.
				if (popupMenu != null && popupMenu.MenuItems.Contains(menuItem))
					this.objDataManipulation.PersonName=menuItem.Text;
			}
		}
		
		/// <summary>
		/// Family member popup. Its items are read from the Person table on first use, and again
		/// after the Family Members screen has added, renamed or deleted one (it nulls the menu).
		/// </summary>
		private void ShowPopupMenu(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(popupMenu == null)
			{
				// The colours set here replace those set in InitializeComponent for the designer
				// instance of this field. The same palette is repeated in every Show method.
				popupMenu = new FlatPopupMenu();
				popupMenu.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				popupMenu.BorderColor			= Color.FromArgb(126, 167, 224);
				popupMenu.TextColor				= Color.FromArgb(81, 125, 208);
				popupMenu.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				popupMenu.HoverTextColor		= Color.FromArgb(81, 125, 208);
				popupMenu.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				popupMenu.EnableBorderDrawing	= false;
				popupMenu.EnableHoverBackDrawing = false;

				// Add more menu items here										
				#region Add More Menu items Here
				PersonCollection persons = new PersonController().FetchAll();
				foreach (Person person in persons)
				{
					FlatMenuItem menuItemPerson = new FlatMenuItem();
					// The person's name is the item text, which menuItem_Click copies to
					// PersonName; two persons with the same name give two items with equal text.
					menuItemPerson.Text = person.PersonName;
					// Passing "" stores no URL, so a click on a person sets currUrl to null.
					AddLink(menuItemPerson, "");
					// Adding the item to popupMenu is what lets menuItem_Click recognise it as a
					// person through MenuItems.Contains.
					popupMenu.MenuItems.Add(menuItemPerson);
				}
				#endregion


                // Every lazily built popup subscribes the same handler, which only reads the
                // current item.
                popupMenu.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// After this menu is shown, the timer of every other popup already built is started.
			// Menus not yet opened are still null and are skipped.
			popupMenu.TrackPopupMenu(this, x, y);

			// The same fixed list of other popups follows in all thirteen Show methods, each
			// skipping its own menu. A new popup field has to be added to every one of these lists
			// and to the constructor's reset.
			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}


	
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}



			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}



			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}



			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}

			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}


			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}	

			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		/// <summary>
		/// Pharmacy popup. Each item gets its named handler and, through AddLink, menuItem_Click as
		/// well.
		/// </summary>
		private void ShowPopupMenuPharmacy(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMenuPharmacy == null)
			{
				// Pharmacy menu with five fixed entries, styled like the other popups.
				PopupMenuPharmacy = new FlatPopupMenu();
				PopupMenuPharmacy.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMenuPharmacy.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMenuPharmacy.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMenuPharmacy.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMenuPharmacy.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMenuPharmacy.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMenuPharmacy.EnableBorderDrawing	= false;
				PopupMenuPharmacy.EnableHoverBackDrawing = false;

				// Add more menu items here										
				#region Add More Menu items Here
				FlatMenuItem menuItem00 = new FlatMenuItem();
				// This text is also one that AddLinkChild recognises, but AddLinkChild is not
				// called here, so the item gets Walgreens_Click only once, from the next line.
				menuItem00.Text = "Walgreens";
				menuItem00.Click +=new System.EventHandler(Walgreens_Click);
				// Radio is set on nearly every item built in this form.
				menuItem00.Radio = true;
				// Called after the named handler is attached, so Walgreens_Click runs before
				// menuItem_Click on a click.
				AddLink(menuItem00, "");
				// Items appear in the order they are added: Walgreens, CVS, Medco, Caremark,
				// Express Scripts.
				PopupMenuPharmacy.MenuItems.Add(menuItem00);
				
				
				FlatMenuItem menuItem01 = new FlatMenuItem();
				menuItem01.Text = "CVS";
				menuItem01.Click +=new System.EventHandler(Cvs_Click);
				menuItem01.Radio = true;
				AddLink(menuItem01, "");
				PopupMenuPharmacy.MenuItems.Add(menuItem01);

				
				FlatMenuItem menuItem02 = new FlatMenuItem();
				menuItem02.Text = "Medco";
				menuItem02.Click +=new System.EventHandler(Medco_Click);
				menuItem02.Radio = true;
				AddLink(menuItem02, "");
				PopupMenuPharmacy.MenuItems.Add(menuItem02);
				

				
				FlatMenuItem menuItem03 = new FlatMenuItem();
				menuItem03.Text = "Caremark";
				menuItem03.Click +=new System.EventHandler(Caremark_Click);
				menuItem03.Radio = true;
				AddLink(menuItem03, "");
				PopupMenuPharmacy.MenuItems.Add(menuItem03);
			
				
				FlatMenuItem menuItem04 = new FlatMenuItem();
				// Here the handler is attached before Text is set. The order does not matter,
				// because AddLink reads Text only after both are set.
				menuItem04.Click +=new System.EventHandler(ExpressScripts_Click);
				menuItem04.Text = "Express Scripts";
				menuItem04.Radio = true;
				AddLink(menuItem04, "");
				PopupMenuPharmacy.MenuItems.Add(menuItem04);
				#endregion
			
			
				PopupMenuPharmacy.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Shows the menu at the given client coordinates of this form.
			PopupMenuPharmacy.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

			
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}	

			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}
		
		/// <summary>
		/// Database popup, stored in PopupMenuDatabase. It is the only menu that
		/// also starts its own timer when first built.
		/// </summary>
		private void ShowPopupMenuDatabase(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMenuDatabase == null)
			{
				// Database menu. Each entry reuses the handler of the matching context-menu item,
				// so both routes run the same code.
				PopupMenuDatabase = new FlatPopupMenu();
				PopupMenuDatabase.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMenuDatabase.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMenuDatabase.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMenuDatabase.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMenuDatabase.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMenuDatabase.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMenuDatabase.EnableBorderDrawing	= false;
				PopupMenuDatabase.EnableHoverBackDrawing = false;

				FlatMenuItem menuItem11 = new FlatMenuItem();
				menuItem11.Text = "New DataBase";
				// Creates a new database file through the save dialog.
				menuItem11.Click +=new System.EventHandler(NewToolStripMenuItem_Click);
				menuItem11.Radio = true;
				AddLink(menuItem11, "");
				PopupMenuDatabase.MenuItems.Add(menuItem11);
				
				
				FlatMenuItem menuItem12 = new FlatMenuItem();
				menuItem12.Text = "BackUp DataBase";
				// Copies the open database file to a chosen location.
				menuItem12.Click +=new System.EventHandler(BackUpToolStripMenuItem_Click);
				menuItem12.Radio = true;
				AddLink(menuItem12, "");
				PopupMenuDatabase.MenuItems.Add(menuItem12);
			

				
				FlatMenuItem menuItem13 = new FlatMenuItem();
				menuItem13.Text = "Open DataBase";
				// Switches to another database file and restarts the program.
				menuItem13.Click +=new System.EventHandler(OpenToolStripMenuItem_Click);
				menuItem13.Radio = true;
				AddLink(menuItem13, "");
				PopupMenuDatabase.MenuItems.Add(menuItem13);
			
				PopupMenuDatabase.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
				PopupMenuDatabase.StartMenuTimer();
			}
			// On later calls only this line and the timer loop below run, because the menu is kept
			// in PopupMenuDatabase.
			PopupMenuDatabase.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}	

			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}
		/// <summary>
		/// Reports popup for family members. Item text and handler pairs are fixed here, not looked
		/// up by text.
		/// </summary>
		private void ShowPopupRptFamilyMember(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupRptFamilyMember == null)
			{
				// Two fixed report entries; no database query is made to build them.
				PopupRptFamilyMember = new FlatPopupMenu();
				PopupRptFamilyMember.BackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupRptFamilyMember.BorderColor = Color.FromArgb(126, 167, 224);
				PopupRptFamilyMember.TextColor = Color.FromArgb(81, 125, 208);
				PopupRptFamilyMember.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupRptFamilyMember.HoverTextColor = Color.FromArgb(81, 125, 208);
				PopupRptFamilyMember.HoverBorderColor = Color.FromArgb(106, 147, 204);
				PopupRptFamilyMember.EnableBorderDrawing = false;
				PopupRptFamilyMember.EnableHoverBackDrawing = false;


				FlatMenuItem menuItem26 = new FlatMenuItem();
				menuItem26.Text = "Family Member List";
				// Opens the family member list report in a new report form.
				menuItem26.Click += new System.EventHandler(this.familymemeberrpt_Click);
				menuItem26.Radio = true;
				AddLink(menuItem26, "");
				PopupRptFamilyMember.MenuItems.Add(menuItem26);

				FlatMenuItem menuItem27 = new FlatMenuItem();
				menuItem27.Text = "Family Member Payment";
				// Opens the family member payment report.
				menuItem27.Click += new System.EventHandler(this.taskItem22_Click);
				menuItem27.Radio = true;
				AddLink(menuItem27, "");
				PopupRptFamilyMember.MenuItems.Add(menuItem27);

				PopupRptFamilyMember.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// The position comes from taskItem6_Click_1, which takes vertical scrolling into
			// account.
			PopupRptFamilyMember.TrackPopupMenu(this, x, y);

			if (popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if (PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if (PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}



			if (PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}



			if (PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}



			if (PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}

			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}


			if (PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if (PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}

			if (PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if (PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if (PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		/// <summary>
		/// Insurance reports popup: an insurance list report and the year-to-date summary.
		/// </summary>
		private void ShowPopupRptInsurance(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupRptInsurance == null)
			{
				PopupRptInsurance = new FlatPopupMenu();
				PopupRptInsurance.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupRptInsurance.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupRptInsurance.TextColor				= Color.FromArgb(81, 125, 208);
				PopupRptInsurance.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupRptInsurance.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupRptInsurance.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupRptInsurance.EnableBorderDrawing	= false;
				PopupRptInsurance.EnableHoverBackDrawing = false;
			

				FlatMenuItem menuItem28 = new FlatMenuItem();
				menuItem28.Text = "Insurance List";
				// Opens the insurance list report in a report form.
				menuItem28.Click +=new System.EventHandler(insurancerpt_Click);
				menuItem28.Radio = true;
				AddLink(menuItem28, "");
				PopupRptInsurance.MenuItems.Add(menuItem28);
			
				FlatMenuItem menuItem29 = new FlatMenuItem();
				menuItem29.Text = "YTD Summary";
				// Opens FrmYear so the user can pick the period for the YTD summary.
				menuItem29.Click +=new System.EventHandler(taskItem10_Click_1);
				menuItem29.Radio = true;
				AddLink(menuItem29, "");
				PopupRptInsurance.MenuItems.Add(menuItem29);

				
				PopupRptInsurance.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by taskItem7_Click_1.
			PopupRptInsurance.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if (PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}		
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		/// <summary>
		/// Spending account reports popup with a list report and a payments report.
		/// </summary>
		private void ShowPopupRptSpendingAcc(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopUpRptSpendingAcc == null)
			{
				PopUpRptSpendingAcc = new FlatPopupMenu();
				PopUpRptSpendingAcc.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopUpRptSpendingAcc.BorderColor			= Color.FromArgb(126, 167, 224);
				PopUpRptSpendingAcc.TextColor				= Color.FromArgb(81, 125, 208);
				PopUpRptSpendingAcc.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopUpRptSpendingAcc.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopUpRptSpendingAcc.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopUpRptSpendingAcc.EnableBorderDrawing	= false;
				PopUpRptSpendingAcc.EnableHoverBackDrawing = false;

				FlatMenuItem menuItem30 = new FlatMenuItem();
				menuItem30.Text = "Spending Account List";
				// Opens the spending account list report.
				menuItem30.Click +=new System.EventHandler(spendingAccountreports_Click);
				menuItem30.Radio = true;
				AddLink(menuItem30, "");
				PopUpRptSpendingAcc.MenuItems.Add(menuItem30);
			
				FlatMenuItem menuItem31 = new FlatMenuItem();
				menuItem31.Text = "Spending Account Payments";
				// Opens the spending account payments report.
				menuItem31.Click +=new System.EventHandler(taskItem23_Click);
				menuItem31.Radio = true;
				AddLink(menuItem31, "");
				PopUpRptSpendingAcc.MenuItems.Add(menuItem31);
			
				PopUpRptSpendingAcc.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by taskItem1_Click_1 from the Spending Account item's location.
			PopUpRptSpendingAcc.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

			
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}		
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		/// <summary>
		/// Bills reports popup with three entries: medical bills, claims summary and prescription
		/// bills.
		/// </summary>
		private void ShowPopupRptBills(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopUpRptBills == null)
			{
				PopUpRptBills = new FlatPopupMenu();
				PopUpRptBills.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopUpRptBills.BorderColor			= Color.FromArgb(126, 167, 224);
				PopUpRptBills.TextColor				= Color.FromArgb(81, 125, 208);
				PopUpRptBills.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopUpRptBills.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopUpRptBills.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopUpRptBills.EnableBorderDrawing	= false;
				PopUpRptBills.EnableHoverBackDrawing = false;

				FlatMenuItem menuItem32 = new FlatMenuItem();
				menuItem32.Text = "Medical Bill List";
				// Opens the filter form for the medical bill report rather than a report directly.
				menuItem32.Click +=new System.EventHandler(medicalbillreport_Click);
				menuItem32.Radio = true;
				AddLink(menuItem32, "");
				PopUpRptBills.MenuItems.Add(menuItem32);
			
				FlatMenuItem menuItem33 = new FlatMenuItem();
				menuItem33.Text = "Medical Claims Summary";
				// Opens the filter form for the claim summary report.
				menuItem33.Click +=new System.EventHandler(taskItem11_Click_1);
				menuItem33.Radio = true;
				AddLink(menuItem33, "");
				PopUpRptBills.MenuItems.Add(menuItem33);
			
				FlatMenuItem menuItem36 = new FlatMenuItem();
				menuItem36.Text = "Prescription Bill List";
				// Opens the filter form for the prescription bill report.
				menuItem36.Click +=new System.EventHandler(taskItem21_Click);
				menuItem36.Radio = true;
				AddLink(menuItem36, "");
				PopUpRptBills.MenuItems.Add(menuItem36);

				PopUpRptBills.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by taskItem9_Click_1.
			PopUpRptBills.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

			
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}		
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		/// <summary>
		/// Healthcare links popup. The pharmacy entries are children of "Online Pharmacy" and get
		/// their handlers from AddLinkChild by text.
		/// </summary>
		private void ShowPopupHealthCare(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupHealtCare == null)
			{
				// Healthcare links popup with a pharmacy submenu and two website entries.
				PopupHealtCare = new FlatPopupMenu();
				PopupHealtCare.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupHealtCare.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupHealtCare.TextColor				= Color.FromArgb(81, 125, 208);
				PopupHealtCare.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupHealtCare.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupHealtCare.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupHealtCare.EnableBorderDrawing	= false;
				PopupHealtCare.EnableHoverBackDrawing = false;

				FlatMenuItem taskItem19 = new FlatMenuItem();
				taskItem19.Text = "Online Pharmacy";
				// The parent entry has its own handler as well as the five children added below.
				taskItem19.Click +=new System.EventHandler(taskItem19_Click_1);
				taskItem19.Radio = true;
				// The child items go through AddLinkChild only, so they get no menuItem_Click; the
				// parent gets it through AddLink below.
				this.AddLinkItem(taskItem19, "Walgreens", "");
				this.AddLinkItem(taskItem19, "CVS", "");
				this.AddLinkItem(taskItem19, "Medco", "");
				this.AddLinkItem(taskItem19, "Caremark", "");
				this.AddLinkItem(taskItem19, "Express Scripts", "");
				
				// Registered only after its children are added; with "" no URL is stored for its
				// text.
				AddLink(taskItem19, "");
				PopupHealtCare.MenuItems.Add(taskItem19);

				FlatMenuItem taskItem18 = new FlatMenuItem();
				// Each website entry's handler writes a fixed URL and title to the shared data
				// object.
				taskItem18.Text = "AARP Website";
				taskItem18.Click +=new System.EventHandler(taskItem18_Click_1);
				taskItem18.Radio = true;
				AddLink(taskItem18, "");
				PopupHealtCare.MenuItems.Add(taskItem18);
			
				FlatMenuItem taskItem17 = new FlatMenuItem();
				taskItem17.Text = "Medicare Website";
				taskItem17.Click +=new System.EventHandler(taskItem17_Click_1);
				taskItem17.Radio = true;
				AddLink(taskItem17, "");
				PopupHealtCare.MenuItems.Add(taskItem17);
				
				PopupHealtCare.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by taskItem10_Click from the Other Links panel.
			PopupHealtCare.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

			
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}		
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}		
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		
		}

		/// <summary>
		/// Payor popup, stored in PopupMenuPayor. Its single entry has no click handler of its own.
		/// </summary>
		private void ShowPopupMenuPayor(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMenuPayor == null)
			{
				// Single-entry menu opened from the Connect to Payor item, which is hidden in
				// InitializeComponent.
				PopupMenuPayor = new FlatPopupMenu();
				PopupMenuPayor.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMenuPayor.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMenuPayor.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMenuPayor.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMenuPayor.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMenuPayor.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMenuPayor.EnableBorderDrawing	= false;
				PopupMenuPayor.EnableHoverBackDrawing = false;

				FlatMenuItem menuItem25 = new FlatMenuItem();
				// Clicking this entry runs only menuItem_Click, which finds no URL for the text
				// and sets currUrl to null.
				menuItem25.Text = "Ask Your Payor about connecting with us!";
				menuItem25.Radio = true;
				AddLink(menuItem25, "");
				PopupMenuPayor.MenuItems.Add(menuItem25);
				
				PopupMenuPayor.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by taskItem14_Click_1.
			PopupMenuPayor.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

			
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}

			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}		
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		/// <summary>
		/// Links popup. "Manage Links" is always the first entry, followed by every stored Url,
		/// read only when the menu is first built.
		/// </summary>
		private void ShowPopupMenuMyLink(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMyLink == null)
			{
				// Links menu built from the stored Url records.
				PopupMyLink = new FlatPopupMenu();
				PopupMyLink.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMyLink.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMyLink.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMyLink.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMyLink.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMyLink.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMyLink.EnableBorderDrawing	= false;
				PopupMyLink.EnableHoverBackDrawing = false;

				FlatMenuItem menuItem20	= new FlatMenuItem();
				// Opens FrmUrl as a dialog for adding and editing links.
				menuItem20.Click +=new System.EventHandler(MyLinkAdd_Click);
				menuItem20.Radio = true;
                // Radio is assigned twice around this line; the second assignment repeats the
                // first.
                menuItem20.Text="Manage Links"; 
				menuItem20.Radio = true;
				AddLink(menuItem20, "");
				// Added before the links, so it stays the top entry.
				PopupMyLink.MenuItems.Add(menuItem20);

				
 		  // All stored links, with no filter on empty URLs, unlike the insurer, provider and
 		  // spending menus.
 		  UrlCollection allUrl = new UrlController().FetchAll();
  
			

			foreach (Url  anUrl in allUrl)
			{
				FlatMenuItem menuItem21 = new FlatMenuItem();
                // The link name is both the visible text and the key used by urlTable and
                // MyLink_Click.
                menuItem21.Text = anUrl.UrlName;
                menuItem21.Radio = true;
				// The stored URL is registered under the link name, so two links with the same
				// name share the first URL.
				AddLink(menuItem21, anUrl.UrlX);
                // Links appear in the order FetchAll returns them.
                PopupMyLink.MenuItems.Add(menuItem21);
				// This handler is attached after AddLink, so it runs after menuItem_Click.
				menuItem21.Click+=new System.EventHandler(this.MyLink_Click); 
			}

				PopupMyLink.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by taskItem20_Click or ShowMyLinks, both of which shift it up for long
			// lists.
			PopupMyLink.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}

		
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}

			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		private void ShowPopupMenuIns(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMenuIns == null)
			{
				// Menu of insurers that have a web address, one entry per matching record.
				PopupMenuIns = new FlatPopupMenu();
				PopupMenuIns.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMenuIns.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMenuIns.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMenuIns.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMenuIns.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMenuIns.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMenuIns.EnableBorderDrawing	= false;
				PopupMenuIns.EnableHoverBackDrawing = false;

				// Only insurers with a non-empty url_addr are listed. lnkInsurances_Click runs the
				// same filter to size its offset, so the two must stay in step.
				Query theQuery = new Query(Insurance.Schema);
				theQuery.WHERE("url_addr", Comparison.NotEquals, "");

				// The same filtered query runs again in lnkInsurances_Click to work out the menu
				// offset.
				InsuranceCollection allIns = new InsuranceController().FetchByQuery(theQuery);
				foreach (Insurance anIns in allIns)
				{
					FlatMenuItem menuItemInsurance = new FlatMenuItem();
					// The insurer's name becomes the item text that InsLink_Click later uses to
					// find the record again.
					menuItemInsurance.Text = anIns.InsuranceName;
					menuItemInsurance.Radio = true;
					// Stores UrlAddr under the insurer name, first URL per name only.
					AddLink(menuItemInsurance, anIns.UrlAddr);
					PopupMenuIns.MenuItems.Add(menuItemInsurance);
					// Attached after AddLink, so InsLink_Click runs after menuItem_Click.
					menuItemInsurance.Click+=new System.EventHandler(this.InsLink_Click); 
				}

				PopupMenuIns.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by lnkInsurances_Click, which moves the menu up for long lists.
			PopupMenuIns.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}


	
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
	
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
	
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
	
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}	
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}

		private void ShowPopupMenuProvider(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMenuProvider == null)
			{
				// Menu of providers that have a web address.
				PopupMenuProvider = new FlatPopupMenu();
				PopupMenuProvider.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMenuProvider.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMenuProvider.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMenuProvider.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMenuProvider.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMenuProvider.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMenuProvider.EnableBorderDrawing	= false;
				PopupMenuProvider.EnableHoverBackDrawing = false;

				Query theQuery = new Query(Provider.Schema);
				// The column name here is "Url", not "url_addr" as for insurance and spending
				// accounts. lnkProviders_Click uses the same filter.
				theQuery.WHERE("Url", Comparison.NotEquals, "");

				// Same query as lnkProviders_Click, which uses the count for its offset.
				ProviderCollection allProvider = new ProviderController().FetchByQuery(theQuery);
				foreach (Provider aProvider in allProvider)
				{
					FlatMenuItem menuItemProvider = new FlatMenuItem();
					// ProviderName is the text ProviderLink_Click looks up.
					menuItemProvider.Text = aProvider.ProviderName;
					menuItemProvider.Radio = true;
					AddLink(menuItemProvider, aProvider.Url);
					PopupMenuProvider.MenuItems.Add(menuItemProvider);
					// Runs after menuItem_Click because it is attached after AddLink.
					menuItemProvider.Click+=new System.EventHandler(this.ProviderLink_Click); 
				}

				PopupMenuProvider.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by lnkProviders_Click.
			PopupMenuProvider.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}


	
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
	
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
	
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
	
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}	
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuSpending != null)
			{
				PopupMenuSpending.StartMenuTimer();
			}
		}
		private void ShowPopupMenuSpendingr(int x, int y)
		{
			// lazy instantiation of the popupMenu
			if(PopupMenuSpending == null)
			{
				// Menu of spending accounts that have a web address.
				PopupMenuSpending = new FlatPopupMenu();
				PopupMenuSpending.BackGradientColor		= new GradientColor(Color.FromArgb(147, 176, 216), Color.FromArgb(230, 240, 255), LinearGradientMode.Vertical);
				PopupMenuSpending.BorderColor			= Color.FromArgb(126, 167, 224);
				PopupMenuSpending.TextColor				= Color.FromArgb(81, 125, 208);
				PopupMenuSpending.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
				PopupMenuSpending.HoverTextColor		= Color.FromArgb(81, 125, 208);
				PopupMenuSpending.HoverBorderColor		= Color.FromArgb(106, 147, 204);
				PopupMenuSpending.EnableBorderDrawing	= false;
				PopupMenuSpending.EnableHoverBackDrawing = false;

				Query theQuery = new Query(SpendingAccount.Schema);
				// Same url_addr filter as lnkSpendingAccounts_Click, which sizes the menu offset
				// from the same count.
				theQuery.WHERE("url_addr", Comparison.NotEquals, "");

				// Same query as lnkSpendingAccounts_Click.
				SpendingAccountCollection allSpendingAccount = new SpendingAccountController().FetchByQuery(theQuery);
				foreach (SpendingAccount aSpendingAccount in allSpendingAccount)
				{
					FlatMenuItem menuItemSpendingAccount = new FlatMenuItem();
					// SpendingAccountName is the text SpendingLink_Click looks up.
					menuItemSpendingAccount.Text = aSpendingAccount.SpendingAccountName;
					menuItemSpendingAccount.Radio = true;
					AddLink(menuItemSpendingAccount, aSpendingAccount.UrlAddr);
					PopupMenuSpending.MenuItems.Add(menuItemSpendingAccount);
					// Runs after menuItem_Click because it is attached after AddLink.
					menuItemSpendingAccount.Click+=new System.EventHandler(this.SpendingLink_Click); 
				}

				PopupMenuSpending.CurrentMenuItemChange += new CurrentMenuItemChangeEventHandler(menuBar_CurrentMenuItemChange);
			}
			// Positioned by lnkSpendingAccounts_Click.
			PopupMenuSpending.TrackPopupMenu(this, x, y);

			if(popupMenu != null)
			{
				popupMenu.StartMenuTimer();
			}

			if(PopupMenuPharmacy != null)
			{
				PopupMenuPharmacy.StartMenuTimer();
			}

			if(PopupMenuDatabase != null)
			{
				PopupMenuDatabase.StartMenuTimer();
			}


	
			if(PopupRptFamilyMember != null)
			{
				PopupRptFamilyMember.StartMenuTimer();
			}
	
			if(PopupRptInsurance != null)
			{
				PopupRptInsurance.StartMenuTimer();
			}
			if(PopUpRptSpendingAcc != null)
			{
				PopUpRptSpendingAcc.StartMenuTimer();
			}
			if(PopUpRptBills != null)
			{
				PopUpRptBills.StartMenuTimer();
			}
			if(PopupHealtCare != null)
			{
				PopupHealtCare.StartMenuTimer();
			}
			if(PopupMenuPayor != null)
			{
				PopupMenuPayor.StartMenuTimer();
			}
			if(PopupMyLink != null)
			{
				PopupMyLink.StartMenuTimer();
			}	
			if(PopupMenuIns != null)
			{
				PopupMenuIns.StartMenuTimer();
			}
			if(PopupMenuProvider != null)
			{
				PopupMenuProvider.StartMenuTimer();
			}
			
		}
		/// <summary>
		/// Clean Up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					// Releases the context menu and tooltip created inside this container.
					components.Dispose();
				}
			}
			// The base Form then disposes its child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            MenuControls.FlatMenuItemList flatMenuItemList8 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList9 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList20 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList18 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList10 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList11 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList12 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList13 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList14 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList15 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList16 = new MenuControls.FlatMenuItemList();
            MenuControls.FlatMenuItemList flatMenuItemList17 = new MenuControls.FlatMenuItemList();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.popupMenu = new MenuControls.FlatPopupMenu();
            this.PopupMenuPharmacy = new MenuControls.FlatPopupMenu();
            this.flatPopup1 = new MenuControls.FlatPopupMenu();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BackUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.taskPane1 = new XPExplorerBar.TaskPane();
            this.expando3 = new XPExplorerBar.Expando();
            this.taskItem13 = new XPExplorerBar.TaskItem();
            this.taskItem14 = new XPExplorerBar.TaskItem();
            this.taskItem15 = new XPExplorerBar.TaskItem();
            this.taskItem2 = new XPExplorerBar.TaskItem();
            this.taskItem3 = new XPExplorerBar.TaskItem();
            this.taskItem4 = new XPExplorerBar.TaskItem();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.expando1 = new XPExplorerBar.Expando();
            this.TIAdminMedicalBills = new XPExplorerBar.TaskItem();
            this.TIAdminFamilyMember = new XPExplorerBar.TaskItem();
            this.TIAdminProvider = new XPExplorerBar.TaskItem();
            this.TIAdminInsurances = new XPExplorerBar.TaskItem();
            this.TIAdminCallTrackings = new XPExplorerBar.TaskItem();
            this.TIAdminClaimDisbute = new XPExplorerBar.TaskItem();
            this.TISpendingAmounts = new XPExplorerBar.TaskItem();
            this.taskItem5 = new XPExplorerBar.TaskItem();
            this.expandoReports = new XPExplorerBar.Expando();
            this.taskItem6 = new XPExplorerBar.TaskItem();
            this.taskItem7 = new XPExplorerBar.TaskItem();
            this.taskItem8 = new XPExplorerBar.TaskItem();
            this.taskItem9 = new XPExplorerBar.TaskItem();
            this.taskItem12 = new XPExplorerBar.TaskItem();
            this.taskItem1 = new XPExplorerBar.TaskItem();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.expandoOtherLinks = new XPExplorerBar.Expando();
            this.taskItem16 = new XPExplorerBar.TaskItem();
            this.FrmMainPanelLink = new System.Windows.Forms.Panel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.taskItem20 = new XPExplorerBar.TaskItem();
            this.pnMainIns = new System.Windows.Forms.Panel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lnkInsurances = new XPExplorerBar.TaskItem();
            this.pnMainSpending = new System.Windows.Forms.Panel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lnkSpendingAccounts = new XPExplorerBar.TaskItem();
            this.pnMainProvider = new System.Windows.Forms.Panel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.lnkProviders = new XPExplorerBar.TaskItem();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.panelmainLinks = new System.Windows.Forms.Panel();
            this.taskItem10 = new XPExplorerBar.TaskItem();
            this.PopupMyLink = new MenuControls.FlatPopupMenu();
            this.PopupMenuIns = new MenuControls.FlatPopupMenu();
            this.PopupMenuProvider = new MenuControls.FlatPopupMenu();
            this.PopupMenuSpending = new MenuControls.FlatPopupMenu();
            this.PopupRptFamilyMember = new MenuControls.FlatPopupMenu();
            this.PopupRptInsurance = new MenuControls.FlatPopupMenu();
            this.PopUpRptSpendingAcc = new MenuControls.FlatPopupMenu();
            this.PopUpRptBills = new MenuControls.FlatPopupMenu();
            this.PopupHealtCare = new MenuControls.FlatPopupMenu();
            this.lnkHealthVault = new System.Windows.Forms.LinkLabel();
            this.basetoolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPane1)).BeginInit();
            this.taskPane1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando3)).BeginInit();
            this.expando3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expando1)).BeginInit();
            this.expando1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoReports)).BeginInit();
            this.expandoReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandoOtherLinks)).BeginInit();
            this.expandoOtherLinks.SuspendLayout();
            this.FrmMainPanelLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnMainIns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.pnMainSpending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.pnMainProvider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panelmainLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(142, 30);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 15);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(142, 63);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(10, 20);
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(139, 2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(10, 20);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(177, 34);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(177, -5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1489, 39);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // popupMenu
            // 
            this.popupMenu.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.OldLace, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.popupMenu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.popupMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.popupMenu.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.popupMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.popupMenu.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.popupMenu.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.popupMenu.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.popupMenu.Location = new System.Drawing.Point(177, 69);
            this.popupMenu.MenuItems = flatMenuItemList8;
            this.popupMenu.MenuTimerInterval = 1000;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.ParentMenu = null;
            this.popupMenu.ParentMenuItem = null;
            this.popupMenu.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.popupMenu.Size = new System.Drawing.Size(80, 118);
            this.popupMenu.TabIndex = 12;
            this.popupMenu.TabStop = false;
            this.popupMenu.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupMenuPharmacy
            // 
            this.PopupMenuPharmacy.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.OldLace, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupMenuPharmacy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupMenuPharmacy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PopupMenuPharmacy.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupMenuPharmacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuPharmacy.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuPharmacy.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuPharmacy.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuPharmacy.Location = new System.Drawing.Point(178, 525);
            this.PopupMenuPharmacy.MenuItems = flatMenuItemList9;
            this.PopupMenuPharmacy.MenuTimerInterval = 1000;
            this.PopupMenuPharmacy.Name = "popupMenu";
            this.PopupMenuPharmacy.ParentMenu = null;
            this.PopupMenuPharmacy.ParentMenuItem = null;
            this.PopupMenuPharmacy.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuPharmacy.Size = new System.Drawing.Size(80, 115);
            this.PopupMenuPharmacy.TabIndex = 13;
            this.PopupMenuPharmacy.TabStop = false;
            this.PopupMenuPharmacy.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // flatPopup1
            // 
            this.flatPopup1.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.flatPopup1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.flatPopup1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flatPopup1.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.flatPopup1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.flatPopup1.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.flatPopup1.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.flatPopup1.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.flatPopup1.Location = new System.Drawing.Point(202, 303);
            this.flatPopup1.MenuItems = flatMenuItemList20;
            this.flatPopup1.MenuTimerInterval = 1000;
            this.flatPopup1.Name = "flatPopup1";
            this.flatPopup1.ParentMenu = null;
            this.flatPopup1.ParentMenuItem = null;
            this.flatPopup1.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.flatPopup1.Size = new System.Drawing.Size(80, 10);
            this.flatPopup1.TabIndex = 14;
            this.flatPopup1.TabStop = false;
            this.flatPopup1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem,
            this.OpenToolStripMenuItem,
            this.BackUpToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 148);
            // 
            // NewToolStripMenuItem
            // 
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.NewToolStripMenuItem.Text = "New Database";
            this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.OpenToolStripMenuItem.Text = "Open Database";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // BackUpToolStripMenuItem
            // 
            this.BackUpToolStripMenuItem.Name = "BackUpToolStripMenuItem";
            this.BackUpToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.BackUpToolStripMenuItem.Text = "Back Up Database";
            this.BackUpToolStripMenuItem.Click += new System.EventHandler(this.BackUpToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(165, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "mbplus Database(.db)|*.db";
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.Filter = "mbplus Database(.db)|*.db";
            // 
            // taskPane1
            // 
            this.taskPane1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.taskPane1.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.taskPane1.CustomSettings.BackImage = ((System.Drawing.Image)(resources.GetObject("resource.BackImage")));
            this.taskPane1.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.expando3,
            this.expando1,
            this.expandoReports,
            this.expandoOtherLinks});
            this.taskPane1.Location = new System.Drawing.Point(0, 35);
            this.taskPane1.Name = "taskPane1";
            this.taskPane1.Size = new System.Drawing.Size(178, 601);
            this.taskPane1.TabIndex = 15;
            this.taskPane1.Text = "taskPane2";
            // 
            // expando3
            // 
            this.expando3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expando3.ExpandedHeight = 97;
            this.expando3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando3.Items.AddRange(new System.Windows.Forms.Control[] {
            this.taskItem13,
            this.taskItem14,
            this.taskItem15,
            this.taskItem2,
            this.taskItem3,
            this.taskItem4,
            this.pictureBox3,
            this.pictureBox6,
            this.pictureBox5});
            this.expando3.Location = new System.Drawing.Point(12, 12);
            this.expando3.Name = "expando3";
            this.expando3.Size = new System.Drawing.Size(154, 97);
            this.expando3.TabIndex = 0;
            this.expando3.Text = " Tasks";
            this.expando3.TitleImage = ((System.Drawing.Image)(resources.GetObject("expando3.TitleImage")));
            // 
            // taskItem13
            // 
            this.taskItem13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem13.BackColor = System.Drawing.Color.Transparent;
            this.taskItem13.Image = null;
            this.taskItem13.Location = new System.Drawing.Point(20, 28);
            this.taskItem13.Name = "taskItem13";
            this.taskItem13.Size = new System.Drawing.Size(123, 16);
            this.taskItem13.TabIndex = 0;
            this.taskItem13.Text = "Select Family Members";
            this.taskItem13.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem13.UseVisualStyleBackColor = false;
            this.taskItem13.Click += new System.EventHandler(this.taskItem13_Click_1);
            // 
            // taskItem14
            // 
            this.taskItem14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem14.BackColor = System.Drawing.Color.Transparent;
            this.taskItem14.Image = null;
            this.taskItem14.Location = new System.Drawing.Point(20, 60);
            this.taskItem14.Name = "taskItem14";
            this.taskItem14.Size = new System.Drawing.Size(123, 16);
            this.taskItem14.TabIndex = 1;
            this.taskItem14.Text = "Connect to Payor";
            this.taskItem14.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem14.UseVisualStyleBackColor = false;
            this.taskItem14.Visible = false;
            this.taskItem14.Click += new System.EventHandler(this.taskItem14_Click_1);
            // 
            // taskItem15
            // 
            this.taskItem15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem15.BackColor = System.Drawing.Color.Transparent;
            this.taskItem15.Image = null;
            this.taskItem15.Location = new System.Drawing.Point(20, 76);
            this.taskItem15.Name = "taskItem15";
            this.taskItem15.Size = new System.Drawing.Size(163, 16);
            this.taskItem15.TabIndex = 2;
            this.taskItem15.Text = "Claim Form";
            this.taskItem15.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem15.UseVisualStyleBackColor = false;
            this.taskItem15.Visible = false;
            this.taskItem15.Click += new System.EventHandler(this.taskItem15_Click_1);
            // 
            // taskItem2
            // 
            this.taskItem2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem2.BackColor = System.Drawing.Color.Transparent;
            this.taskItem2.Image = null;
            this.taskItem2.Location = new System.Drawing.Point(20, 60);
            this.taskItem2.Name = "taskItem2";
            this.taskItem2.Size = new System.Drawing.Size(163, 16);
            this.taskItem2.TabIndex = 3;
            this.taskItem2.Text = "Help Context";
            this.taskItem2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem2.UseVisualStyleBackColor = false;
            this.taskItem2.Click += new System.EventHandler(this.taskItem2_Click_1);
            // 
            // taskItem3
            // 
            this.taskItem3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem3.BackColor = System.Drawing.Color.Transparent;
            this.taskItem3.Image = null;
            this.taskItem3.Location = new System.Drawing.Point(20, 76);
            this.taskItem3.Name = "taskItem3";
            this.taskItem3.Size = new System.Drawing.Size(163, 16);
            this.taskItem3.TabIndex = 4;
            this.taskItem3.Text = "About";
            this.taskItem3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem3.UseVisualStyleBackColor = false;
            this.taskItem3.Click += new System.EventHandler(this.taskItem3_Click_1);
            // 
            // taskItem4
            // 
            this.taskItem4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem4.BackColor = System.Drawing.Color.Transparent;
            this.taskItem4.Image = null;
            this.taskItem4.Location = new System.Drawing.Point(20, 44);
            this.taskItem4.Name = "taskItem4";
            this.taskItem4.Size = new System.Drawing.Size(114, 16);
            this.taskItem4.TabIndex = 5;
            this.taskItem4.Text = "Database";
            this.taskItem4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem4.UseVisualStyleBackColor = false;
            this.taskItem4.Click += new System.EventHandler(this.taskItem4_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(142, 47);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(10, 13);
            this.pictureBox6.TabIndex = 6;
            this.pictureBox6.TabStop = false;
            // 
            // expando1
            // 
            this.expando1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expando1.ExpandedHeight = 145;
            this.expando1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.TIAdminMedicalBills,
            this.TIAdminFamilyMember,
            this.TIAdminProvider,
            this.TIAdminInsurances,
            this.TIAdminCallTrackings,
            this.TIAdminClaimDisbute,
            this.TISpendingAmounts,
            this.taskItem5});
            this.expando1.Location = new System.Drawing.Point(12, 121);
            this.expando1.Name = "expando1";
            this.expando1.Size = new System.Drawing.Size(154, 145);
            this.expando1.TabIndex = 1;
            this.expando1.Text = "Administration";
            this.expando1.TitleImage = ((System.Drawing.Image)(resources.GetObject("expando1.TitleImage")));
            // 
            // TIAdminMedicalBills
            // 
            this.TIAdminMedicalBills.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TIAdminMedicalBills.BackColor = System.Drawing.Color.Transparent;
            this.TIAdminMedicalBills.Image = null;
            this.TIAdminMedicalBills.Location = new System.Drawing.Point(20, 28);
            this.TIAdminMedicalBills.Name = "TIAdminMedicalBills";
            this.TIAdminMedicalBills.Size = new System.Drawing.Size(163, 16);
            this.TIAdminMedicalBills.TabIndex = 0;
            this.TIAdminMedicalBills.Text = "Medical Bill";
            this.TIAdminMedicalBills.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TIAdminMedicalBills.UseVisualStyleBackColor = false;
            this.TIAdminMedicalBills.Click += new System.EventHandler(this.TIAdminMedicalBills_Click);
            // 
            // TIAdminFamilyMember
            // 
            this.TIAdminFamilyMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TIAdminFamilyMember.BackColor = System.Drawing.Color.Transparent;
            this.TIAdminFamilyMember.Image = null;
            this.TIAdminFamilyMember.Location = new System.Drawing.Point(20, 60);
            this.TIAdminFamilyMember.Name = "TIAdminFamilyMember";
            this.TIAdminFamilyMember.Size = new System.Drawing.Size(163, 16);
            this.TIAdminFamilyMember.TabIndex = 1;
            this.TIAdminFamilyMember.Text = "Family Members";
            this.TIAdminFamilyMember.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TIAdminFamilyMember.UseVisualStyleBackColor = false;
            this.TIAdminFamilyMember.Click += new System.EventHandler(this.TIAdminFamilyMember_Click);
            // 
            // TIAdminProvider
            // 
            this.TIAdminProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TIAdminProvider.BackColor = System.Drawing.Color.Transparent;
            this.TIAdminProvider.Image = null;
            this.TIAdminProvider.Location = new System.Drawing.Point(20, 76);
            this.TIAdminProvider.Name = "TIAdminProvider";
            this.TIAdminProvider.Size = new System.Drawing.Size(163, 16);
            this.TIAdminProvider.TabIndex = 2;
            this.TIAdminProvider.Text = "Providers";
            this.TIAdminProvider.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TIAdminProvider.UseVisualStyleBackColor = false;
            this.TIAdminProvider.Click += new System.EventHandler(this.TIAdminProvider_Click);
            // 
            // TIAdminInsurances
            // 
            this.TIAdminInsurances.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TIAdminInsurances.BackColor = System.Drawing.Color.Transparent;
            this.TIAdminInsurances.Image = null;
            this.TIAdminInsurances.Location = new System.Drawing.Point(20, 92);
            this.TIAdminInsurances.Name = "TIAdminInsurances";
            this.TIAdminInsurances.Size = new System.Drawing.Size(163, 16);
            this.TIAdminInsurances.TabIndex = 3;
            this.TIAdminInsurances.Text = "Insurance";
            this.TIAdminInsurances.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TIAdminInsurances.UseVisualStyleBackColor = false;
            this.TIAdminInsurances.Click += new System.EventHandler(this.TIAdminInsurances_Click);
            // 
            // TIAdminCallTrackings
            // 
            this.TIAdminCallTrackings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TIAdminCallTrackings.BackColor = System.Drawing.Color.Transparent;
            this.TIAdminCallTrackings.Image = null;
            this.TIAdminCallTrackings.Location = new System.Drawing.Point(20, 108);
            this.TIAdminCallTrackings.Name = "TIAdminCallTrackings";
            this.TIAdminCallTrackings.Size = new System.Drawing.Size(163, 16);
            this.TIAdminCallTrackings.TabIndex = 4;
            this.TIAdminCallTrackings.Text = "Call Tracking";
            this.TIAdminCallTrackings.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TIAdminCallTrackings.UseVisualStyleBackColor = false;
            this.TIAdminCallTrackings.Click += new System.EventHandler(this.TIAdminCallTrackings_Click);
            // 
            // TIAdminClaimDisbute
            // 
            this.TIAdminClaimDisbute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TIAdminClaimDisbute.BackColor = System.Drawing.Color.Transparent;
            this.TIAdminClaimDisbute.Image = null;
            this.TIAdminClaimDisbute.Location = new System.Drawing.Point(20, 124);
            this.TIAdminClaimDisbute.Name = "TIAdminClaimDisbute";
            this.TIAdminClaimDisbute.Size = new System.Drawing.Size(163, 16);
            this.TIAdminClaimDisbute.TabIndex = 5;
            this.TIAdminClaimDisbute.Text = "Claim Disputes";
            this.TIAdminClaimDisbute.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TIAdminClaimDisbute.UseVisualStyleBackColor = false;
            this.TIAdminClaimDisbute.Visible = false;
            this.TIAdminClaimDisbute.Click += new System.EventHandler(this.TIAdminClaimDisbute_Click);
            // 
            // TISpendingAmounts
            // 
            this.TISpendingAmounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TISpendingAmounts.BackColor = System.Drawing.Color.Transparent;
            this.TISpendingAmounts.Image = null;
            this.TISpendingAmounts.Location = new System.Drawing.Point(20, 124);
            this.TISpendingAmounts.Name = "TISpendingAmounts";
            this.TISpendingAmounts.Size = new System.Drawing.Size(163, 16);
            this.TISpendingAmounts.TabIndex = 6;
            this.TISpendingAmounts.Text = "Spending Account";
            this.TISpendingAmounts.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TISpendingAmounts.UseVisualStyleBackColor = false;
            this.TISpendingAmounts.Click += new System.EventHandler(this.TISpendingAmounts_Click);
            // 
            // taskItem5
            // 
            this.taskItem5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem5.BackColor = System.Drawing.Color.Transparent;
            this.taskItem5.Image = null;
            this.taskItem5.Location = new System.Drawing.Point(20, 44);
            this.taskItem5.Name = "taskItem5";
            this.taskItem5.Size = new System.Drawing.Size(162, 16);
            this.taskItem5.TabIndex = 7;
            this.taskItem5.Text = "Prescription Bill";
            this.taskItem5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem5.UseVisualStyleBackColor = false;
            this.taskItem5.Click += new System.EventHandler(this.taskItem5_Click);
            // 
            // expandoReports
            // 
            this.expandoReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expandoReports.ExpandedHeight = 130;
            this.expandoReports.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expandoReports.Items.AddRange(new System.Windows.Forms.Control[] {
            this.taskItem6,
            this.taskItem7,
            this.taskItem8,
            this.taskItem9,
            this.taskItem12,
            this.taskItem1,
            this.pictureBox12,
            this.pictureBox13,
            this.pictureBox14,
            this.pictureBox15});
            this.expandoReports.Location = new System.Drawing.Point(12, 278);
            this.expandoReports.Name = "expandoReports";
            this.expandoReports.Size = new System.Drawing.Size(154, 130);
            this.expandoReports.TabIndex = 2;
            this.expandoReports.Text = "Reports";
            this.expandoReports.TitleImage = ((System.Drawing.Image)(resources.GetObject("expandoReports.TitleImage")));
            // 
            // taskItem6
            // 
            this.taskItem6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem6.BackColor = System.Drawing.Color.Transparent;
            this.taskItem6.Image = null;
            this.taskItem6.Location = new System.Drawing.Point(20, 28);
            this.taskItem6.Name = "taskItem6";
            this.taskItem6.Size = new System.Drawing.Size(117, 16);
            this.taskItem6.TabIndex = 0;
            this.taskItem6.Text = "Family Member";
            this.taskItem6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem6.UseVisualStyleBackColor = false;
            this.taskItem6.Click += new System.EventHandler(this.taskItem6_Click_1);
            // 
            // taskItem7
            // 
            this.taskItem7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem7.BackColor = System.Drawing.Color.Transparent;
            this.taskItem7.Image = null;
            this.taskItem7.Location = new System.Drawing.Point(20, 44);
            this.taskItem7.Name = "taskItem7";
            this.taskItem7.Size = new System.Drawing.Size(112, 16);
            this.taskItem7.TabIndex = 1;
            this.taskItem7.Text = "Insurance";
            this.taskItem7.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem7.UseVisualStyleBackColor = false;
            this.taskItem7.Click += new System.EventHandler(this.taskItem7_Click_1);
            // 
            // taskItem8
            // 
            this.taskItem8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem8.BackColor = System.Drawing.Color.Transparent;
            this.taskItem8.Image = null;
            this.taskItem8.Location = new System.Drawing.Point(20, 60);
            this.taskItem8.Name = "taskItem8";
            this.taskItem8.Size = new System.Drawing.Size(163, 16);
            this.taskItem8.TabIndex = 2;
            this.taskItem8.Text = "Providers ";
            this.taskItem8.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem8.UseVisualStyleBackColor = false;
            this.taskItem8.Click += new System.EventHandler(this.taskItem8_Click_1);
            // 
            // taskItem9
            // 
            this.taskItem9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem9.BackColor = System.Drawing.Color.Transparent;
            this.taskItem9.Image = null;
            this.taskItem9.Location = new System.Drawing.Point(21, 108);
            this.taskItem9.Name = "taskItem9";
            this.taskItem9.Size = new System.Drawing.Size(96, 16);
            this.taskItem9.TabIndex = 3;
            this.taskItem9.Text = "Bills";
            this.taskItem9.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem9.UseVisualStyleBackColor = false;
            this.taskItem9.Click += new System.EventHandler(this.taskItem9_Click_1);
            // 
            // taskItem12
            // 
            this.taskItem12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem12.BackColor = System.Drawing.Color.Transparent;
            this.taskItem12.Image = null;
            this.taskItem12.Location = new System.Drawing.Point(20, 76);
            this.taskItem12.Name = "taskItem12";
            this.taskItem12.Size = new System.Drawing.Size(163, 16);
            this.taskItem12.TabIndex = 6;
            this.taskItem12.Text = "Calls Made";
            this.taskItem12.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem12.UseVisualStyleBackColor = false;
            this.taskItem12.Click += new System.EventHandler(this.taskItem12_Click_1);
            // 
            // taskItem1
            // 
            this.taskItem1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem1.BackColor = System.Drawing.Color.Transparent;
            this.taskItem1.Image = null;
            this.taskItem1.Location = new System.Drawing.Point(20, 92);
            this.taskItem1.Name = "taskItem1";
            this.taskItem1.Size = new System.Drawing.Size(117, 16);
            this.taskItem1.TabIndex = 7;
            this.taskItem1.Text = "Spending Account";
            this.taskItem1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem1.UseVisualStyleBackColor = false;
            this.taskItem1.Click += new System.EventHandler(this.taskItem1_Click_1);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.Location = new System.Drawing.Point(141, 29);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(10, 15);
            this.pictureBox12.TabIndex = 8;
            this.pictureBox12.TabStop = false;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.Location = new System.Drawing.Point(141, 47);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(10, 15);
            this.pictureBox13.TabIndex = 9;
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.Location = new System.Drawing.Point(141, 94);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(10, 15);
            this.pictureBox14.TabIndex = 10;
            this.pictureBox14.TabStop = false;
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.Location = new System.Drawing.Point(141, 110);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(10, 15);
            this.pictureBox15.TabIndex = 11;
            this.pictureBox15.TabStop = false;
            // 
            // expandoOtherLinks
            // 
            this.expandoOtherLinks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expandoOtherLinks.ExpandedHeight = 130;
            this.expandoOtherLinks.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expandoOtherLinks.Items.AddRange(new System.Windows.Forms.Control[] {
            this.taskItem16,
            this.FrmMainPanelLink,
            this.pnMainIns,
            this.pnMainSpending,
            this.pnMainProvider,
            this.pictureBox10,
            this.panelmainLinks});
            this.expandoOtherLinks.Location = new System.Drawing.Point(12, 420);
            this.expandoOtherLinks.Name = "expandoOtherLinks";
            this.expandoOtherLinks.Size = new System.Drawing.Size(154, 130);
            this.expandoOtherLinks.TabIndex = 3;
            this.expandoOtherLinks.Text = "Other Links";
            this.expandoOtherLinks.TitleImage = ((System.Drawing.Image)(resources.GetObject("expandoOtherLinks.TitleImage")));
            this.expandoOtherLinks.Visible = false;
            // 
            // taskItem16
            // 
            this.taskItem16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItem16.BackColor = System.Drawing.Color.Transparent;
            this.taskItem16.Image = null;
            this.taskItem16.Location = new System.Drawing.Point(1, 108);
            this.taskItem16.Name = "taskItem16";
            this.taskItem16.Size = new System.Drawing.Size(152, 13);
            this.taskItem16.TabIndex = 1;
            this.taskItem16.Text = "     Medicall Bill Plus Website";
            this.taskItem16.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem16.UseVisualStyleBackColor = false;
            this.taskItem16.Click += new System.EventHandler(this.taskItem16_Click_1);
            // 
            // FrmMainPanelLink
            // 
            this.FrmMainPanelLink.Controls.Add(this.pictureBox7);
            this.FrmMainPanelLink.Controls.Add(this.taskItem20);
            this.FrmMainPanelLink.Dock = System.Windows.Forms.DockStyle.Top;
            this.FrmMainPanelLink.Location = new System.Drawing.Point(1, 93);
            this.FrmMainPanelLink.Name = "FrmMainPanelLink";
            this.FrmMainPanelLink.Size = new System.Drawing.Size(152, 17);
            this.FrmMainPanelLink.TabIndex = 11;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(139, 2);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(10, 20);
            this.pictureBox7.TabIndex = 12;
            this.pictureBox7.TabStop = false;
            // 
            // taskItem20
            // 
            this.taskItem20.BackColor = System.Drawing.Color.Transparent;
            this.taskItem20.Image = null;
            this.taskItem20.Location = new System.Drawing.Point(0, 0);
            this.taskItem20.Name = "taskItem20";
            this.taskItem20.Size = new System.Drawing.Size(112, 13);
            this.taskItem20.TabIndex = 10;
            this.taskItem20.Text = "     My Links";
            this.taskItem20.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem20.UseVisualStyleBackColor = false;
            this.taskItem20.Click += new System.EventHandler(this.taskItem20_Click);
            // 
            // pnMainIns
            // 
            this.pnMainIns.Controls.Add(this.pictureBox8);
            this.pnMainIns.Controls.Add(this.lnkInsurances);
            this.pnMainIns.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMainIns.Location = new System.Drawing.Point(1, 76);
            this.pnMainIns.Name = "pnMainIns";
            this.pnMainIns.Size = new System.Drawing.Size(152, 17);
            this.pnMainIns.TabIndex = 12;
            this.pnMainIns.Visible = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(139, 2);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(10, 21);
            this.pictureBox8.TabIndex = 6;
            this.pictureBox8.TabStop = false;
            // 
            // lnkInsurances
            // 
            this.lnkInsurances.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkInsurances.BackColor = System.Drawing.Color.Transparent;
            this.lnkInsurances.Image = null;
            this.lnkInsurances.Location = new System.Drawing.Point(0, 0);
            this.lnkInsurances.Name = "lnkInsurances";
            this.lnkInsurances.Size = new System.Drawing.Size(129, 14);
            this.lnkInsurances.TabIndex = 5;
            this.lnkInsurances.Text = "     Insurance";
            this.lnkInsurances.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkInsurances.UseVisualStyleBackColor = false;
            this.lnkInsurances.Click += new System.EventHandler(this.lnkInsurances_Click);
            // 
            // pnMainSpending
            // 
            this.pnMainSpending.Controls.Add(this.pictureBox11);
            this.pnMainSpending.Controls.Add(this.lnkSpendingAccounts);
            this.pnMainSpending.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMainSpending.Location = new System.Drawing.Point(1, 59);
            this.pnMainSpending.Name = "pnMainSpending";
            this.pnMainSpending.Size = new System.Drawing.Size(152, 17);
            this.pnMainSpending.TabIndex = 13;
            this.pnMainSpending.Visible = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(139, 2);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(10, 20);
            this.pictureBox11.TabIndex = 9;
            this.pictureBox11.TabStop = false;
            // 
            // lnkSpendingAccounts
            // 
            this.lnkSpendingAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSpendingAccounts.BackColor = System.Drawing.Color.Transparent;
            this.lnkSpendingAccounts.Image = null;
            this.lnkSpendingAccounts.Location = new System.Drawing.Point(0, 0);
            this.lnkSpendingAccounts.Name = "lnkSpendingAccounts";
            this.lnkSpendingAccounts.Size = new System.Drawing.Size(129, 13);
            this.lnkSpendingAccounts.TabIndex = 7;
            this.lnkSpendingAccounts.Text = "     Spending Account";
            this.lnkSpendingAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSpendingAccounts.UseVisualStyleBackColor = false;
            this.lnkSpendingAccounts.Click += new System.EventHandler(this.lnkSpendingAccounts_Click);
            // 
            // pnMainProvider
            // 
            this.pnMainProvider.Controls.Add(this.pictureBox9);
            this.pnMainProvider.Controls.Add(this.lnkProviders);
            this.pnMainProvider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMainProvider.Location = new System.Drawing.Point(1, 42);
            this.pnMainProvider.Name = "pnMainProvider";
            this.pnMainProvider.Size = new System.Drawing.Size(152, 17);
            this.pnMainProvider.TabIndex = 14;
            this.pnMainProvider.Visible = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(139, 2);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(10, 20);
            this.pictureBox9.TabIndex = 8;
            this.pictureBox9.TabStop = false;
            // 
            // lnkProviders
            // 
            this.lnkProviders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkProviders.BackColor = System.Drawing.Color.Transparent;
            this.lnkProviders.Image = null;
            this.lnkProviders.Location = new System.Drawing.Point(0, 0);
            this.lnkProviders.Name = "lnkProviders";
            this.lnkProviders.Size = new System.Drawing.Size(128, 13);
            this.lnkProviders.TabIndex = 6;
            this.lnkProviders.Text = "     Providers";
            this.lnkProviders.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkProviders.UseVisualStyleBackColor = false;
            this.lnkProviders.Click += new System.EventHandler(this.lnkProviders_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(141, 52);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(10, 20);
            this.pictureBox10.TabIndex = 13;
            this.pictureBox10.TabStop = false;
            // 
            // panelmainLinks
            // 
            this.panelmainLinks.Controls.Add(this.taskItem10);
            this.panelmainLinks.Controls.Add(this.pictureBox4);
            this.panelmainLinks.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelmainLinks.Location = new System.Drawing.Point(1, 25);
            this.panelmainLinks.Name = "panelmainLinks";
            this.panelmainLinks.Size = new System.Drawing.Size(152, 17);
            this.panelmainLinks.TabIndex = 8;
            // 
            // taskItem10
            // 
            this.taskItem10.BackColor = System.Drawing.Color.Transparent;
            this.taskItem10.Image = null;
            this.taskItem10.Location = new System.Drawing.Point(18, 0);
            this.taskItem10.Name = "taskItem10";
            this.taskItem10.Size = new System.Drawing.Size(114, 16);
            this.taskItem10.TabIndex = 5;
            this.taskItem10.Text = "Healthcare Links";
            this.taskItem10.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.taskItem10.UseVisualStyleBackColor = false;
            this.taskItem10.Click += new System.EventHandler(this.taskItem10_Click);
            // 
            // PopupMyLink
            // 
            this.PopupMyLink.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupMyLink.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupMyLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PopupMyLink.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupMyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMyLink.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMyLink.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMyLink.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMyLink.Location = new System.Drawing.Point(445, 490);
            this.PopupMyLink.MenuItems = flatMenuItemList18;
            this.PopupMyLink.MenuTimerInterval = 1000;
            this.PopupMyLink.Name = "PopupMyLink";
            this.PopupMyLink.ParentMenu = null;
            this.PopupMyLink.ParentMenuItem = null;
            this.PopupMyLink.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMyLink.Size = new System.Drawing.Size(80, 10);
            this.PopupMyLink.TabIndex = 16;
            this.PopupMyLink.TabStop = false;
            this.PopupMyLink.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupMenuIns
            // 
            this.PopupMenuIns.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupMenuIns.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupMenuIns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PopupMenuIns.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupMenuIns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuIns.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuIns.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuIns.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuIns.Location = new System.Drawing.Point(202, 341);
            this.PopupMenuIns.MenuItems = flatMenuItemList10;
            this.PopupMenuIns.MenuTimerInterval = 1000;
            this.PopupMenuIns.Name = "PopupMenuIns";
            this.PopupMenuIns.ParentMenu = null;
            this.PopupMenuIns.ParentMenuItem = null;
            this.PopupMenuIns.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuIns.Size = new System.Drawing.Size(80, 10);
            this.PopupMenuIns.TabIndex = 17;
            this.PopupMenuIns.TabStop = false;
            this.PopupMenuIns.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupMenuProvider
            // 
            this.PopupMenuProvider.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupMenuProvider.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupMenuProvider.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PopupMenuProvider.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupMenuProvider.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuProvider.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuProvider.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuProvider.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuProvider.Location = new System.Drawing.Point(254, 419);
            this.PopupMenuProvider.MenuItems = flatMenuItemList11;
            this.PopupMenuProvider.MenuTimerInterval = 1000;
            this.PopupMenuProvider.Name = "PopupMenuProvider";
            this.PopupMenuProvider.ParentMenu = null;
            this.PopupMenuProvider.ParentMenuItem = null;
            this.PopupMenuProvider.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuProvider.Size = new System.Drawing.Size(80, 10);
            this.PopupMenuProvider.TabIndex = 18;
            this.PopupMenuProvider.TabStop = false;
            this.PopupMenuProvider.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupMenuSpending
            // 
            this.PopupMenuSpending.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupMenuSpending.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupMenuSpending.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PopupMenuSpending.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupMenuSpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuSpending.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuSpending.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupMenuSpending.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuSpending.Location = new System.Drawing.Point(253, 257);
            this.PopupMenuSpending.MenuItems = flatMenuItemList12;
            this.PopupMenuSpending.MenuTimerInterval = 1000;
            this.PopupMenuSpending.Name = "PopupMenuSpending";
            this.PopupMenuSpending.ParentMenu = null;
            this.PopupMenuSpending.ParentMenuItem = null;
            this.PopupMenuSpending.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupMenuSpending.Size = new System.Drawing.Size(80, 10);
            this.PopupMenuSpending.TabIndex = 19;
            this.PopupMenuSpending.TabStop = false;
            this.PopupMenuSpending.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupRptFamilyMember
            // 
            this.PopupRptFamilyMember.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupRptFamilyMember.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupRptFamilyMember.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupRptFamilyMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupRptFamilyMember.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupRptFamilyMember.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupRptFamilyMember.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupRptFamilyMember.Location = new System.Drawing.Point(184, 376);
            this.PopupRptFamilyMember.MenuItems = flatMenuItemList14;
            this.PopupRptFamilyMember.MenuTimerInterval = 1000;
            this.PopupRptFamilyMember.Name = "PopupRptFamilyMember";
            this.PopupRptFamilyMember.ParentMenu = null;
            this.PopupRptFamilyMember.ParentMenuItem = null;
            this.PopupRptFamilyMember.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupRptFamilyMember.Size = new System.Drawing.Size(80, 10);
            this.PopupRptFamilyMember.TabIndex = 20;
            this.PopupRptFamilyMember.TabStop = false;
            this.PopupRptFamilyMember.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupRptInsurance
            // 
            this.PopupRptInsurance.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupRptInsurance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupRptInsurance.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupRptInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupRptInsurance.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupRptInsurance.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupRptInsurance.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupRptInsurance.Location = new System.Drawing.Point(185, 393);
            this.PopupRptInsurance.MenuItems = flatMenuItemList13;
            this.PopupRptInsurance.MenuTimerInterval = 1000;
            this.PopupRptInsurance.Name = "PopupRptInsurance";
            this.PopupRptInsurance.ParentMenu = null;
            this.PopupRptInsurance.ParentMenuItem = null;
            this.PopupRptInsurance.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupRptInsurance.Size = new System.Drawing.Size(80, 10);
            this.PopupRptInsurance.TabIndex = 21;
            this.PopupRptInsurance.TabStop = false;
            this.PopupRptInsurance.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopUpRptSpendingAcc
            // 
            this.PopUpRptSpendingAcc.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopUpRptSpendingAcc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopUpRptSpendingAcc.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopUpRptSpendingAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopUpRptSpendingAcc.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopUpRptSpendingAcc.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopUpRptSpendingAcc.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopUpRptSpendingAcc.Location = new System.Drawing.Point(185, 410);
            this.PopUpRptSpendingAcc.MenuItems = flatMenuItemList16;
            this.PopUpRptSpendingAcc.MenuTimerInterval = 10000;
            this.PopUpRptSpendingAcc.Name = "PopUpRptSpendingAcc";
            this.PopUpRptSpendingAcc.ParentMenu = null;
            this.PopUpRptSpendingAcc.ParentMenuItem = null;
            this.PopUpRptSpendingAcc.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopUpRptSpendingAcc.Size = new System.Drawing.Size(80, 10);
            this.PopUpRptSpendingAcc.TabIndex = 22;
            this.PopUpRptSpendingAcc.TabStop = false;
            this.PopUpRptSpendingAcc.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopUpRptBills
            // 
            this.PopUpRptBills.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopUpRptBills.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopUpRptBills.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopUpRptBills.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopUpRptBills.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopUpRptBills.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopUpRptBills.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopUpRptBills.Location = new System.Drawing.Point(185, 438);
            this.PopUpRptBills.MenuItems = flatMenuItemList17;
            this.PopUpRptBills.MenuTimerInterval = 1000;
            this.PopUpRptBills.Name = "PopUpRptBills";
            this.PopUpRptBills.ParentMenu = null;
            this.PopUpRptBills.ParentMenuItem = null;
            this.PopUpRptBills.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopUpRptBills.Size = new System.Drawing.Size(80, 10);
            this.PopUpRptBills.TabIndex = 23;
            this.PopUpRptBills.TabStop = false;
            this.PopUpRptBills.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // PopupHealtCare
            // 
            this.PopupHealtCare.BackGradientColor = new MenuControls.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118))))), System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(140)))), ((int)(((byte)(189))))), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            this.PopupHealtCare.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(81)))), ((int)(((byte)(118)))));
            this.PopupHealtCare.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(165)))));
            this.PopupHealtCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupHealtCare.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupHealtCare.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.PopupHealtCare.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupHealtCare.Location = new System.Drawing.Point(201, 490);
            this.PopupHealtCare.MenuItems = flatMenuItemList15;
            this.PopupHealtCare.MenuTimerInterval = 1000;
            this.PopupHealtCare.Name = "PopupHealtCare";
            this.PopupHealtCare.ParentMenu = null;
            this.PopupHealtCare.ParentMenuItem = null;
            this.PopupHealtCare.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PopupHealtCare.Size = new System.Drawing.Size(80, 10);
            this.PopupHealtCare.TabIndex = 24;
            this.PopupHealtCare.TabStop = false;
            this.PopupHealtCare.TextColor = System.Drawing.Color.Silver;
            // 
            // lnkHealthVault
            // 
            this.lnkHealthVault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkHealthVault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkHealthVault.Image = ((System.Drawing.Image)(resources.GetObject("lnkHealthVault.Image")));
            this.lnkHealthVault.Location = new System.Drawing.Point(663, 5);
            this.lnkHealthVault.Name = "lnkHealthVault";
            this.lnkHealthVault.Size = new System.Drawing.Size(135, 23);
            this.lnkHealthVault.TabIndex = 25;
            this.lnkHealthVault.Visible = false;
            this.lnkHealthVault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHealthVault_LinkClicked);
            this.lnkHealthVault.Click += new System.EventHandler(this.lnkHealthVault_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 636);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lnkHealthVault);
            this.Controls.Add(this.PopupHealtCare);
            this.Controls.Add(this.PopUpRptBills);
            this.Controls.Add(this.PopUpRptSpendingAcc);
            this.Controls.Add(this.PopupRptInsurance);
            this.Controls.Add(this.PopupRptFamilyMember);
            this.Controls.Add(this.PopupMenuSpending);
            this.Controls.Add(this.PopupMenuProvider);
            this.Controls.Add(this.PopupMenuIns);
            this.Controls.Add(this.PopupMyLink);
            this.Controls.Add(this.flatPopup1);
            this.Controls.Add(this.taskPane1);
            this.Controls.Add(this.PopupMenuPharmacy);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.popupMenu);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taskPane1)).EndInit();
            this.taskPane1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expando3)).EndInit();
            this.expando3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expando1)).EndInit();
            this.expando1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoReports)).EndInit();
            this.expandoReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandoOtherLinks)).EndInit();
            this.expandoOtherLinks.ResumeLayout(false);
            this.FrmMainPanelLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnMainIns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.pnMainSpending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.pnMainProvider.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panelmainLinks.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Subscribed by every lazily built popup. It reads the item that became current and takes
		/// no further action with it.
		/// </summary>
		private void menuBar_CurrentMenuItemChange(object obj, CurrentMenuItemChangeEventArgs e)
		{
			// The item can be null, so it is tested before use.
			FlatMenuItem menuItem = e.CurrentMenuItem;
			if (menuItem != null)
			{
			}
		}

		private void taskPane1_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Shared by the Walgreens entry of the pharmacy popup and the Walgreens child of Online
		/// Pharmacy in the healthcare popup.
		/// </summary>
		private void Walgreens_Click(object sender, EventArgs e)
		{
			// Any exception is only logged; unlike the report handlers, no message box is shown.
			try
			{
				// A Yes to the save prompt leaves the current URL and title untouched.
				if (CheckEditMode()) return;
				// The URL and page title are set only when no pending edit blocks navigation.
				objDataManipulation.URL = "http://www.walgreen.com/";
				objDataManipulation.PageTitle = "ElsaVio - Online Pharmacy -Walgreens";
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Same pattern as Walgreens_Click, for the CVS entries.
		/// </summary>
		private void Cvs_Click(object sender, EventArgs e)
		{
			try
			{
				if (CheckEditMode()) return;
				objDataManipulation.URL = "http://www.cvs.com/CVSApp/user/home/home.jsp";
				objDataManipulation.PageTitle = "ElsaVio - Online Pharmacy -CVS";
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Same pattern for the Medco entries.
		/// </summary>
		private void Medco_Click(object sender, EventArgs e)
		{
			try
			{
				if (CheckEditMode()) return;
				objDataManipulation.URL = "http://www.medcohealth.com/medco/consumer/home.jsp";
				objDataManipulation.PageTitle = "ElsaVio - Online Pharmacy -Medco";
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Same pattern for the Caremark entries.
		/// </summary>
		private void Caremark_Click(object sender, EventArgs e)
		{
			try
			{
				if (CheckEditMode()) return;
				objDataManipulation.URL = "https://www.caremark.com/wps/portal";
				objDataManipulation.PageTitle = "ElsaVio - Online Pharmacy -CareMark";
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Same pattern for the Express Scripts entries.
		/// </summary>
		private void ExpressScripts_Click(object sender, EventArgs e)
		{
			try
			{
				if (CheckEditMode()) return;
				objDataManipulation.URL = "http://www.expressscripts.com/";
				objDataManipulation.PageTitle = "ElsaVio - Online Pharmacy -Express Scripts";
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}
		
		/// <summary>
		/// Counts the visible items in the Other Links panel and collapses it when there are many.
		/// </summary>
		private void CheckOtherLinksExpando()
		{
			// Every item kind counts equally: task items, panels and picture boxes.
			int x=0;
			for(int i=0;i<expandoOtherLinks.Items.Count;i++)
			{
				if(expandoOtherLinks.Items[i].Visible)
				{
					x++;
				}
			}
			// Collapses the Other Links panel once more than six of its items are visible. Six or
			// fewer leaves it as it is.
			if(x>6)
			{
				expandoOtherLinks.Collapsed=true;
			}
		}

		/// <summary>
		/// Returns true when the caller must stop, that is when no family member exists yet.
		/// </summary>
		private bool NoFamilyMembers()
		{
			// Most screens and reports are blocked until at least one family member exists; the
			// message is shown each time.
			if (!objDataManipulation.CheckPerson())
			{
				// Shown before returning, so callers only need to return on true.
				MessageBox.Show("You will need to first enter your family members information before using Medical Bill Plus", "No Family Members Present", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return true;
			}
			else
				return false;
		}
		
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shown modally; the main form waits until About closes.
			FrmAbout objAbout = new FrmAbout();
			objAbout.ShowDialog();
		}

		/// <summary>
		/// Creates a new SQLite database from the schema script, optionally copies reference data
		/// into it, and can switch the program over to it.
		/// </summary>
		private void NewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
            {

                // The dialog starts in the MedicalBillsPlus folder under the local application
                // data path.
                dlgSaveFile.Title = "ElsaVio";
                dlgSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MedicalBillsPlus";
            // Cancelling the dialog skips everything below, so no file is created.
            DialogResult result = dlgSaveFile.ShowDialog();
            if (result==DialogResult.OK)
            {
                string filepath = dlgSaveFile.FileName;
                   
                // The single & evaluates both sides. CheckPathExists is the dialog's option
                // setting, not a test of the chosen file.
                if(filepath!=""&dlgSaveFile.CheckPathExists)
                {

                    // Only a Yes answer fills sqlscript; any other answer leaves it empty, so only
                    // the schema runs.
                    DialogResult r=MessageBox.Show("Do you want to copy the Family Members, Insurances, Spending Account and Providers over to the new database", "Medical Bill plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    string sqlscript="";
                        if(DialogResult.Yes==r)
                        {
                        // The copy script is generated from the currently open database before the
                        // new file is created.
                        sqlscript=objDataManipulation.GererateScript();
                        }
                    // Creates the empty database file that the connection below opens.
                    SQLiteConnection.CreateFile(filepath);
                  
                    // A connection made only for this setup step and closed in the finally block.
                    SQLiteConnection cn = new SQLiteConnection("Data Source=" + filepath);
                    try
                    {
                        cn.Open();
                        // The schema script is read from mbplusdata.sql in the program's start
                        // folder; a missing file throws, and the outer catch logs it after the
                        // finally block closes the connection.
                        string txtSQLQuery = File.ReadAllText(Application.StartupPath + "\\mbplusdata.sql");
                        // The schema file runs first, then the optional copy script, so the copied
                        // rows go into tables that already exist.
                        SQLiteCommand cmd = new SQLiteCommand(txtSQLQuery+sqlscript,  cn);
                        // Schema and copy script run as one command text; if it fails, the file
                        // made by CreateFile remains on disk.
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        cn.Close();
                    }
                  

                    // Declining leaves the program on the current database; the new file is still
                    // kept.
                    DialogResult result1=MessageBox.Show("Do you want to open new database", "ElsaVio", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if(DialogResult.Yes==result1)
                    {
                        // Switching databases is done by saving the connection string and
                        // restarting, so every part of the program reconnects to the new file.
                        ElsaVio.Properties.Settings.Default.UserConnectionString= "Data Source=" + filepath;
                        ElsaVio.Properties.Settings.Default.Save();
                        // Restart starts a new instance that reads the saved connection string;
                        // this.Close then closes this form.
                        Application.Restart();
                   this.Close();

                    }
                   

                }
            }
            }
            catch(Exception ex)
			{
                // Any failure above, including a missing script file or a SQL error, is only
                // logged, so the user sees no message.
                oLogger.ObjLogger.Error(ex.Message);
			}
		}

        
		/// <summary>
		/// Points the program at an existing .db file and restarts it.
		/// </summary>
		private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{

                
				openFileDialog1.Title="ElsaVio";
				// The dialog starts in the same MedicalBillsPlus folder used for new databases.
				openFileDialog1.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MedicalBillsPlus";
				// The dialog result is not checked. After a cancel, FileName keeps whatever the
				// dialog last held, and an empty name skips the switch.
				openFileDialog1.ShowDialog();
				string filepath = openFileDialog1.FileName;
                
				if(filepath!=""&openFileDialog1.CheckPathExists)
				{
                    // Stored as "Data Source=" plus the path, the format
                    // BackUpToolStripMenuItem_Click later splits on "=".
                    ElsaVio.Properties.Settings.Default.UserConnectionString="Data Source="+filepath;
                    // Saved before Restart so the new instance reads the new path.
                    ElsaVio.Properties.Settings.Default.Save();
                  // Restart starts a new instance; this form is then closed.
                  Application.Restart();
                   this.Close();
                    
				}
			}
                
			catch(Exception ex)
			{
                oLogger.ObjLogger.Error(ex.Message);
			}
           
		}

		
		/// <summary>
		/// Copies the current database file to a path chosen in the save dialog.
		/// </summary>
		private void BackUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
			dlgSaveFile.Title="ElsaVio";
				// The suggested name has no extension; the dialog filter governs what extension is
				// appended.
				dlgSaveFile.FileName=Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MedicalBillsPlus\\mbplusbak";
			// Cancelling the dialog skips the copy entirely.
			DialogResult result = dlgSaveFile.ShowDialog();
			Configuration config=
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (result==DialogResult.OK)
			{
                
				// The dialog may have added the filter's extension to the suggested name.
				string filepath = dlgSaveFile.FileName;
				if(filepath!=""&dlgSaveFile.CheckPathExists)
				{
                    // Read from the saved setting, so the copy is taken from the file named in the
                    // saved connection string.
                    string datapath = ElsaVio.Properties.Settings.Default.UserConnectionString;
                    // Takes everything after the first "=". For example, "Data Source=C:\\x\\a.db"
                    // gives "C:\\x\\a.db". A connection string with more keys would keep them in
                    // the path.
                    datapath = datapath.Substring(datapath.IndexOf("=")+1);
					// Writes over the chosen file (the dialog has asked). Mono's File.Copy empties
					// a file copied onto itself before it fails, so the open database is refused.
					if (Path.GetFullPath(filepath) == Path.GetFullPath(datapath))
						throw new IOException("The backup file is the open database");
					// Overwrite is true, so an existing backup at the same path is replaced.
					File.Copy(datapath,filepath,true);
				}
			}
			}
			catch(Exception ex)
			{
				// Unlike New Database and Open Database, a backup failure is shown to the user as
				// well as logged.
				MessageBox.Show("An Error occured when backing up the database, error:" + ex.Message);
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Closing with IsExit still false makes FrmMain_FormClosed end the whole program.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		
		/// <summary>
		/// Restarts the program without changing any setting.
		/// </summary>
		private void NewForm()
		{
            Application.Restart();  


		}

        /// <summary>
        /// Opens the help file through the shell, which chooses the program for .chm files; a
        /// failure is logged only.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try{ 
                Process.Start(Application.StartupPath + "/App_Data/mbplus.chm");
            }
            catch(Exception ex)
			{
                oLogger.ObjLogger.Error(ex.Message);
			}
  
        }

		/// <summary>
		/// Opens the family member popup only when at least one member exists.
		/// </summary>
		private void taskItem13_Click_1(object sender, EventArgs e)
		{
            // The empty branch is taken when there are no members; NoFamilyMembers has already
            // shown its message.
            if (this.NoFamilyMembers())
            {
                
            }
            else
			ShowPopupMenu(175- this.HorizontalScroll.Value,73);
		}

		private void taskItem14_Click_1(object sender, EventArgs e)
		{
			// Opens the payor popup with its x position corrected for horizontal scrolling.
			ShowPopupMenuPayor(175- this.HorizontalScroll.Value,102);
		}

		/// <summary>
		/// Launches Acrobat Reader with the claim form PDF. The path is wrapped in quotes so a
		/// start folder containing spaces stays one argument.
		/// </summary>
		private void taskItem15_Click_1(object sender, EventArgs e)
		{
            try
            {
                Process.Start("AcroRd32.exe","\"" + Application.StartupPath + "/App_Data/hcfa1500.pdf\"");
            }
            catch(Exception ex)
			{
                oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Opens the same help file as the Help item of the context menu.
		/// </summary>
		private void taskItem2_Click_1(object sender, EventArgs e)
		{
			try
            {
                Process.Start(Application.StartupPath + "/App_Data/mbplus.chm");
            }
            catch(Exception ex)
			{
                oLogger.ObjLogger.Error(ex.Message);
			}
		}

		private void taskItem3_Click_1(object sender, EventArgs e)
		{
			// Same modal About box as the context-menu item.
			FrmAbout objFrmA =new FrmAbout();
            objFrmA.ShowDialog();
		}

		/// <summary>
		/// Opens the medical bill screen in place of this form.
		/// </summary>
		private void TIAdminMedicalBills_Click(object sender, EventArgs e)
		{
			
			
            if (this.NoFamilyMembers())
            {
                
            }
			else
			{
				// The edit prompt is checked after the family member check, so with no members the
				// save prompt never appears.
				if (this.CheckEditMode()) return;
				FrmMedicalBill objMedicalBill = new FrmMedicalBill();
				// The new form takes this form's size so the switch does not change the window
				// size.
				objMedicalBill.Width=this.Width;
				objMedicalBill.Height=this.Height;
                // Shown modelessly, after which CloseItem hides or closes this form.
                objMedicalBill.Show();
                this.CloseItem();
			}
	
		}

		/// <summary>
		/// Unlike the other Administration items, it skips NoFamilyMembers, so it stays reachable
		/// while no members exist.
		/// </summary>
		private void TIAdminFamilyMember_Click(object sender, EventArgs e)
		{
			// Only the save prompt can stop this item.
			if (this.CheckEditMode()) return;
			FrmFamilyMembers objFrmMember = new FrmFamilyMembers();
			objFrmMember.Width=this.Width;
			objFrmMember.Height=this.Height;
			objFrmMember.Show();
            this.CloseItem();
		}

		/// <summary>
		/// Opens the providers screen in place of this form.
		/// </summary>
		private void TIAdminProvider_Click(object sender, EventArgs e)
		{
		
			if (this.NoFamilyMembers())
            {
                
            }
			else
			{
				if (this.CheckEditMode()) return;
				FrmProviders objFrmProvider = new FrmProviders();
				objFrmProvider.Width=this.Width;
				objFrmProvider.Height=this.Height;
                objFrmProvider.Show();
                this.CloseItem();
			}
		}

		/// <summary>
		/// Opens the insurance screen in place of this form.
		/// </summary>
		private void TIAdminInsurances_Click(object sender, EventArgs e)
		{
			if (this.NoFamilyMembers())
            {
                
            }
			else
			{
				if (this.CheckEditMode()) return;
				FrmInsurance objFrmInsurance = new FrmInsurance();
				objFrmInsurance.Width=this.Width;
				objFrmInsurance.Height=this.Height;
                objFrmInsurance.Show(); 
                this.CloseItem();
			}
		}

		/// <summary>
		/// Opens the call tracking screen in place of this form.
		/// </summary>
		private void TIAdminCallTrackings_Click(object sender, EventArgs e)
		{
			if (this.NoFamilyMembers())
            {
                
            }
			else
			{
				if (this.CheckEditMode()) return;
				FrmCallTracking objFrmCalls = new FrmCallTracking();
				objFrmCalls.Width=this.Width;
				objFrmCalls.Height=this.Height;
                objFrmCalls.Show(); 
                this.CloseItem();
			}
		}

		/// <summary>
		/// Its item is hidden in InitializeComponent; the handler runs only the two checks.
		/// </summary>
		private void TIAdminClaimDisbute_Click(object sender, EventArgs e)
		{
			if (this.NoFamilyMembers())
            {
                
            }
			else
			{
				if (this.CheckEditMode()) return;
			}
		}

		/// <summary>
		/// Opens the spending account screen in place of this form.
		/// </summary>
		private void TISpendingAmounts_Click(object sender, EventArgs e)
		{
			if (this.NoFamilyMembers())
            {
                
            }
			else
			{
				if (this.CheckEditMode()) return;
				FrmSpendingAmt objFrmSpgAmt = new FrmSpendingAmt();
				objFrmSpgAmt.Width=this.Width;
				objFrmSpgAmt.Height=this.Height;
                objFrmSpgAmt.Show(); 
                this.CloseItem();
			}
		}

		/// <summary>
		/// Shows the family member reports popup next to the Reports panel.
		/// </summary>
		private void taskItem6_Click_1(object sender, EventArgs e)
		{
            try
            {
                // Places the report menu relative to the Reports panel and subtracts the vertical
                // scroll so it lines up with the clicked item.
                this.ShowPopupRptFamilyMember
                    (175, expandoReports.Location.Y + taskItem6.PreferredHeight + 43 - this.VerticalScroll.Value);
                    }
            catch (Exception ex)
            {
                // Errors while building or showing the popup are shown and logged.
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
            }
		}

		/// <summary>
		/// Same formula as the family member reports menu, with 63 instead of 43, placing it 20
		/// pixels lower to follow the Insurance item.
		/// </summary>
		private void taskItem7_Click_1(object sender, EventArgs e)
		{
			try
            {
                this.ShowPopupRptInsurance
                (175, expandoReports.Location.Y + taskItem7.PreferredHeight + 63 - this.VerticalScroll.Value);
                   
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// The providers report opens directly; there is no popup for it.
		/// </summary>
		private void taskItem8_Click_1(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                // A new report form per click; nothing here reuses an existing one.
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                // The report form is told which fill method to run through a delegate bound to
                // that same form instance.
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillProviderReport);
                    
                // The page title is set on the shared data object before the report form is shown.
                objDataManipulation.PageTitle = "ElsaVio - Providers Report";
                // Sized like this form before it is shown.
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				// Called last, after the report form is visible.
				this.CloseItem();
			}
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		
		/// <summary>
		/// Spending account payments report, opened from the spending reports popup.
		/// </summary>
		private void taskItem23_Click(object sender, EventArgs e)
		{
			try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FrmReportDisplay objReportForm = new FrmReportDisplay();

                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillSpendingPayment);
                objDataManipulation.PageTitle = "ElsaVio - Spending Account Payments Report";
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				this.CloseItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Shows the bills reports popup. With the positions from InitializeComponent (panel y 278,
		/// item y 108) and no scroll, y is 278 + 108 + 33 = 419.
		/// </summary>
		private void taskItem9_Click_1(object sender, EventArgs e)
		{
            try
            {
                // Uses the item's own Y inside the panel, plus 33 pixels, minus the scroll.
                this.ShowPopupRptBills(175, 
                    expandoReports.Location.Y + taskItem9.Location.Y +33- this.VerticalScroll.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Opens the filter form for the medical bill report. This form stays shown, because
		/// CloseItem is not called.
		/// </summary>
		private void medicalbillreport_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FilterReport objFilter = new FilterReport();
                objDataManipulation.PageTitle = "ElsaVio - Medical Bill Report";
                // The filter form uses this name to choose the report.
                objFilter.Report = "MBReport";
                // The filter form gets a reference to this form; the report name string selects
                // which report it builds.
                objFilter.frm = this;
                // Modeless, so both the filter form and the main form stay usable.
                objFilter.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Insurance list report, opened from the insurance reports popup.
		/// </summary>
		private void insurancerpt_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillInsuranceReport);
                objDataManipulation.PageTitle = "ElsaVio - Insurance Report";
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				this.CloseItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Family member list report, opened from the family member reports popup.
		/// </summary>
		private void familymemeberrpt_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillFamilyMember);
                    
                objDataManipulation.PageTitle = "ElsaVio - Family Member Report";
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				this.CloseItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Family member payment report; it fills the report form through FillFamilyMemberPayment.
		/// </summary>
		private void taskItem22_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillFamilyMemberPayment);
                objDataManipulation.PageTitle = "ElsaVio - Family Members Payments Report";
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				this.CloseItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Opens FrmYear for the YTD summary; the main form stays visible, because CloseItem is not
		/// called.
		/// </summary>
		private void taskItem10_Click_1(object sender, EventArgs e)
		{
			try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                objDataManipulation.PageTitle = "ElsaVio - YTD Summary Report";
                FrmYear objFrmY = new FrmYear();
                // Gives FrmYear a reference back to this form.
                objFrmY.frm = this;
                objFrmY.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
            }
		}

		/// <summary>
		/// Claim summary through the filter form, with "Claim" selecting the report.
		/// </summary>
		private void taskItem11_Click_1(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FilterReport objFilter = new FilterReport();
                objDataManipulation.PageTitle = "ElsaVio - Claim Summary Report";
                objFilter.Report = "Claim";
                objFilter.frm = this;
                objFilter.Show();
            }
            catch (Exception ex )
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Calls report, opened from the Calls Made item.
		/// </summary>
		private void taskItem12_Click_1(object sender, EventArgs e)
		{
           try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillCalls);
                objDataManipulation.PageTitle = "ElsaVio - Calls Report";
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				this.CloseItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

        /// <summary>
        /// Prescription bill report through the filter form.
        /// </summary>
        private void taskItem21_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FilterReport objFilter = new FilterReport();
                objDataManipulation.PageTitle = "ElsaVio - Prescription Bill Report";
                objFilter.Report = "PrescriptionBill";
                objFilter.frm = this;
                objFilter.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

		/// <summary>
		/// Shows the spending account reports popup. With the positions from InitializeComponent
		/// (panel y 278, item y 92) and no scroll, y is 278 + 92 + 33 = 403.
		/// </summary>
		private void taskItem1_Click_1(object sender, EventArgs e)
		{
            try
            {
                this.ShowPopupRptSpendingAcc(
                    175, expandoReports.Location.Y + taskItem1.Location.Y + 33- this.VerticalScroll.Value);
            }
            catch(Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
            }
		}

		/// <summary>
		/// Spending account list report.
		/// </summary>
		private void spendingAccountreports_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.NoFamilyMembers()) return;
                if (this.CheckEditMode()) return;
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillSpending);
                objDataManipulation.PageTitle = "ElsaVio - Spending Report";
                objReportForm.Height = this.Height;
                objReportForm.Width = this.Width;
                objReportForm.Show();
				this.CloseItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
				
            }
		}

		/// <summary>
		/// Click handler of the Online Pharmacy parent entry in the healthcare popup.
		/// </summary>
		private void taskItem19_Click_1(object sender, EventArgs e)
		{
			try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Website item of the Other Links panel; it writes a fixed URL and title like the other
		/// link handlers.
		/// </summary>
		private void taskItem16_Click_1(object sender, EventArgs e)
		{
			
            try
            {
                if(CheckEditMode()) return;
                objDataManipulation.URL = "http://www.elsavio.example/";
                objDataManipulation.PageTitle = "ElsaVio - ElsaVio Website";
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Medicare Website entry of the healthcare popup.
		/// </summary>
		private void taskItem17_Click_1(object sender, EventArgs e)
		{
		
			try
            {
                if(CheckEditMode()) return;
                objDataManipulation.URL = "http://www.medicare.org/";
                objDataManipulation.PageTitle = "ElsaVio - Medicare Website";
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// AARP Website entry of the healthcare popup.
		/// </summary>
		private void taskItem18_Click_1(object sender, EventArgs e)
		{

			try
            {
                if(CheckEditMode()) return;
                objDataManipulation.URL = "http://www.aarp.org/";
                objDataManipulation.PageTitle = "ElsaVio - AARP Website";
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		private void taskItem4_Click(object sender, EventArgs e)
		{
            try
            {
           
              // Opens the database popup at a fixed y of 88, corrected only for horizontal scroll.
              this.ShowPopupMenuDatabase(175- this.HorizontalScroll.Value, 88);
           
            }
            catch (Exception ex)
            {
                MessageBox.Show("An Error occured when launching the application, error:" + ex.Message);
                oLogger.ObjLogger.Error(ex.Message);
                            }
		}

		/// <summary>
		/// Prompt the user to save
		/// </summary>
		/// <returns></returns>
		private bool CheckEditMode()
		{
			// Only prompts while MainEditMode is set. With no pending edit, navigation always goes
			// ahead.
			if (MainEditMode)
			{
				
				DialogResult r= MessageBox.Show("Do you want to save the entry before leaving the form", "ElsaVio", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				// A "Yes" answer returns true, which makes every caller return before leaving. The
				// edit flag stays set, so the same prompt appears on the next navigation.
				if (r==DialogResult.Yes)
				{
					return true;
				}
				else
				{
					// A "No" answer discards the pending state, so later navigations no longer
					// prompt.
					this.MainEditMode=false;
					return false;
				}
		
			}
			else
				return false;
		}

		/// <summary>
		/// Shows the links popup above the My Links item.
		/// </summary>
		private void taskItem20_Click(object sender, EventArgs e)
		{
			// Moves the popup up by 25 pixels for each link beyond three so that a long list stays
			// on screen. For example, 5 links give an offset of 50. The "Manage Links" entry is
			// not counted.
			int offset = 0;
			// The count comes from a fresh query on every click, while the menu's items come from
			// the query made when the menu was first built.
			UrlCollection myurls = new UrlController().FetchAll();
			if (myurls.Count>3)
				offset = 25 * (myurls.Count-3);
			// With the positions from InitializeComponent (panel y 420, link row y 93), five links
			// and no scroll, y is 420 + 93 + 30 - 50 = 493.
			ShowPopupMenuMyLink(175, expandoOtherLinks.Location.Y + FrmMainPanelLink.Location.Y +30 - offset - this.VerticalScroll.Value);
		}
		/// <summary>
		/// Runs after menuItem_Click for a stored link, because it is attached after AddLink.
		/// </summary>
		private void MyLink_Click(object obj, EventArgs e)
		{
			FlatMenuItem menuItem = obj as FlatMenuItem;
			if (menuItem != null)
			{
				// The record is fetched by name, so with duplicate names only one record's URL is
				// used.
				Url theUrl=new Url(Url.Columns.UrlName ,menuItem.Text );
				objDataManipulation.URL = theUrl.UrlX;
				// The title is "ElsaVio - " followed by the name read from the record.
				objDataManipulation.PageTitle = "ElsaVio - " + theUrl.UrlName;
			}
		}
		/// <summary>
		/// Runs after menuItem_Click for an insurer entry.
		/// </summary>
		private void InsLink_Click(object obj, EventArgs e)
		{
			FlatMenuItem menuItem = obj as FlatMenuItem;
			if (menuItem != null)
			{
				// Insurer looked up by display name. The menu text must equal InsuranceName
				// exactly.
				Insurance theIns=new Insurance(Insurance.Columns.InsuranceName ,menuItem.Text );
				objDataManipulation.URL = theIns.UrlAddr ;
				// Sets the URL first, then the title from the record.
				objDataManipulation.PageTitle = "ElsaVio - " + theIns.InsuranceName;
			}
		}
		
		/// <summary>
		/// Runs after menuItem_Click for a provider entry.
		/// </summary>
		private void ProviderLink_Click(object obj, EventArgs e)
		{
			FlatMenuItem menuItem = obj as FlatMenuItem;
			if (menuItem != null)
			{
				// Provider looked up by ProviderName, which matches the menu text set in
				// ShowPopupMenuProvider.
				Provider theProvider=new Provider(Provider.Columns.ProviderName,menuItem.Text );
				 
				objDataManipulation.URL = theProvider.Url ;
				objDataManipulation.PageTitle = "ElsaVio - " + theProvider.ProviderName;
				
			}
		}

		/// <summary>
		/// Runs after menuItem_Click for a spending account entry.
		/// </summary>
		private void SpendingLink_Click(object obj, EventArgs e)
		{
			FlatMenuItem menuItem = obj as FlatMenuItem;
			if (menuItem != null)
			{
				// Spending account looked up by SpendingAccountName, which matches the menu text.
				SpendingAccount theSpending=new SpendingAccount(SpendingAccount.Columns.SpendingAccountName,menuItem.Text );
				 
				objDataManipulation.URL = theSpending.UrlAddr ;
				objDataManipulation.PageTitle = "ElsaVio - " + theSpending.SpendingAccountName;
				
			}
		}
		
			
		/// <summary>
		/// Opens FrmUrl modally and gives it this form, so it can call back into ShowMyLinks.
		/// </summary>
		private void MyLinkAdd_Click(object obj, EventArgs e)
		{
			FrmUrl frmurl = new FrmUrl();
			frmurl.frm = this;
			frmurl.ShowDialog();
		}

		/// <summary>
		/// Shows the insurers popup above the Insurance link. Its query must match the one in
		/// ShowPopupMenuIns.
		/// </summary>
		private void lnkInsurances_Click(object sender, EventArgs e)
		{
			int offset = 0;
			Query theQuery = new Query(Insurance.Schema);
			theQuery.WHERE("url_addr", Comparison.NotEquals, "");

			InsuranceCollection allIns = new InsuranceController().FetchByQuery(theQuery);
			// Same 25-pixel shift per entry beyond three as the links menu. For example, 4
			// insurers give 25.
			if (allIns.Count>3)
				offset = 25 * (allIns.Count-3);
			// With the positions from InitializeComponent (panel y 420, row y 76), four insurers
			// and no scroll, y is 420 + 76 - 25 + 30 = 501.
			ShowPopupMenuIns(175, expandoOtherLinks.Location.Y + pnMainIns.Location.Y - offset +30 - this.VerticalScroll.Value);
		}

		/// <summary>
		/// Shows the providers popup above the Providers link, using the "Url" column like
		/// ShowPopupMenuProvider.
		/// </summary>
		private void lnkProviders_Click(object sender, EventArgs e)
		{
			int offset = 0;
			Query theQuery = new Query(Provider.Schema);
			theQuery.WHERE("Url", Comparison.NotEquals, "");

			ProviderCollection allProvider = new ProviderController().FetchByQuery(theQuery);
			if (allProvider.Count>3)
				offset = 25 * (allProvider.Count-3);
			// With the positions from InitializeComponent (panel y 420, row y 42), five providers
			// and no scroll, y is 420 + 42 - 50 + 30 = 442.
			ShowPopupMenuProvider(175, expandoOtherLinks.Location.Y + pnMainProvider.Location.Y - offset +30 - this.VerticalScroll.Value);
			
		}

		/// <summary>
		/// Shows the spending accounts popup above the Spending Account link.
		/// </summary>
		private void lnkSpendingAccounts_Click(object sender, EventArgs e)
		{
			int offset = 0;
			Query theQuery = new Query(SpendingAccount.Schema);
			theQuery.WHERE("url_addr", Comparison.NotEquals, "");

			SpendingAccountCollection allSpendingAccount = new SpendingAccountController().FetchByQuery(theQuery);
			if (allSpendingAccount.Count>3)
				offset = 25 * (allSpendingAccount.Count-3);
			// With the positions from InitializeComponent (panel y 420, row y 59), three or fewer
			// accounts and no scroll, y is 420 + 59 + 30 = 509.
			ShowPopupMenuSpendingr(175, expandoOtherLinks.Location.Y + pnMainSpending.Location.Y - offset +30 - this.VerticalScroll.Value);
		}
		
		/// <summary>
		/// Public entry so other forms can reopen the links menu. It uses the same offset rule as
		/// taskItem20_Click.
		/// </summary>
		public void ShowMyLinks()
		{
			// Computed the same way as in taskItem20_Click; the two must be changed together.
			int offset = 0;
			UrlCollection myurls = new UrlController().FetchAll();
			if (myurls.Count>3)
				offset = 25 * (myurls.Count-3);
			ShowPopupMenuMyLink(175, expandoOtherLinks.Location.Y + FrmMainPanelLink.Location.Y +30 - offset - this.VerticalScroll.Value);
		}

		/// <summary>
		/// Opens the prescription bill screen in place of this form.
		/// </summary>
		private void taskItem5_Click(object sender, EventArgs e)
		{
			if (this.NoFamilyMembers())
			{
			}
			else
			{
				if (this.CheckEditMode()) return;
				FrmPrescriptions objFrmPresBill = new FrmPrescriptions();
				objFrmPresBill.Width = this.Width;
				objFrmPresBill.Height=this.Height;
				objFrmPresBill.Show();
                this.CloseItem();
			}
		}

		/// <summary>
		/// Shows the healthcare links popup; an error is logged only.
		/// </summary>
		private void taskItem10_Click(object sender, EventArgs e)
		{
			try
			{
				// Positions the healthcare menu from the Other Links panel. That panel is hidden
				// by default, so its location is still used while it is not shown.
				this.ShowPopupHealthCare(175, expandoOtherLinks.Location.Y + taskItem10.PreferredHeight + 40 - this.VerticalScroll.Value);
			}

			catch (Exception ex)
			{
				
				oLogger.ObjLogger.Error(ex.Message);
			}
		}
		/// <summary>
		/// Sets countforms to 2 plus one for each open form whose Name is "frmCalculator".
		/// </summary>
		private void CalculateOpenForms()
		{
			this.countforms = 2;
			// For example, with two calculator forms open the loop adds 2, giving a threshold of
			// 4.
			for (int i=0;i<Application.OpenForms.Count ;i++)
			{
				if(Application.OpenForms[i].Name=="frmCalculator")
				{
					this.countforms++;
				}
			}
		}
		/// <summary>
		/// To handle the forms
		/// </summary>
		public void CloseItem()
		{
			// The threshold in countforms is 2 plus one for each open form named "frmCalculator".
			CalculateOpenForms();
			// When more forms are open than the threshold, the main form closes with IsExit set;
			// otherwise it only hides, so the newly shown child form stays the visible one.
			if(Application.OpenForms.Count > this.countforms )
			{
				// Set before Close so FrmMain_FormClosed sees it and does not end the whole
				// program.
				IsExit = true;
				Close();
				// Forces a garbage collection right after this form closes.
				System.GC.Collect();
			}
			else
			{
				// For example, one FrmMain plus the child just shown gives 2 open forms, which is
				// not above 2, so this form only hides; with a third form open, such as an earlier
				// hidden FrmMain, it closes instead.
				this.Hide();
			}
			
		}

		/// <summary>
		/// Runs once when the form first loads.
		/// </summary>
		private void FrmMain_Load(object sender, EventArgs e)
		{	
			// Docking at the top makes the website item stack with the panels that are also docked
			// to the top.
			taskItem16.Dock=DockStyle.Top;
			// The HealthVault link is hidden in InitializeComponent, so this tooltip appears only
			// once the link is made visible.
			basetoolTip.SetToolTip(this.lnkHealthVault, "Microsoft HealthVault");
		}

		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closed other than by CloseItem (by hand, Exit): the first FrmMain may be hidden, so end the program.
			if (!IsExit) Application.Exit();
		}

		/// <summary>
		/// Writes the HealthVault URL and title like the other link handlers, after the save
		/// prompt.
		/// </summary>
		private void lnkHealthVault_Click(object sender, EventArgs e)
		{
			try
			{
				if(CheckEditMode()) return;
				objDataManipulation.URL = "http://www.healthvault.com";
				objDataManipulation.PageTitle = "ElsaVio - Microsoft HealthVault";
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Also attached to the link label; it has an empty body.
		/// </summary>
		private void lnkHealthVault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

        
		
	}
}
