/*
 * Switches the timetable editor between exclusive edit modes and acts on double-clicked cells
 * according to whichever mode is active. Each menu handler checks its own item, clears the other
 * mode items and shows the mode name in ModeLabel, so the menu's Checked flags act as shared
 * state. MainDataGridView_CellDoubleClick then reads those flags to decide whether to erase,
 * record a replace source, block or recolour the cell. Recolouring changes both the grid cell and
 * the matching row of dtTimeTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BeltaRia
{
	public partial class TimeTable : Form
	{
		private void blockPeriodModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The two inversions cancel out, so after this pair the item holds the Checked value
			// it had when the handler started.
			blockPeriodModeToolStripMenuItem.Checked = !blockPeriodModeToolStripMenuItem.Checked;
			blockPeriodModeToolStripMenuItem.Checked = !blockPeriodModeToolStripMenuItem.Checked;
			normalModeToolStripMenuItem.Checked = false;
			eraseModeToolStripMenuItem.Checked = false;
			drageAndDropModeToolStripMenuItem.Checked = false;
			replaceCellModeToolStripMenuItem.Checked = false;
			setLockToolStripMenuItem.Checked = false;
			unSetLockToolStripMenuItem.Checked = false;
			addInSameLectureToolStripMenuItem.Checked = false;
			// setColor and UnsetColor are not cleared here, but they only take effect under normal
			// mode, which this handler unchecks.
			ModeLabel.Text = "BLOCK";
			SearchdataGridView.Cursor = Cursors.Default;
			MainDataGridView.Cursor = Cursors.Default;
		}

		private void setColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			setColorToolStripMenuItem.Checked = !setColorToolStripMenuItem.Checked;
			setColorToolStripMenuItem.Checked = !setColorToolStripMenuItem.Checked;
			UnsetColorToolStripMenuItem.Checked = false;
			// Colour setting is a sub-mode of normal mode, so normal mode is switched on rather
			// than off. Unlike the other handlers, this one leaves the grid cursors unchanged.
			normalModeToolStripMenuItem.Checked = true;
			eraseModeToolStripMenuItem.Checked = false;
			drageAndDropModeToolStripMenuItem.Checked = false;
			replaceCellModeToolStripMenuItem.Checked = false;
			blockPeriodModeToolStripMenuItem.Checked = false;
			setLockToolStripMenuItem.Checked = false;
			unSetLockToolStripMenuItem.Checked = false;
			addInSameLectureToolStripMenuItem.Checked = false;
			ModeLabel.Text = "NORMAL";
		}

		private void UnsetColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only this item is toggled; the other colour item is forced off, so at most one
			// colour sub-mode is active.
			UnsetColorToolStripMenuItem.Checked = !UnsetColorToolStripMenuItem.Checked;
			setColorToolStripMenuItem.Checked = false;
			normalModeToolStripMenuItem.Checked = true;
			eraseModeToolStripMenuItem.Checked = false;
			drageAndDropModeToolStripMenuItem.Checked = false;
			replaceCellModeToolStripMenuItem.Checked = false;
			blockPeriodModeToolStripMenuItem.Checked = false;
			setLockToolStripMenuItem.Checked = false;
			unSetLockToolStripMenuItem.Checked = false;
			addInSameLectureToolStripMenuItem.Checked = false;
			ModeLabel.Text = "NORMAL";
		}

		private void setLockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A second click on an already checked item unchecks it. Every other mode, including
			// normal, stays off.
			setLockToolStripMenuItem.Checked = !setLockToolStripMenuItem.Checked;
			unSetLockToolStripMenuItem.Checked = false;
			blockPeriodModeToolStripMenuItem.Checked = false;
			normalModeToolStripMenuItem.Checked = false;
			eraseModeToolStripMenuItem.Checked = false;
			drageAndDropModeToolStripMenuItem.Checked = false;
			replaceCellModeToolStripMenuItem.Checked = false;
			addInSameLectureToolStripMenuItem.Checked = false;
			ModeLabel.Text = "Set Lock";
			SearchdataGridView.Cursor = Cursors.Default;
			MainDataGridView.Cursor = Cursors.Default;
		}

		private void unSetLockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			unSetLockToolStripMenuItem.Checked = !unSetLockToolStripMenuItem.Checked;
			setLockToolStripMenuItem.Checked = false;
			blockPeriodModeToolStripMenuItem.Checked = false;
			normalModeToolStripMenuItem.Checked = false;
			eraseModeToolStripMenuItem.Checked = false;
			drageAndDropModeToolStripMenuItem.Checked = false;
			replaceCellModeToolStripMenuItem.Checked = false;
			addInSameLectureToolStripMenuItem.Checked = false;
			ModeLabel.Text = "UnSet Lock";
			SearchdataGridView.Cursor = Cursors.Default;
			MainDataGridView.Cursor = Cursors.Default;
		}

		private void addInSameLectureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This mode is cleared by the other mode handlers above, and it is checked before the
			// shared cursor reset.
			addInSameLectureToolStripMenuItem.Checked = !addInSameLectureToolStripMenuItem.Checked;
			setLockToolStripMenuItem.Checked = false;
			blockPeriodModeToolStripMenuItem.Checked = false;
			normalModeToolStripMenuItem.Checked = false;
			eraseModeToolStripMenuItem.Checked = false;
			drageAndDropModeToolStripMenuItem.Checked = false;
			replaceCellModeToolStripMenuItem.Checked = false;
			unSetLockToolStripMenuItem.Checked = false;
			ModeLabel.Text = "Add Same Lec";
			SearchdataGridView.Cursor = Cursors.Default;
			MainDataGridView.Cursor = Cursors.Default;
		}

		private void MainDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void MainDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks give negative indexes and are ignored.
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			// The flags are tested in a fixed order (erase, replace, block, normal), so only the
			// first checked mode acts on a double-click.
			if (eraseModeToolStripMenuItem.Checked)
			{
				ErasePeriod(e.RowIndex, e.ColumnIndex);
			}
			else if (replaceCellModeToolStripMenuItem.Checked)
			{
				// Replace mode only records the source cell. Its code, division (column tag), day
				// (row tag) and lecture number (first cell's tag) are kept in the Drag fields for
				// later use.
				DragCode = Convert.ToString(MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
				if (!string.IsNullOrEmpty(DragCode))
				{
					DragDivision = MainDataGridView.Columns[e.ColumnIndex].Tag.ToString();
					DragDay = MainDataGridView.Rows[e.RowIndex].Tag.ToString();
					DragRow = e.RowIndex;
					DragCol = e.ColumnIndex;
					DragLectureNumber = MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString();
				}
				else
				{
					// An empty cell resets the source to "0" and index 0. For example,
					// double-clicking a blank cell leaves DragRow = 0 and DragCol = 0.
					DragDivision = "0";
					DragDay = "0";
					DragRow = 0;
					DragCol = 0;
					DragLectureNumber = "0";
				}
			}
			else if (blockPeriodModeToolStripMenuItem.Checked)
			{
				BlockPeriod(e.RowIndex, e.ColumnIndex);
			}
			else if (normalModeToolStripMenuItem.Checked)
			{
				if (setColorToolStripMenuItem.Checked)
				{
					// The grid cell is recoloured even when no table row matches.
					MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = ColorTextBox.BackColor;
					// The row is matched by the column's DivisionId (its tag), day and lecture number;
					// only the first match is changed.
					List<DataRow> list = dtTimeTable.AsEnumerable().Where((DataRow x) => x["DivisionId"].ToString() == MainDataGridView.Columns[e.ColumnIndex].Tag.ToString()).Where((DataRow x) => x["DayId"].ToString() == MainDataGridView.Rows[e.RowIndex].Tag.ToString())
						.Where((DataRow x) => x["LectureNumber"].ToString() == MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString())
						.ToList();
					if (list.Count > 0)
					{
						// The colour is stored as an HTML colour string, such as "#FF0000" for
						// pure red.
						list[0]["LockColour"] = ColorTranslator.ToHtml(ColorTextBox.BackColor);
						// AcceptChanges commits every pending change in the table and marks the
						// rows Unchanged.
						dtTimeTable.AcceptChanges();
					}
				}
				else if (UnsetColorToolStripMenuItem.Checked)
				{
					// Reverts the cell to the colour shown in PeriodFromTextBox.
					MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = PeriodFromTextBox.BackColor;
					List<DataRow> list2 = dtTimeTable.AsEnumerable().Where((DataRow x) => x["DivisionId"].ToString() == MainDataGridView.Columns[e.ColumnIndex].Tag.ToString()).Where((DataRow x) => x["DayId"].ToString() == MainDataGridView.Rows[e.RowIndex].Tag.ToString())
						.Where((DataRow x) => x["LectureNumber"].ToString() == MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString())
						.ToList();
					if (list2.Count > 0)
					{
						// Zero is stored in place of a colour string to mark the row as having no
						// colour.
						list2[0]["LockColour"] = 0;
						dtTimeTable.AcceptChanges();
					}
				}
			}
		}
	}
}
