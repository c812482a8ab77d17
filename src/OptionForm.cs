/*
 * Edits state that lives in MainForm's static members: the player count and testament in
 * AppSettings, and the names in PlayerArray. Load copies those values into the controls. The OK
 * click copies them back and then calls StartNewGame on the owner, so the dialog must be shown
 * with a MainForm as its owner. The three tab properties expose the tab control and its pages, so
 * a caller can pick or check the tab that opens.
 */
using System;
using System.Windows.Forms;

namespace BibleMemory {

	/// <summary>
	/// OptionForm Class: the players and the testament of the game. OK stores them in MainForm's
	/// settings and starts a new game; Cancel changes nothing.
	/// </summary>
	public class OptionForm : Form {
		private System.Windows.Forms.TabControl optionsTabControl;
		private System.Windows.Forms.TabPage playersTabPage;
		private System.Windows.Forms.Label playerCountLabel;
		private System.Windows.Forms.NumericUpDown playerCountNumericUpDown;
		private System.Windows.Forms.Label player0Label;
		private System.Windows.Forms.TextBox player0TextBox;
		private System.Windows.Forms.Label player1Label;
		private System.Windows.Forms.TextBox player1TextBox;
		private System.Windows.Forms.Label player2Label;
		private System.Windows.Forms.TextBox player2TextBox;
		private System.Windows.Forms.Label player3Label;
		private System.Windows.Forms.TextBox player3TextBox;
		private System.Windows.Forms.TabPage testamentTabPage;
		private System.Windows.Forms.RadioButton bothRadioButton;
		private System.Windows.Forms.RadioButton oldRadioButton;
		private System.Windows.Forms.RadioButton newRadioButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.TextBox[] playerTextBoxes;

		public OptionForm() {
			//
			//	Required for Windows Form Designer support
			//
			InitializeComponent();

			// Built after InitializeComponent, because the boxes are null before it runs; index i
			// pairs with PlayerArray[i] here and in okButton_Click.
			playerTextBoxes = new System.Windows.Forms.TextBox[] {player0TextBox, player1TextBox, player2TextBox, player3TextBox};
		}

		public TabControl OptionsTabControl {
			get {
				return optionsTabControl;
			}
		}

		public TabPage PlayersTabPage {
			get {
				return playersTabPage;
			}
		}

		public TabPage TestamentTabPage {
			get {
				return testamentTabPage;
			}
		}

