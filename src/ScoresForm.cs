/*
 * Fills the list view on load from the owner's ScoresDataView, adding one item per row with rank,
 * name, score, percent and date. It must therefore be shown with a MainForm as its owner. The rank
 * is not stored; it comes from the row's position.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BibleMemory {

	/// <summary>
	/// ScoresForm Class: shows the high-score table of the MainForm that owns it.
	/// </summary>
	public class ScoresForm : Form {
		private System.Windows.Forms.ListView scoresListView;
		private System.Windows.Forms.ColumnHeader rankColumnHeader;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader scoreColumnHeader;
		private System.Windows.Forms.ColumnHeader percentColumnHeader;
		private System.Windows.Forms.ColumnHeader dateColumnHeader;
		private System.Windows.Forms.Button okButton;

		public ScoresForm() {
			//
			//	Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.scoresListView = new System.Windows.Forms.ListView();
			this.rankColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.scoreColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.percentColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// scoresListView
			// 
			this.scoresListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.rankColumnHeader,
			this.nameColumnHeader,
			this.scoreColumnHeader,
			this.percentColumnHeader,
			this.dateColumnHeader});
			this.scoresListView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scoresListView.FullRowSelect = true;
			this.scoresListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.scoresListView.Location = new System.Drawing.Point(10, 10);
			this.scoresListView.MultiSelect = false;
			this.scoresListView.Name = "scoresListView";
			this.scoresListView.Size = new System.Drawing.Size(381, 204);
			this.scoresListView.TabIndex = 1;
			this.scoresListView.View = System.Windows.Forms.View.Details;
			// 
			// rankColumnHeader
			// 
			this.rankColumnHeader.Text = "Rank";
			this.rankColumnHeader.Width = 45;
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Name";
			this.nameColumnHeader.Width = 130;
			// 
			// scoreColumnHeader
			// 
			this.scoreColumnHeader.Text = "Score";
			this.scoreColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.scoreColumnHeader.Width = 60;
			// 
			// percentColumnHeader
			// 
			this.percentColumnHeader.Text = "Percent";
			this.percentColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.percentColumnHeader.Width = 60;
			// 
			// dateColumnHeader
			// 
			this.dateColumnHeader.Text = "Date";
			this.dateColumnHeader.Width = 80;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.okButton.Location = new System.Drawing.Point(316, 224);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			// 
			// ScoresForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(401, 259);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.scoresListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScoresForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "High Scores";
			this.Load += new System.EventHandler(this.ScoresForm_Load);
			this.ResumeLayout(false);
		}

		private void ScoresForm_Load(object sender, EventArgs e) {
			// The table is the owner's, in the order it holds it: best score first after a game.
			DataView scoresDataView = ((MainForm)Owner).ScoresDataView;

			for (int i = 0; i < scoresDataView.Count; i++) {
				// Rank is the position plus one, so the first row of the view shows as 1.
				ListViewItem scoreItem = new ListViewItem((i + 1).ToString());
				scoreItem.SubItems.Add(scoresDataView[i]["name"].ToString());
				scoreItem.SubItems.Add(scoresDataView[i]["score"].ToString());
				// The percent sign is added here, so a stored 66 shows as "66%".
				scoreItem.SubItems.Add(scoresDataView[i]["percent"].ToString() + "%");
				scoreItem.SubItems.Add(scoresDataView[i]["date"].ToString());
				scoresListView.Items.Add(scoreItem);
			}
		}
	}
}
