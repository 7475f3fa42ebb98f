/*
 * Shows a live table of the entries in CC.userList. The timer is enabled from construction and
 * calls UpdateDataGridView every second. Each call clears the grid, adds one row of nine strings
 * per entry, sorts by the IP column and scrolls back to the row saved by the Scroll handler, so
 * the view keeps its position across the rebuild. The Load handler must run first to create the
 * nine named columns that the rows fill.
 */
using AgvServer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace AgvServer {
    public class RoboState : Form {
        private DataGridView dataGridView1;
        /// <summary>
        /// Holds the last Scroll event's NewValue, which is reused as the first visible row index
        /// after each refresh.
        /// </summary>
        public int ScrollbarHeight = 0;
        private System.ComponentModel.IContainer components = null;

        private Timer timer1;

        public RoboState() {
            InitializeComponent();
        }

        private void AgvStateShow_Load(object sender, EventArgs e) {
            // Must equal the length of the text array built in UpdateDataGridView, which fills
            // indexes 0 to 8 in this same column order.
            dataGridView1.ColumnCount = 9;
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle.BackColor = Color.Beige;
            columnHeaderStyle.Font = new Font("Verdana", 10, FontStyle.Bold);
            // Each Name line uses i, and the Width line after it uses i and then increments it, so
            // each pair of lines configures the next column.
            int i = 0;
            dataGridView1.Columns[i].Name = "IP";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "Robo Num.";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "State";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "Power";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "Position";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "RoboDirection";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "PalletState";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "ShelfCode";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.Columns[i].Name = "ShelfAngle";
            dataGridView1.Columns[i++].Width = 100;
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment =
            DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            UpdateDataGridView();
        }

        private void timer1_Tick(object sender, EventArgs e) {
            UpdateDataGridView();
        }

        private void UpdateDataGridView() {
            dataGridView1.Rows.Clear();
            // When the list is empty, the grid stays cleared and the saved scroll position is not
            // applied.
            if(CC.userList.Count == 0) {
                return;
            }
            for(int i = 0; i < CC.userList.Count; i++) {
                string[] text = new string[9];

                text[0] = CC.userList[i].ClientIP;
                text[1] = CC.userList[i].deviceSN;
                text[2] = CC.userList[i].State.ToString();
                text[3] = CC.userList[i].Power.ToString();
                text[4] = CC.userList[i].Position.ToString();
                text[5] = CC.userList[i].agvDirectionShow.ToString();
                text[6] = CC.userList[i].jackState.ToString();
                text[7] = CC.userList[i].GoodsCode.ToString();
                text[8] = CC.userList[i].LoadAngle.ToString();               
                dataGridView1.Rows.Add(text);
               
            }
                       
            dataGridView1.Sort(dataGridView1.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            // When fewer rows exist than the saved index, for example a saved value of 5 with 3
            // rows, the assignment throws and the exception is ignored.
            try {
                dataGridView1.FirstDisplayedScrollingRowIndex = ScrollbarHeight;
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Only vertical scroll bars are enabled, so NewValue here is the vertical position.
        /// </summary>
        private void dataGridView1_Scroll(object sender, ScrollEventArgs e) {

            ScrollbarHeight = e.NewValue;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is enabled here with a 1000 ms interval, so refreshes begin once the form's
        /// message loop is running.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            dataGridView1 = new DataGridView();
            timer1 = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(9, 10);
            dataGridView1.Margin = new Padding(2);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersWidth = 51;
            dataGridView1.RowTemplate.Height = 27;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            dataGridView1.Size = new Size(925, 341);
            dataGridView1.TabIndex = 0;
            dataGridView1.Scroll += dataGridView1_Scroll;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // RoboState
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(59, 79, 129);
            ClientSize = new Size(945, 360);
            Controls.Add(dataGridView1);
            Margin = new Padding(2);
            Name = "RoboState";
            Text = "RoboState";
            Load += AgvStateShow_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