		private void InitializeComponent() {
			this.optionsTabControl = new System.Windows.Forms.TabControl();
			this.playersTabPage = new System.Windows.Forms.TabPage();
			this.playerCountLabel = new System.Windows.Forms.Label();
			this.playerCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.player0Label = new System.Windows.Forms.Label();
			this.player0TextBox = new System.Windows.Forms.TextBox();
			this.player1Label = new System.Windows.Forms.Label();
			this.player1TextBox = new System.Windows.Forms.TextBox();
			this.player2Label = new System.Windows.Forms.Label();
			this.player2TextBox = new System.Windows.Forms.TextBox();
			this.player3Label = new System.Windows.Forms.Label();
			this.player3TextBox = new System.Windows.Forms.TextBox();
			this.testamentTabPage = new System.Windows.Forms.TabPage();
			this.bothRadioButton = new System.Windows.Forms.RadioButton();
			this.oldRadioButton = new System.Windows.Forms.RadioButton();
			this.newRadioButton = new System.Windows.Forms.RadioButton();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.optionsTabControl.SuspendLayout();
			this.playersTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.playerCountNumericUpDown)).BeginInit();
			this.testamentTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// optionsTabControl
			// 
			this.optionsTabControl.Controls.Add(this.playersTabPage);
			this.optionsTabControl.Controls.Add(this.testamentTabPage);
			this.optionsTabControl.Location = new System.Drawing.Point(10, 10);
			this.optionsTabControl.Name = "optionsTabControl";
			this.optionsTabControl.SelectedIndex = 0;
			this.optionsTabControl.Size = new System.Drawing.Size(281, 200);
			this.optionsTabControl.TabIndex = 0;
			// 
			// playersTabPage
			// 
			this.playersTabPage.Controls.Add(this.playerCountLabel);
			this.playersTabPage.Controls.Add(this.playerCountNumericUpDown);
			this.playersTabPage.Controls.Add(this.player0Label);
			this.playersTabPage.Controls.Add(this.player0TextBox);
			this.playersTabPage.Controls.Add(this.player1Label);
			this.playersTabPage.Controls.Add(this.player1TextBox);
			this.playersTabPage.Controls.Add(this.player2Label);
			this.playersTabPage.Controls.Add(this.player2TextBox);
			this.playersTabPage.Controls.Add(this.player3Label);
			this.playersTabPage.Controls.Add(this.player3TextBox);
			this.playersTabPage.Location = new System.Drawing.Point(4, 22);
			this.playersTabPage.Name = "playersTabPage";
			this.playersTabPage.Size = new System.Drawing.Size(273, 174);
			this.playersTabPage.TabIndex = 0;
			this.playersTabPage.Text = "Players";
			// 
			// playerCountLabel
			// 
			this.playerCountLabel.Location = new System.Drawing.Point(10, 15);
			this.playerCountLabel.Name = "playerCountLabel";
			this.playerCountLabel.Size = new System.Drawing.Size(120, 19);
			this.playerCountLabel.TabIndex = 0;
			this.playerCountLabel.Text = "Number of players:";
			// 
			// playerCountNumericUpDown
			// 
			this.playerCountNumericUpDown.Location = new System.Drawing.Point(135, 12);
			this.playerCountNumericUpDown.Maximum = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.playerCountNumericUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.playerCountNumericUpDown.Name = "playerCountNumericUpDown";
			this.playerCountNumericUpDown.Size = new System.Drawing.Size(50, 21);
			this.playerCountNumericUpDown.TabIndex = 1;
			this.playerCountNumericUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// player0Label
			// 
			this.player0Label.Location = new System.Drawing.Point(10, 51);
			this.player0Label.Name = "player0Label";
			this.player0Label.Size = new System.Drawing.Size(70, 19);
			this.player0Label.TabIndex = 2;
			this.player0Label.Text = "Player 1:";
			// 
			// player0TextBox
			// 
			this.player0TextBox.Location = new System.Drawing.Point(85, 48);
			this.player0TextBox.MaxLength = 30;
			this.player0TextBox.Name = "player0TextBox";
			this.player0TextBox.Size = new System.Drawing.Size(170, 21);
			this.player0TextBox.TabIndex = 3;
			// 
			// player1Label
			// 
			this.player1Label.Location = new System.Drawing.Point(10, 81);
			this.player1Label.Name = "player1Label";
			this.player1Label.Size = new System.Drawing.Size(70, 19);
			this.player1Label.TabIndex = 4;
			this.player1Label.Text = "Player 2:";
			// 
			// player1TextBox
			// 
			this.player1TextBox.Location = new System.Drawing.Point(85, 78);
			this.player1TextBox.MaxLength = 30;
			this.player1TextBox.Name = "player1TextBox";
			this.player1TextBox.Size = new System.Drawing.Size(170, 21);
			this.player1TextBox.TabIndex = 5;
			// 
			// player2Label
			// 
			this.player2Label.Location = new System.Drawing.Point(10, 111);
			this.player2Label.Name = "player2Label";
			this.player2Label.Size = new System.Drawing.Size(70, 19);
			this.player2Label.TabIndex = 6;
			this.player2Label.Text = "Player 3:";
			// 
			// player2TextBox
			// 
			this.player2TextBox.Location = new System.Drawing.Point(85, 108);
			this.player2TextBox.MaxLength = 30;
			this.player2TextBox.Name = "player2TextBox";
			this.player2TextBox.Size = new System.Drawing.Size(170, 21);
			this.player2TextBox.TabIndex = 7;
			// 
			// player3Label
			// 
			this.player3Label.Location = new System.Drawing.Point(10, 141);
			this.player3Label.Name = "player3Label";
			this.player3Label.Size = new System.Drawing.Size(70, 19);
			this.player3Label.TabIndex = 8;
			this.player3Label.Text = "Player 4:";
			// 
			// player3TextBox
			// 
			this.player3TextBox.Location = new System.Drawing.Point(85, 138);
			this.player3TextBox.MaxLength = 30;
			this.player3TextBox.Name = "player3TextBox";
			this.player3TextBox.Size = new System.Drawing.Size(170, 21);
			this.player3TextBox.TabIndex = 9;
			// 
			// testamentTabPage
			// 
			this.testamentTabPage.Controls.Add(this.bothRadioButton);
			this.testamentTabPage.Controls.Add(this.oldRadioButton);
			this.testamentTabPage.Controls.Add(this.newRadioButton);
			this.testamentTabPage.Location = new System.Drawing.Point(4, 22);
			this.testamentTabPage.Name = "testamentTabPage";
			this.testamentTabPage.Size = new System.Drawing.Size(273, 174);
			this.testamentTabPage.TabIndex = 1;
			this.testamentTabPage.Text = "Testament";
			// 
			// bothRadioButton
			// 
			this.bothRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bothRadioButton.Location = new System.Drawing.Point(15, 15);
			this.bothRadioButton.Name = "bothRadioButton";
			this.bothRadioButton.Size = new System.Drawing.Size(200, 24);
			this.bothRadioButton.TabIndex = 0;
			this.bothRadioButton.Text = "Both Testaments";
			// 
			// oldRadioButton
			// 
			this.oldRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.oldRadioButton.Location = new System.Drawing.Point(15, 45);
			this.oldRadioButton.Name = "oldRadioButton";
			this.oldRadioButton.Size = new System.Drawing.Size(200, 24);
			this.oldRadioButton.TabIndex = 1;
			this.oldRadioButton.Text = "Old Testament";
			// 
			// newRadioButton
			// 
			this.newRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newRadioButton.Location = new System.Drawing.Point(15, 75);
			this.newRadioButton.Name = "newRadioButton";
			this.newRadioButton.Size = new System.Drawing.Size(200, 24);
			this.newRadioButton.TabIndex = 2;
			this.newRadioButton.Text = "New Testament";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(135, 220);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(216, 220);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// OptionForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(301, 255);
			this.Controls.Add(this.optionsTabControl);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OptionForm_Load);
			this.optionsTabControl.ResumeLayout(false);
			this.playersTabPage.ResumeLayout(false);
			this.playersTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.playerCountNumericUpDown)).EndInit();
			this.testamentTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void OptionForm_Load(object sender, EventArgs e) {
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its 1 to 4
			// range, so the saved count must lie within that range.
			playerCountNumericUpDown.Value = MainForm.AppSettings.playerCount;

			// All four boxes are filled whatever the count, so names of players beyond the count
			// survive and are written back on OK.
			for (int i = 0; i < playerTextBoxes.Length; i++) {
				playerTextBoxes[i].Text = MainForm.PlayerArray[i].name;
			}

			oldRadioButton.Checked = MainForm.AppSettings.testament == "Old";
			newRadioButton.Checked = MainForm.AppSettings.testament == "New";
			// Any testament other than "Old" or "New" selects Both.
			bothRadioButton.Checked = !oldRadioButton.Checked && !newRadioButton.Checked;
		}

		private void okButton_Click(object sender, EventArgs e) {
			// The control holds whole numbers from 1 to 4, so the cast from decimal loses nothing.
			MainForm.AppSettings.playerCount = (int)playerCountNumericUpDown.Value;

			for (int i = 0; i < playerTextBoxes.Length; i++) {
				MainForm.PlayerArray[i].name = playerTextBoxes[i].Text;
			}

			if (oldRadioButton.Checked) {
				MainForm.AppSettings.testament = "Old";
			} else if (newRadioButton.Checked) {
				MainForm.AppSettings.testament = "New";
			} else {
				MainForm.AppSettings.testament = "Both";
			}

			// A new game, so that the new players and testament take effect.
			((MainForm)Owner).StartNewGame();
		}
	}
}
