namespace AD53xxModule
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The run-records window. It fills dataTable1 from table DataHD820 and binds it to the grid.
    /// Edits stay in the table until saveRecords writes them back.
    /// </summary>
    public class Dataview2 : Form
    {
        public DataGridView dataGridView1;
        public DataTable dataTable1;
        private BindingSource bindingSource1;
        public OdbcDataAdapter adapter;
        public messageWnd messageWnd1;
        private Button Exit;
        private Button mAdd;
        private Button mDelet;
        private Button mSave;
        public CheckBox autoRecord;
        public TextBox autoReTime;
        public int saveRecordsTimer;
        public string m_autoReTime;
        private Label label1;
        private Button printRecords;
        private IContainer components;

        public Dataview2()
        {
            // Seconds between automatic saves. It is recomputed below from the minutes kept in
            // AutoReTime.
            this.saveRecordsTimer = 3600;
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.m_autoReTime = "30";
                // AutoReTime is read by relative name, so it lives in the working directory,
                // unlike the data file beside the program. If it is absent, it is made holding
                // "30". Text that is not a number leaves 30.
                if (File.Exists("AutoReTime"))
                {
                    string storedText = File.ReadAllText("AutoReTime").Trim();
                    int storedMinutes;
                    if (int.TryParse(storedText, out storedMinutes))
                    {
                        this.m_autoReTime = storedText;
                    }
                }
                else
                {
                    File.WriteAllText("AutoReTime", this.m_autoReTime);
                }
                // When the text changes, this fires autoReTime_TextChanged, which clamps and
                // rewrites the file. The clamp below repeats it so saveRecordsTimer is right even
                // when the text was already equal and no event fired.
                this.autoReTime.Text = this.m_autoReTime;
                // Kept between 60 and 28800 seconds, that is 1 to 480 minutes. A stored "0" gives
                // 60 s and shows "1". A stored "600" gives 28800 s and shows "480".
                this.saveRecordsTimer = int.Parse(this.m_autoReTime) * 60;
                if (this.saveRecordsTimer < 60)
                {
                    this.saveRecordsTimer = 60;
                }
                else if (this.saveRecordsTimer > 28800)
                {
                    this.saveRecordsTimer = 28800;
                }
                this.m_autoReTime = (this.saveRecordsTimer / 60).ToString();
                this.autoReTime.Text = this.m_autoReTime;
                this.messageWnd1 = new messageWnd();
                string pathName = System.Windows.Forms.Application.StartupPath + @"\HD820dataVC2010.mdb";
                string connectionString = @"Driver={Microsoft Access Driver (*.mdb)};DBQ=" + pathName + "; DSN=''''; READONLY=FALSE;";
                this.dataTable1 = new DataTable();
                OdbcConnection selectConnection = new OdbcConnection(connectionString);
                this.adapter = new OdbcDataAdapter();
                OdbcCommand selectCommand = new OdbcCommand();
                selectCommand.Connection = selectConnection;
                selectCommand.CommandText = "select * from DataHD820";
                this.adapter.SelectCommand = selectCommand;
                // The builder derives INSERT, UPDATE and DELETE from the select. Getting the
                // update and delete commands throws if DataHD820 has no primary key.
                OdbcCommandBuilder builder = new OdbcCommandBuilder(this.adapter);
                this.adapter.InsertCommand = builder.GetInsertCommand();
                this.adapter.UpdateCommand = builder.GetUpdateCommand();
                this.adapter.DeleteCommand = builder.GetDeleteCommand();
                this.adapter.Fill(this.dataTable1);
                // Mono's DataGridView throws when a source is bound, or the grid's handle made,
                // while a cell-based AutoSizeColumnsMode is on, and makes its columns anew when the
                // form is first shown; Dataview2_Shown sets the columns up.
                this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                base.Shown += new EventHandler(this.Dataview2_Shown);
                this.bindingSource1 = new BindingSource(this.dataTable1, null);
                this.dataGridView1.DataSource = this.bindingSource1;
                this.dataGridView1.RowEnter += new DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
                this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
                // Column 0 is numbered 0, 1, 2… in table order, skipping rows that are not live.
                // Reading or writing a Deleted row throws. For example, records numbered 5 and 9
                // become 0 and 1, and Update writes that to the file.
                int number = 0;
                int index = 0;
                foreach (DataRow row in this.dataTable1.Rows)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        this.dataTable1.Rows[index][0] = number;
                        number++;
                    }
                    index++;
                }
                this.adapter.Update(this.dataTable1);
                this.dataTable1.AcceptChanges();
                constructed = true;
            }
            finally
            {
                // If any step throws, such as a missing data file or driver, the form is disposed
                // and the exception still reaches the caller.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Shown fires only on the first display, after the grid has made its columns anew. Column
        /// 0 is read-only because the program owns the numbering. Sorting is off so the grid order
        /// stays the table's order, which renumbering and printing follow.
        /// </summary>
        private void Dataview2_Shown(object sender, EventArgs e)
        {
            this.dataGridView1.Columns[0].ReadOnly = true;
            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        // Mono's DataGridView adds a record to the binding on entering the new row and, on leaving
        // it, removes a row it no longer holds, and throws. So the binding takes no new record while
        // the grid enters the new row (where Mono can leave the current cell on the row above, so it
        // is put back), and the first edit there adds the record as 添加一个记录 does.
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == this.dataGridView1.NewRowIndex)
            {
                this.setAllowNew(false);
                // Runs after the current event handling ends, so the placeholder row stays in the
                // grid.
                base.BeginInvoke(new MethodInvoker(delegate { this.setAllowNew(true); }));
                if (this.dataGridView1.CurrentCellAddress.Y != e.RowIndex)
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
            }
        }

        private void setAllowNew(bool allowNew)
        {
            // With events off, toggling AllowNew sends the grid no ListChanged reset in the middle
            // of its own event.
            this.bindingSource1.RaiseListChangedEvents = false;
            this.bindingSource1.AllowNew = allowNew;
            this.bindingSource1.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// The grid's own edit on the placeholder is cancelled and a record is added instead. The
        /// edit then moves to the same column of that record. With two records, the placeholder is
        /// at 2. After the add, the record is at 2 and the placeholder at 3, hence NewRowIndex - 1.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex == this.dataGridView1.NewRowIndex)
            {
                e.Cancel = true;
                this.mAdd_Click(sender, e);
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.dataGridView1.NewRowIndex - 1].Cells[e.ColumnIndex];
                this.dataGridView1.BeginEdit(true);
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void mDelet_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow current in this.dataGridView1.SelectedRows)
            {
                if (!current.IsNewRow)
                {
                    this.dataGridView1.Rows.Remove(current);
                }
            }
            // Removed rows stay in Rows as Deleted until saved, so they are skipped. Deleting
            // number 1 of 0, 1, 2 leaves 0, 1.
            int number = 0;
            int index = 0;
            foreach (DataRow row in this.dataTable1.Rows)
            {
                if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                {
                    this.dataTable1.Rows[index][0] = number;
                    number++;
                }
                index++;
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.Exit = new Button();
            this.mAdd = new Button();
            this.mDelet = new Button();
            this.mSave = new Button();
            this.autoRecord = new CheckBox();
            this.autoReTime = new TextBox();
            this.label1 = new Label();
            this.printRecords = new Button();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.FromArgb(0xff, 0xc0, 0xc0);
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x508, 0xf5);
            this.dataGridView1.TabIndex = 0;
            this.Exit.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.Exit.DialogResult = DialogResult.Cancel;
            this.Exit.Font = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Exit.Location = new Point(0x216, 0x11b);
            this.Exit.Name = "Exit";
            this.Exit.Size = new Size(0x6f, 0x23);
            this.Exit.TabIndex = 1;
            this.Exit.Text = "关  闭";
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new EventHandler(this.Exit_Click);
            this.mAdd.BackColor = Color.Lime;
            this.mAdd.Enabled = false;
            this.mAdd.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mAdd.Location = new Point(0x75, 0xfb);
            this.mAdd.Name = "mAdd";
            this.mAdd.Size = new Size(0x6f, 0x23);
            this.mAdd.TabIndex = 2;
            this.mAdd.Text = "添加一个记录";
            this.mAdd.UseVisualStyleBackColor = false;
            this.mAdd.Visible = false;
            this.mAdd.Click += new EventHandler(this.mAdd_Click);
            this.mDelet.BackColor = Color.Red;
            this.mDelet.Enabled = false;
            this.mDelet.Location = new Point(0x15c, 0xfb);
            this.mDelet.Name = "mDelet";
            this.mDelet.Size = new Size(0x6f, 0x23);
            this.mDelet.TabIndex = 3;
            this.mDelet.Text = "删除选定的记录";
            this.mDelet.UseVisualStyleBackColor = false;
            this.mDelet.Visible = false;
            this.mDelet.Click += new EventHandler(this.mDelet_Click);
            this.mSave.BackColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.mSave.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mSave.Location = new Point(0xe7, 0xfb);
            this.mSave.Name = "mSave";
            this.mSave.Size = new Size(0x6f, 0x23);
            this.mSave.TabIndex = 4;
            this.mSave.Text = "保存记录";
            this.mSave.UseVisualStyleBackColor = false;
            this.mSave.Click += new EventHandler(this.mSave_Click);
            this.autoRecord.AutoSize = true;
            this.autoRecord.BackColor = Color.Coral;
            this.autoRecord.CheckAlign = ContentAlignment.MiddleRight;
            this.autoRecord.Checked = true;
            this.autoRecord.CheckState = CheckState.Checked;
            this.autoRecord.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.autoRecord.Location = new Point(0x51, 0x13c);
            this.autoRecord.Name = "autoRecord";
            this.autoRecord.Size = new Size(0x7b, 20);
            this.autoRecord.TabIndex = 5;
            this.autoRecord.Text = "开启自动记录";
            this.autoRecord.UseVisualStyleBackColor = false;
            this.autoRecord.CheckedChanged += new EventHandler(this.autoRecord_CheckedChanged);
            this.autoReTime.BackColor = Color.Salmon;
            this.autoReTime.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.autoReTime.Location = new Point(0x19a, 0x13c);
            this.autoReTime.MaxLength = 4;
            this.autoReTime.Name = "autoReTime";
            this.autoReTime.Size = new Size(0x37, 0x1a);
            this.autoReTime.TabIndex = 6;
            this.autoReTime.Text = "60";
            this.autoReTime.TextAlign = HorizontalAlignment.Center;
            this.autoReTime.TextChanged += new EventHandler(this.autoReTime_TextChanged);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Cyan;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0xe4, 0x13f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xb0, 0x10);
            this.label1.TabIndex = 7;
            this.label1.Text = "自动记录间隔时间(分):";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.printRecords.BackColor = Color.Cyan;
            this.printRecords.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.printRecords.Location = new Point(0, 0xfb);
            this.printRecords.Name = "printRecords";
            this.printRecords.Size = new Size(0x6f, 0x23);
            this.printRecords.TabIndex = 8;
            this.printRecords.Text = "打印记录";
            this.printRecords.UseVisualStyleBackColor = false;
            this.printRecords.Click += new EventHandler(this.printRecords_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.Exit;
            base.ClientSize = new Size(0x504, 0x15b);
            base.ControlBox = false;
            base.Controls.Add(this.printRecords);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.autoReTime);
            base.Controls.Add(this.autoRecord);
            base.Controls.Add(this.mSave);
            base.Controls.Add(this.mDelet);
            base.Controls.Add(this.mAdd);
            base.Controls.Add(this.Exit);
            base.Controls.Add(this.dataGridView1);
            base.Name = "Dataview2";
            this.Text = "发电机运行记录";
            ((ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An empty values array gives a row with column defaults. Renumbering gives it the next
        /// number: with 0 and 1 present, it gets 2. It is inserted only by the next save.
        /// </summary>
        private void mAdd_Click(object sender, EventArgs e)
        {
            object[] values = new object[0];
            this.dataTable1.Rows.Add(values);
            int number = 0;
            int index = 0;
            foreach (DataRow row in this.dataTable1.Rows)
            {
                if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                {
                    this.dataTable1.Rows[index][0] = number;
                    number++;
                }
                index++;
            }
        }

        /// <summary>
        /// Both checking and unchecking post 0x83, so the main window restarts its countdown on its
        /// next tick.
        /// </summary>
        private void autoRecord_CheckedChanged(object sender, EventArgs e)
        {
            Module1.m_CC = 0x83;
        }

        private void autoReTime_TextChanged(object sender, EventArgs e)
        {
            int minutes;
            if (!int.TryParse(this.autoReTime.Text, out minutes))
            {
                return;
            }
            // Setting Text below fires this handler again once. Typing "0" shows "1". The re-entry
            // then sets "1" over "1" and raises no further event.
            this.saveRecordsTimer = minutes * 60;
            if (this.saveRecordsTimer < 60)
            {
                this.saveRecordsTimer = 60;
            }
            else if (this.saveRecordsTimer > 28800)
            {
                this.saveRecordsTimer = 28800;
            }
            this.m_autoReTime = (this.saveRecordsTimer / 60).ToString();
            this.autoReTime.Text = this.m_autoReTime;
            Module1.m_CC = 0x83;
            // Only an existing file is rewritten. The constructor makes it when absent.
            if (File.Exists("AutoReTime"))
            {
                File.WriteAllText("AutoReTime", this.m_autoReTime);
            }
        }

        /// <summary>
        /// Writes added, changed and deleted rows to the data file. The main window's timer also
        /// calls this for automatic saves. The message window is shown without blocking, or brought
        /// to the front if already open.
        /// </summary>
        public void saveRecords()
        {
            this.adapter.Update(this.dataTable1);
            this.dataTable1.AcceptChanges();
            this.messageWnd1.label1.Text = "保存记录成功！";
            if (!this.messageWnd1.Visible)
            {
                this.messageWnd1.Show();
            }
            else
            {
                this.messageWnd1.Activate();
            }
        }

        private void mSave_Click(object sender, EventArgs e)
        {
            this.saveRecords();
        }

        private void printRecords_Click(object sender, EventArgs e)
        {
            // Tab-separated text in GB2312, overwritten each time. It has a header of column
            // names, and each cell, the last included, is followed by a tab.
            StreamWriter writer = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\运行记录表01.xls", false, Encoding.GetEncoding("gb2312"));
            try
            {
                StringBuilder builder = new StringBuilder();
                for (int index = 0; index < this.dataTable1.Columns.Count; index++)
                {
                    builder.Append(this.dataTable1.Columns[index].ColumnName + '\t');
                }
                builder.Append(Environment.NewLine);
                for (int row = 0; row < this.dataTable1.Rows.Count; row++)
                {
                    // A row deleted and not yet saved is no longer shown, and is not printed.
                    if (this.dataTable1.Rows[row].RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    for (int column = 0; column < this.dataTable1.Columns.Count; column++)
                    {
                        builder.Append(this.dataTable1.Rows[row][column].ToString() + '\t');
                    }
                    builder.Append(Environment.NewLine);
                }
                writer.Write(builder.ToString());
                writer.Flush();
            }
            finally
            {
                writer.Close();
            }
        }
    }
}
