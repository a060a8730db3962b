/*
 * Extends ListView with in-place cell editing: a double-click on column index 2 shows a text box
 * with a button beside it, and F2 shows a combo box over the first column of the selected row. The
 * button opens a hidden list of formula name and result pairs filled by SetDropListData, and
 * double-clicking a pair copies its result into the cell. Typed text goes straight into the
 * sub-item held in the editor's Tag. Selection and column-width changes hide every editor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;


namespace KwCalc
{
    class ListViewEx : ListView
    {
        /// <summary>
        /// Edits the cell under a double-click on column index 2 and sits beside the drop-list
        /// button.
        /// </summary>
        TextBox m_textbox;
        /// <summary>
        /// Edits the first column after F2; its only item is the cell's current text.
        /// </summary>
        ComboBox m_cb;
        Button m_button;
        /// <summary>
        /// Drop list of formula name and result pairs, keyed by name=result so each pair appears
        /// once.
        /// </summary>
        ListView m_list;
        /// <summary>
        /// Bounds of the cell last opened in the text box; button_Click uses them to size and place
        /// the drop list.
        /// </summary>
        Rectangle m_cur_item_rect;
        /// <summary>
        /// Sub-item under the last double-click, whether or not it opened an editor; the drop list
        /// writes the chosen result into it.
        /// </summary>
        ListViewItem.ListViewSubItem m_cur_sub_item;

        /// <summary>
        /// When true the drop list has no Delete or Delete all menu; InitCtrl and
        /// SetCtrlSimpleStyle both apply it.
        /// </summary>
        bool m_bSimpleStyle = true;

        /// <summary>
        /// These captions are read only in InitCtrl, so they must be changed before it runs to
        /// reach the column headers and menu items.
        /// </summary>
        public string m_strResult     = Properties.Resources.String_result;
        public string m_strFormulaName = Properties.Resources.String_formula_name;

        public string m_strDelete = Properties.Resources.String_del;
        public string m_strDeleteAll = Properties.Resources.String_del_all;

        const int m_dropList_button_width = 40;

        ContextMenuStrip contextMenuStrip_list;
        ToolStripMenuItem deleteToolStripMenuItem;
        ToolStripMenuItem deleteAllToolStripMenuItem;

        public ListViewEx()
        {         
        }

        public void SetCtrlSimpleStyle(bool bSimpleStyle)
        {
            m_bSimpleStyle = bSimpleStyle;

            if (m_bSimpleStyle)
            {
                m_list.ContextMenuStrip = null;
            }
            else
            {
                m_list.ContextMenuStrip = this.contextMenuStrip_list;
            }            
        }


        /// <summary>
        /// Creates every child control and the context menu; until this runs the editor fields are
        /// null, so it must come before SetCtrlSimpleStyle or any editing event.
        /// </summary>
        public void InitCtrl()
        {
            m_textbox = new TextBox();
            m_cb = new ComboBox();
            m_button = new Button();
            m_list = new ListView();

            this.contextMenuStrip_list = new ContextMenuStrip();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new ToolStripMenuItem();
            // 
            // contextMenuStrip_list
            // 
            this.contextMenuStrip_list.Items.AddRange(new ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.deleteAllToolStripMenuItem});
            this.contextMenuStrip_list.Name = "contextMenuStrip_list";
            this.contextMenuStrip_list.ShowImageMargin = false;
            this.contextMenuStrip_list.Size = new System.Drawing.Size(98, 48);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.deleteToolStripMenuItem.Text = m_strDelete;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.deleteAllToolStripMenuItem.Text = m_strDeleteAll;
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            
            this.m_textbox.Multiline = true;
            this.m_textbox.Visible = false;
            this.m_cb.Visible = false;

            this.m_button.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_button.Image = Properties.Resources.Image_button_droplist;
            this.m_button.Visible = false;
            this.m_list.Visible = false;

            this.m_list.View = View.Details;
            this.m_list.FullRowSelect = true;

            // The width 20 is only a start; button_Click sets both columns to a third of the list
            // width each time it opens.
            this.m_list.Columns.Add(m_strFormulaName, 20, HorizontalAlignment.Left);
            this.m_list.Columns.Add(m_strResult, 20, HorizontalAlignment.Left);
            this.m_list.ContextMenuStrip = this.contextMenuStrip_list;

            this.GridLines = true;
            this.FullRowSelect = true;

            this.Controls.Add(this.m_textbox);
            this.Controls.Add(this.m_cb);
            this.Controls.Add(this.m_list);
            this.Controls.Add(this.m_button);

            // The menu is attached above and taken off again here, so with the default simple
            // style the drop list starts without it.
            if (m_bSimpleStyle)
            {
                m_list.ContextMenuStrip = null;
            }
        }

        public void SetDropListData(string strFormulaName, string strResult)
        {
            // Example: name "A" and result "5" give the key "A=5"; a second call with the same
            // pair adds nothing, while "A" with "6" adds another row.
            string strKey = strFormulaName + "=" + strResult;

            if (!m_list.Items.ContainsKey(strKey))
            {
                // The row shows the name with image index 0, and the result goes into the second
                // column.
                ListViewItem lvItem = m_list.Items.Add(strKey, strFormulaName, 0);
                lvItem.SubItems.Add(strResult);
            }
        }

        /// <summary>
        /// Mono stacks the ListView's own item pane above a child that is shown after it; adding the
        /// child again puts it back on top, where it can be seen and clicked.
        /// </summary>
        void ShowEditor(Control editor)
        {
            editor.Visible = true;
            Controls.Remove(editor);
            Controls.Add(editor);
        }

        void EditItem(ListViewItem.ListViewSubItem subItem)
        {
            if (SelectedItems.Count <= 0)
            {
                return;
            }

            m_cur_item_rect = subItem.Bounds;

            Rectangle rt = m_cur_item_rect;
            Rectangle rt2 = m_cur_item_rect;

            // Example: a 120-pixel cell gives an 80-pixel text box and a 40-pixel button at its
            // right; a cell 40 pixels or narrower keeps its full width and the button sits past
            // its edge.
            if (m_cur_item_rect.Width > m_dropList_button_width)
            {
                rt.Width -= m_dropList_button_width;
            }

            m_textbox.Bounds = rt;
            m_textbox.BringToFront();
            // Text is loaded before TextChanged is hooked, so filling the box does not write back
            // into any cell.
            m_textbox.Text = subItem.Text;
            // Removing before adding keeps a single Leave handler however often a cell is edited.
            m_textbox.Leave -= new EventHandler(tb_Leave);
            m_textbox.Leave += new EventHandler(tb_Leave);
            m_textbox.TextChanged += new EventHandler(m_textbox_TextChanged);
            ShowEditor(m_textbox);
            m_textbox.Tag = subItem;
            m_textbox.Select();


            rt2.Location = new Point(rt.Right, rt.Top);
            rt2.Width  = m_dropList_button_width;
          
            m_button.Bounds = rt2;
            ShowEditor(m_button);

            m_button.Click -= new EventHandler(button_Click);
            m_button.Click += new EventHandler(button_Click);
            m_button.Leave -= new EventHandler(button_Leave);
            m_button.Leave += new EventHandler(button_Leave);
        }

        void EditItem(ListViewItem.ListViewSubItem subItem, Rectangle rt)
        {
            if (SelectedItems.Count <= 0)
            {
                return;
            }
            
            // The combo box covers the rectangle chosen by the caller rather than the sub-item's
            // own bounds.
            m_cb.Bounds = rt;
            m_cb.BringToFront();
            m_cb.Items.Clear();
            m_cb.Items.Add(subItem.Text);
            m_cb.Text = subItem.Text;            
            m_cb.Leave -= new EventHandler(cb_Leave);
            m_cb.Leave += new EventHandler(cb_Leave);
            m_cb.TextChanged += new EventHandler(m_cb_TextChanged);
            ShowEditor(m_cb);
            m_cb.Tag = subItem;
            m_cb.Select();
        }      

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                if (SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = SelectedItems[0];

                    // F2 edits the formula name of the first selected row with a combo box as wide
                    // as column 0 and two pixels shorter than the row.
                    EditItem(lvItem.SubItems[0], new Rectangle(lvItem.Bounds.Left, lvItem.Bounds.Top, Columns[0].Width, lvItem.Bounds.Height - 2));
                }

            }

            base.OnKeyDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            //! now we must hide the textbox/combobox/button, 

            //! because our EditItem() line cannot detect item was clicked like or not
            //! if not hide it , when click other cell, old cell will not hide .    

            m_textbox.Visible = false;
            m_cb.Visible = false;
            m_button.Visible = false;
            m_list.Visible = false;
         
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            // The editors were placed for the old column widths, so they are hidden rather than
            // left over the wrong cells.
            m_textbox.Visible = false;
            m_cb.Visible = false;
            m_button.Visible = false;
            m_list.Visible = false;

            base.OnColumnWidthChanged(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            Point pt = this.PointToClient(Cursor.Position);
            m_cur_sub_item = this.HitTest(pt).SubItem;
            ListViewItem lstItem = this.HitTest(pt).Item;

            //! if double click the formula name cell, we must disallow edit
            if (m_cur_sub_item != null && lstItem != null
                && lstItem.SubItems[0] != m_cur_sub_item
                && lstItem.SubItems[2] == m_cur_sub_item
                ) 
            {
                // Reached only for the sub-item at index 2, so no other column opens the text box
                // this way.
                EditItem(m_cur_sub_item);
            }
            
            base.OnDoubleClick(e);
        }

       
        private void button_Click(object sender, EventArgs e)   
        {
            // The list takes the cell's width and half of the height left once the cell is taken
            // out; it opens above a cell in the lower half of the control and below it otherwise.
            // Example: a 300-pixel control and a 20-pixel cell at top 200 give a 140-pixel list
            // from y 60 to 200.
            Rectangle rt;
            rt = new Rectangle();
            rt.Width  = m_cur_item_rect.Width;
            rt.Height = (this.Height - m_cur_item_rect.Height)/2;
            if (m_cur_item_rect.Top > this.Height / 2)
            {
                rt.Location = new Point(m_cur_item_rect.Left, m_cur_item_rect.Top - rt.Height);
            }
            else
            {
                rt.Location = new Point(m_cur_item_rect.Left, m_cur_item_rect.Bottom);
            }

            m_list.Columns[0].Width = rt.Width/3;
            m_list.Columns[1].Width = rt.Width/3;
            m_list.Bounds = rt;
            ShowEditor(m_list);
            m_list.Select();            
            // Handlers are removed before being added so repeated clicks do not stack them.
            m_list.DoubleClick -= new EventHandler(dropList_Doubleclick);
            m_list.DoubleClick += new EventHandler(dropList_Doubleclick);
            m_list.Leave -= new EventHandler(dropList_Leave);
            m_list.Leave += new EventHandler(dropList_Leave);  
        }

        void dropList_Doubleclick(object sender, EventArgs e)
        {
            Point pt = m_list.PointToClient(Cursor.Position);
            ListViewItem lstItem = m_list.HitTest(pt).Item;

            // A double-click outside any row leaves the cell unchanged but still hides the list
            // and button.
            if (lstItem != null && m_cur_sub_item != null)
            {
                m_cur_sub_item.Text = lstItem.SubItems[1].Text; // formula result
            }

            m_button.Visible = false;
            m_list.Visible = false;
        }

        void m_textbox_TextChanged(object sender, EventArgs e)
        {
            // Every change is copied into the tagged sub-item at once, so there is no separate
            // commit or cancel step.
            TextBox tb = sender as TextBox;

            if (tb.Tag as ListViewItem.ListViewSubItem != null)
            {
                (m_textbox.Tag as ListViewItem.ListViewSubItem).Text = m_textbox.Text;
            }
        }

        void tb_Leave(object sender, EventArgs e)
        {
            // Unhooking here keeps the next EditItem from loading text into the previously tagged
            // sub-item.
            m_textbox.TextChanged -= new EventHandler(m_textbox_TextChanged);
            TextBox tb = sender as TextBox;
            tb.Visible = false;
        }

        void cb_Leave(object sender, EventArgs e)
        {            
            // Only the handler is removed; the combo box stays visible until the selection or a
            // column width changes.
            m_cb.TextChanged -= new EventHandler(m_cb_TextChanged);
        }

        void button_Leave(object sender, EventArgs e)   
        {
            m_button.Visible = false;
        }

        void dropList_Leave(object sender, EventArgs e)
        {
            m_list.Visible = false; 
        }

        
        void m_cb_TextChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            if (cb.Tag as ListViewItem.ListViewSubItem != null)
            {
                (m_cb.Tag as ListViewItem.ListViewSubItem).Text = m_cb.Text;
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs backwards because each removal shrinks SelectedItems; going forward would skip
            // items.
            for (int i = m_list.SelectedItems.Count - 1; i >= 0; i--)
            {
		        m_list.Items.Remove(m_list.SelectedItems[i]);
            }
        }

        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every stored name and result pair from the drop list.
            m_list.Items.Clear();
        }
    }    
}
