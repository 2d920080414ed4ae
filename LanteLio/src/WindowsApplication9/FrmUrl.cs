using System;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
	/// <summary>
	/// The My Links editor, a dialog opened by the main window's "Manage Links"; frm is that window.
	/// It derives from Form, not FrmMain: closing it must not end the program as closing a FrmMain
	/// screen does. After each change the main window's links popup is built again.
	/// </summary>
	public partial class FrmUrl : Form
	{
		public FrmMain frm;
		private bool EditMode = false;
		private bool InsertMode = false;
		private FillGridView objFillGridview = new FillGridView();
		private DataManipulation objDataManipulation = new DataManipulation();
		private Logger oLogger = new Logger();
		private int editindex = 0;
		private int UrlId = 0;

		public FrmUrl()
		{
			InitializeComponent();
		}

		private void FrmUrl_Load(object sender, EventArgs e)
		{
			try
			{
				objFillGridview.FillUrlList(dbahDataGridView1);
				if (dbahDataGridView1.DataMembers.Count == 0)
				{
					NoLinkMode();
					return;
				}
				ShowLinks(0);
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// No link exists: the entry is open for the first one.
		/// </summary>
		private void NoLinkMode()
		{
			InsertMode = true;
			EditMode = false;
			btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
			btnEnter.Enabled = btnCancel.Enabled = true;
			txtUrlName.Text = txtUrl.Text = "";
			EnableControls(true);
			txtUrlName.Focus();
		}

		/// <summary>
		/// Lists the links again and shows the one at index, locked.
		/// </summary>
		private void ShowLinks(int index)
		{
			InsertMode = EditMode = false;
			objFillGridview.FillUrlList(dbahDataGridView1);
			objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, index);
			btnDelete.Enabled = true;
			ShowUrl();
		}

		private void ShowUrl()
		{
			IDataRow datarow = dbahDataGridView1.SelectedRow;
			if (datarow == null)
				return;
			editindex = dbahDataGridView1.SelectedRows[0].Index;
			UrlId = Convert.ToInt32(datarow.GetValue(Url.Fields[Url.Columns.UrlId]));
			txtUrlName.Text = datarow.GetFormattedValue(Url.Fields[Url.Columns.UrlName]);
			txtUrl.Text = datarow.GetFormattedValue(Url.Fields[Url.Columns.UrlX]);
			EnableControls(false);
		}

		private void EnableControls(bool enable)
		{
			txtUrlName.ReadOnly = !enable;
			txtUrl.ReadOnly = !enable;
		}

		/// <summary>
		/// The main window builds its links popup only once: dropping it makes ShowMyLinks build it
		/// again from the links as stored now.
		/// </summary>
		private void ShowMyLinks()
		{
			frm.PopupMyLink = null;
			frm.ShowMyLinks();
		}

		private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// An open entry stays as it is until Enter or Cancel.
				if (InsertMode || EditMode)
					return;
				ShowUrl();
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				InsertMode = true;
				EditMode = false;
				objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
				btnDelete.Enabled = false;
				txtUrlName.Text = txtUrl.Text = "";
				EnableControls(true);
				txtUrlName.Focus();
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				EditMode = true;
				InsertMode = false;
				btnCancel.Enabled = btnEnter.Enabled = true;
				btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
				EnableControls(true);
				txtUrlName.Focus();
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		private void btnEnter_Click(object sender, EventArgs e)
		{
			try
			{
				if (txtUrlName.Text.Trim() == "")
				{
					MessageBox.Show("Please Insert a Valid Link Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtUrlName.Focus();
					return;
				}
				int IndexNewRow = editindex;
				if (EditMode == true)
				{
					objDataManipulation.UpdateUrl(UrlId, txtUrlName.Text.Trim(), txtUrl.Text.Trim());
				}
				else if (InsertMode == true)
				{
					objDataManipulation.InsertUrl(txtUrlName.Text.Trim(), txtUrl.Text.Trim());
					// The list is in id order, so the new link is the row after the present ones.
					IndexNewRow = dbahDataGridView1.DataMembers.Count;
				}
				ShowLinks(IndexNewRow);
				ShowMyLinks();
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// With no links the entry stays open, only emptied.
				if (dbahDataGridView1.DataMembers.Count == 0)
				{
					txtUrlName.Text = txtUrl.Text = "";
					return;
				}
				ShowLinks(editindex);
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Deletes the chosen link; the one above it is shown next.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (dbahDataGridView1.SelectedRow == null)
					return;
				objDataManipulation.DeleteLinks(UrlId);
				objFillGridview.FillUrlList(dbahDataGridView1);
				if (dbahDataGridView1.DataMembers.Count == 0)
				{
					NoLinkMode();
				}
				else
				{
					// The grid is filled again without the deleted row, so the row that followed the first one is row 0.
					if (editindex != 0)
						objDataManipulation.AfterDeleteGrid(editindex, dbahDataGridView1);
					if (dbahDataGridView1.SelectedRow == null)
						dbahDataGridView1.Rows[0].Selected = true;
					ShowUrl();
				}
				ShowMyLinks();
			}
			catch (Exception ex)
			{
				oLogger.ObjLogger.Error(ex.Message);
			}
		}
	}
}
