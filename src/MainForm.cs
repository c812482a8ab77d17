/*
 * Runs a multiple-choice Bible quiz in one window where up to several players take turns
 * answering. On load it reads the settings and saved high scores, loads the question table from an
 * embedded XML resource, filters it by testament, shuffles it, and starts a game. Each answer
 * click stops the clock, scores the current player from the elapsed seconds, and shows the result.
 * The New Question button then advances to the next row and passes the turn to the next player.
 * When the view or the configured question count runs out, or the game is abandoned by New or
 * Close, player totals are merged into the shared high-score view. The player array and settings
 * are public statics that other classes can read and change.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using BibleMemory.Properties;

namespace BibleMemory {

	/// <summary>	
	/// MainForm Class
	/// </summary>
	public class MainForm : Form {
		/// <summary>
		/// Visual styles are enabled before any control is created. The exception handler is
		/// attached before Run, so it covers exceptions raised on the UI thread by the main form's
		/// event handlers.
		/// </summary>
		[System.STAThread]
		private static void Main() {
			Application.EnableVisualStyles();
			Application.DoEvents();

			Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);
			Application.Run(new MainForm());
		}
		
		/// <summary>
		/// Abort exits the application. Retry and Ignore both just return, so the message loop
		/// carries on after the failed event. If showing the dialog itself throws, a second fatal
		/// message is tried, and the finally block exits in every case.
		/// </summary>
		public static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e) {
			try
			{
				Cursor.Current = Cursors.Default;
				DialogResult result = MessageBox.Show("Error: " + e.Exception.Message, "Application Error",
				                                      MessageBoxButtons.AbortRetryIgnore,
				                                      MessageBoxIcon.Error);

				if (result == DialogResult.Abort)
					Application.Exit();
			}
			catch
			{
				try
				{
					MessageBox.Show("The application will be terminated.", "Fatal Error",
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					Application.Exit();
				}
			}
		}
		
		/// <summary>
		/// Each question row holds this many answer columns, answer0 through answer3, with one
		/// button and one hand picture for each.
		/// </summary>
		private const int NUM_ANSWERS = 4;
		/// <summary>
		/// Cap on the number of rows kept in the high-score view after new scores are merged.
		/// </summary>
		public const int NUM_SCORES = 10;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox hand3PictureBox;
		private System.Windows.Forms.PictureBox hand2PictureBox;
		private System.Windows.Forms.PictureBox hand0PictureBox;
		private System.Windows.Forms.GroupBox resultGroupBox;
		private System.Windows.Forms.Label pointsLabel;
		private System.Windows.Forms.Label referenceLabel;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.Button answer3Button;
		private System.Windows.Forms.Button answer2Button;
		private System.Windows.Forms.Button answer1Button;
		private System.Windows.Forms.Button answer0Button;
		private System.Windows.Forms.Button newQuestionButton;
		private System.Windows.Forms.GroupBox questionGroupBox;
		private System.Windows.Forms.Label questionLabel;
		private System.Windows.Forms.Timer gameTimer;
		private System.Windows.Forms.PictureBox hand1PictureBox;
		private System.Windows.Forms.MenuStrip mainMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem gameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gameNewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gameScoresToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator gameSeperator1MenuStripItem;
		private System.Windows.Forms.ToolStripMenuItem gameExitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsPlayersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsTestamentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsTimedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolbarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewStatusBarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpContentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpIndexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpSearchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator helpSeperator1MenuStripItem;
		private System.Windows.Forms.ToolStripMenuItem helpLicenseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpAboutToolStripMenuItem;
		private System.Windows.Forms.ToolStrip mainToolStrip;
		private System.Windows.Forms.ToolStripButton newToolStripButton;
		private System.Windows.Forms.ToolStripButton scoresToolStripButton;
		private System.Windows.Forms.ToolStripSeparator seperator1ToolStripButton;
		private System.Windows.Forms.ToolStripButton playersToolStripButton;
		private System.Windows.Forms.ToolStripButton testamentToolStripButton;
		private System.Windows.Forms.ToolStripButton timedToolStripButton;
		private System.Windows.Forms.ToolStripSeparator seperator2ToolStripButton;
		private System.Windows.Forms.ToolStripButton aboutToolStripButton;
		private System.Windows.Forms.ToolStripButton exitToolStripButton;
		private System.Windows.Forms.Label testamentLabel;
		private System.Windows.Forms.StatusStrip mainStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel playerToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel timeToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel scoreToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel percentToolStripStatusLabel;
		private System.Windows.Forms.PictureBox facePictureBox;
		
		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing) {
			// Only the managed components container needs explicit disposal here. The controls are
			// disposed through the base class.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates and lays out every control. All four answer buttons share AnswerButtonHandler,
		/// and every menu item shares MainMenuStripClickHander, so those handlers tell sources
		/// apart by sender. The hand pictures start hidden. gameTimer starts enabled with a 1000 ms
		/// interval, so gameTimeSeconds counts whole seconds.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.answer3Button = new System.Windows.Forms.Button();
			this.answer2Button = new System.Windows.Forms.Button();
			this.answer1Button = new System.Windows.Forms.Button();
			this.answer0Button = new System.Windows.Forms.Button();
			this.newQuestionButton = new System.Windows.Forms.Button();
			this.resultGroupBox = new System.Windows.Forms.GroupBox();
			this.pointsLabel = new System.Windows.Forms.Label();
			this.referenceLabel = new System.Windows.Forms.Label();
			this.resultLabel = new System.Windows.Forms.Label();
			this.questionGroupBox = new System.Windows.Forms.GroupBox();
			this.questionLabel = new System.Windows.Forms.Label();
			this.gameTimer = new System.Windows.Forms.Timer(this.components);
			this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
			this.gameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gameNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gameScoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gameSeperator1MenuStripItem = new System.Windows.Forms.ToolStripSeparator();
			this.gameExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsPlayersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsTestamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsTimedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewStatusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpSeperator1MenuStripItem = new System.Windows.Forms.ToolStripSeparator();
			this.helpLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.scoresToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.seperator1ToolStripButton = new System.Windows.Forms.ToolStripSeparator();
			this.playersToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.testamentToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.timedToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.seperator2ToolStripButton = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.exitToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.testamentLabel = new System.Windows.Forms.Label();
			this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
			this.playerToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.timeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.scoreToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.percentToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.hand3PictureBox = new System.Windows.Forms.PictureBox();
			this.hand2PictureBox = new System.Windows.Forms.PictureBox();
			this.hand1PictureBox = new System.Windows.Forms.PictureBox();
			this.hand0PictureBox = new System.Windows.Forms.PictureBox();
			this.facePictureBox = new System.Windows.Forms.PictureBox();
			this.resultGroupBox.SuspendLayout();
			this.questionGroupBox.SuspendLayout();
			this.mainMenuStrip.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.mainStatusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hand3PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hand2PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hand1PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hand0PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// answer3Button
			// 
			this.answer3Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.answer3Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.answer3Button.Location = new System.Drawing.Point(60, 240);
			this.answer3Button.Name = "answer3Button";
			this.answer3Button.Size = new System.Drawing.Size(351, 25);
			this.answer3Button.TabIndex = 33;
			this.answer3Button.Text = "Answer 3";
			this.answer3Button.Click += new System.EventHandler(this.AnswerButtonHandler);
			// 
			// answer2Button
			// 
			this.answer2Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.answer2Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.answer2Button.Location = new System.Drawing.Point(60, 208);
			this.answer2Button.Name = "answer2Button";
			this.answer2Button.Size = new System.Drawing.Size(351, 25);
			this.answer2Button.TabIndex = 32;
			this.answer2Button.Text = "Answer 2";
			this.answer2Button.Click += new System.EventHandler(this.AnswerButtonHandler);
			// 
			// answer1Button
			// 
			this.answer1Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.answer1Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.answer1Button.Location = new System.Drawing.Point(60, 176);
			this.answer1Button.Name = "answer1Button";
			this.answer1Button.Size = new System.Drawing.Size(351, 25);
			this.answer1Button.TabIndex = 31;
			this.answer1Button.Text = "Answer 1";
			this.answer1Button.Click += new System.EventHandler(this.AnswerButtonHandler);
			// 
			// answer0Button
			// 
			this.answer0Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.answer0Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.answer0Button.Location = new System.Drawing.Point(60, 144);
			this.answer0Button.Name = "answer0Button";
			this.answer0Button.Size = new System.Drawing.Size(351, 25);
			this.answer0Button.TabIndex = 29;
			this.answer0Button.Text = "Answer 0";
			this.answer0Button.Click += new System.EventHandler(this.AnswerButtonHandler);
			// 
			// newQuestionButton
			// 
			this.newQuestionButton.BackColor = System.Drawing.SystemColors.Control;
			this.newQuestionButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.newQuestionButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newQuestionButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.newQuestionButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.newQuestionButton.Location = new System.Drawing.Point(297, 280);
			this.newQuestionButton.Name = "newQuestionButton";
			this.newQuestionButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.newQuestionButton.Size = new System.Drawing.Size(101, 35);
			this.newQuestionButton.TabIndex = 34;
			this.newQuestionButton.Text = "&New Question";
			this.newQuestionButton.UseVisualStyleBackColor = false;
			this.newQuestionButton.Click += new System.EventHandler(this.newQuestionButton_Click);
			// 
			// resultGroupBox
			// 
			this.resultGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.resultGroupBox.Controls.Add(this.pointsLabel);
			this.resultGroupBox.Controls.Add(this.referenceLabel);
			this.resultGroupBox.Controls.Add(this.resultLabel);
			this.resultGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resultGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resultGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.resultGroupBox.Location = new System.Drawing.Point(20, 272);
			this.resultGroupBox.Name = "resultGroupBox";
			this.resultGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.resultGroupBox.Size = new System.Drawing.Size(261, 81);
			this.resultGroupBox.TabIndex = 35;
			this.resultGroupBox.TabStop = false;
			this.resultGroupBox.Text = "Result";
			// 
			// pointsLabel
			// 
			this.pointsLabel.BackColor = System.Drawing.SystemColors.Control;
			this.pointsLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.pointsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pointsLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pointsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pointsLabel.Location = new System.Drawing.Point(10, 57);
			this.pointsLabel.Name = "pointsLabel";
			this.pointsLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pointsLabel.Size = new System.Drawing.Size(241, 19);
			this.pointsLabel.TabIndex = 9;
			this.pointsLabel.Text = "Points";
			this.pointsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// referenceLabel
			// 
			this.referenceLabel.BackColor = System.Drawing.SystemColors.Control;
			this.referenceLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.referenceLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.referenceLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.referenceLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.referenceLabel.Location = new System.Drawing.Point(10, 37);
			this.referenceLabel.Name = "referenceLabel";
			this.referenceLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.referenceLabel.Size = new System.Drawing.Size(241, 19);
			this.referenceLabel.TabIndex = 8;
			this.referenceLabel.Text = "Reference";
			this.referenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// resultLabel
			// 
			this.resultLabel.BackColor = System.Drawing.SystemColors.Control;
			this.resultLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resultLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resultLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.resultLabel.Location = new System.Drawing.Point(10, 17);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.resultLabel.Size = new System.Drawing.Size(241, 19);
			this.resultLabel.TabIndex = 7;
			this.resultLabel.Text = "Result";
			this.resultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// questionGroupBox
			// 
			this.questionGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.questionGroupBox.Controls.Add(this.questionLabel);
			this.questionGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.questionGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.questionGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.questionGroupBox.Location = new System.Drawing.Point(10, 72);
			this.questionGroupBox.Name = "questionGroupBox";
			this.questionGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.questionGroupBox.Size = new System.Drawing.Size(401, 61);
			this.questionGroupBox.TabIndex = 30;
			this.questionGroupBox.TabStop = false;
			this.questionGroupBox.Text = "Question";
			// 
			// questionLabel
			// 
			this.questionLabel.BackColor = System.Drawing.SystemColors.Control;
			this.questionLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.questionLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.questionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.questionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.questionLabel.Location = new System.Drawing.Point(10, 16);
			this.questionLabel.Name = "questionLabel";
			this.questionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.questionLabel.Size = new System.Drawing.Size(381, 40);
			this.questionLabel.TabIndex = 12;
			this.questionLabel.Text = "Question";
			// 
			// gameTimer
			// 
			this.gameTimer.Enabled = true;
			this.gameTimer.Interval = 1000;
			this.gameTimer.Tick += new System.EventHandler(this.gameTimer_Tick);
			// 
			// mainMenuStrip
			// 
			this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gameToolStripMenuItem,
			this.optionsToolStripMenuItem,
			this.viewToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.mainMenuStrip.Size = new System.Drawing.Size(423, 24);
			this.mainMenuStrip.TabIndex = 46;
			this.mainMenuStrip.Text = "menuStrip1";
			// 
			// gameToolStripMenuItem
			// 
			this.gameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gameNewToolStripMenuItem,
			this.gameScoresToolStripMenuItem,
			this.gameSeperator1MenuStripItem,
			this.gameExitToolStripMenuItem});
			this.gameToolStripMenuItem.Name = "gameToolStripMenuItem";
			this.gameToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.gameToolStripMenuItem.Text = "&Game";
			// 
			// gameNewToolStripMenuItem
			// 
			this.gameNewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("gameNewToolStripMenuItem.Image")));
			this.gameNewToolStripMenuItem.Name = "gameNewToolStripMenuItem";
			this.gameNewToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.gameNewToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.gameNewToolStripMenuItem.Text = "&New";
			this.gameNewToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// gameScoresToolStripMenuItem
			// 
			this.gameScoresToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("gameScoresToolStripMenuItem.Image")));
			this.gameScoresToolStripMenuItem.Name = "gameScoresToolStripMenuItem";
			this.gameScoresToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.gameScoresToolStripMenuItem.Text = "&High Scores...";
			this.gameScoresToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// gameSeperator1MenuStripItem
			// 
			this.gameSeperator1MenuStripItem.Name = "gameSeperator1MenuStripItem";
			this.gameSeperator1MenuStripItem.Size = new System.Drawing.Size(150, 6);
			// 
			// gameExitToolStripMenuItem
			// 
			this.gameExitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("gameExitToolStripMenuItem.Image")));
			this.gameExitToolStripMenuItem.Name = "gameExitToolStripMenuItem";
			this.gameExitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.gameExitToolStripMenuItem.Text = "E&xit";
			this.gameExitToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.optionsPlayersToolStripMenuItem,
			this.optionsTestamentToolStripMenuItem,
			this.optionsTimedToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
			this.optionsToolStripMenuItem.Text = "&Options";
			// 
			// optionsPlayersToolStripMenuItem
			// 
			this.optionsPlayersToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsPlayersToolStripMenuItem.Image")));
			this.optionsPlayersToolStripMenuItem.Name = "optionsPlayersToolStripMenuItem";
			this.optionsPlayersToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.optionsPlayersToolStripMenuItem.Text = "&Players...";
			this.optionsPlayersToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// optionsTestamentToolStripMenuItem
			// 
			this.optionsTestamentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsTestamentToolStripMenuItem.Image")));
			this.optionsTestamentToolStripMenuItem.Name = "optionsTestamentToolStripMenuItem";
			this.optionsTestamentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.optionsTestamentToolStripMenuItem.Text = "&Testament...";
			this.optionsTestamentToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// optionsTimedToolStripMenuItem
			// 
			this.optionsTimedToolStripMenuItem.Checked = true;
			this.optionsTimedToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.optionsTimedToolStripMenuItem.Name = "optionsTimedToolStripMenuItem";
			this.optionsTimedToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.optionsTimedToolStripMenuItem.Text = "T&imed Game";
			this.optionsTimedToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.viewToolbarToolStripMenuItem,
			this.viewStatusBarToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// viewToolbarToolStripMenuItem
			// 
			this.viewToolbarToolStripMenuItem.Checked = true;
			this.viewToolbarToolStripMenuItem.CheckOnClick = true;
			this.viewToolbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewToolbarToolStripMenuItem.Name = "viewToolbarToolStripMenuItem";
			this.viewToolbarToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.viewToolbarToolStripMenuItem.Text = "&Toollbar";
			this.viewToolbarToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// viewStatusBarToolStripMenuItem
			// 
			this.viewStatusBarToolStripMenuItem.Checked = true;
			this.viewStatusBarToolStripMenuItem.CheckOnClick = true;
			this.viewStatusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewStatusBarToolStripMenuItem.Name = "viewStatusBarToolStripMenuItem";
			this.viewStatusBarToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.viewStatusBarToolStripMenuItem.Text = "&Status Bar";
			this.viewStatusBarToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpContentsToolStripMenuItem,
			this.helpIndexToolStripMenuItem,
			this.helpSearchToolStripMenuItem,
			this.helpSeperator1MenuStripItem,
			this.helpLicenseToolStripMenuItem,
			this.helpAboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// helpContentsToolStripMenuItem
			// 
			this.helpContentsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContentsToolStripMenuItem.Image")));
			this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
			this.helpContentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpContentsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.helpContentsToolStripMenuItem.Text = "&Contents...";
			this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// helpIndexToolStripMenuItem
			// 
			this.helpIndexToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpIndexToolStripMenuItem.Image")));
			this.helpIndexToolStripMenuItem.Name = "helpIndexToolStripMenuItem";
			this.helpIndexToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.helpIndexToolStripMenuItem.Text = "&Index...";
			this.helpIndexToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// helpSearchToolStripMenuItem
			// 
			this.helpSearchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpSearchToolStripMenuItem.Image")));
			this.helpSearchToolStripMenuItem.Name = "helpSearchToolStripMenuItem";
			this.helpSearchToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.helpSearchToolStripMenuItem.Text = "&Search...";
			this.helpSearchToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// helpSeperator1MenuStripItem
			// 
			this.helpSeperator1MenuStripItem.Name = "helpSeperator1MenuStripItem";
			this.helpSeperator1MenuStripItem.Size = new System.Drawing.Size(189, 6);
			// 
			// helpLicenseToolStripMenuItem
			// 
			this.helpLicenseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpLicenseToolStripMenuItem.Image")));
			this.helpLicenseToolStripMenuItem.Name = "helpLicenseToolStripMenuItem";
			this.helpLicenseToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.helpLicenseToolStripMenuItem.Text = "&License Agreement...";
			this.helpLicenseToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// helpAboutToolStripMenuItem
			// 
			this.helpAboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpAboutToolStripMenuItem.Image")));
			this.helpAboutToolStripMenuItem.Name = "helpAboutToolStripMenuItem";
			this.helpAboutToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.helpAboutToolStripMenuItem.Text = "&About Bible Memory...";
			this.helpAboutToolStripMenuItem.Click += new System.EventHandler(this.MainMenuStripClickHander);
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newToolStripButton,
			this.scoresToolStripButton,
			this.seperator1ToolStripButton,
			this.playersToolStripButton,
			this.testamentToolStripButton,
			this.timedToolStripButton,
			this.seperator2ToolStripButton,
			this.aboutToolStripButton,
			this.exitToolStripButton});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new System.Drawing.Size(423, 25);
			this.mainToolStrip.TabIndex = 47;
			this.mainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mainToolStrip_ItemClicked);
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.newToolStripButton.ToolTipText = "New Game";
			// 
			// scoresToolStripButton
			// 
			this.scoresToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.scoresToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("scoresToolStripButton.Image")));
			this.scoresToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.scoresToolStripButton.Name = "scoresToolStripButton";
			this.scoresToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.scoresToolStripButton.ToolTipText = "High Scores";
			// 
			// seperator1ToolStripButton
			// 
			this.seperator1ToolStripButton.Name = "seperator1ToolStripButton";
			this.seperator1ToolStripButton.Size = new System.Drawing.Size(6, 25);
			// 
			// playersToolStripButton
			// 
			this.playersToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.playersToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("playersToolStripButton.Image")));
			this.playersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.playersToolStripButton.Name = "playersToolStripButton";
			this.playersToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.playersToolStripButton.ToolTipText = "Change Players";
			// 
			// testamentToolStripButton
			// 
			this.testamentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.testamentToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("testamentToolStripButton.Image")));
			this.testamentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.testamentToolStripButton.Name = "testamentToolStripButton";
			this.testamentToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.testamentToolStripButton.ToolTipText = "Change Testament";
			// 
			// timedToolStripButton
			// 
			this.timedToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.timedToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("timedToolStripButton.Image")));
			this.timedToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.timedToolStripButton.Name = "timedToolStripButton";
			this.timedToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.timedToolStripButton.ToolTipText = "Toggle Timed Game";
			// 
			// seperator2ToolStripButton
			// 
			this.seperator2ToolStripButton.Name = "seperator2ToolStripButton";
			this.seperator2ToolStripButton.Size = new System.Drawing.Size(6, 25);
			// 
			// aboutToolStripButton
			// 
			this.aboutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.aboutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripButton.Image")));
			this.aboutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.aboutToolStripButton.Name = "aboutToolStripButton";
			this.aboutToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.aboutToolStripButton.ToolTipText = "About Bible Memory";
			// 
			// exitToolStripButton
			// 
			this.exitToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.exitToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripButton.Image")));
			this.exitToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exitToolStripButton.Name = "exitToolStripButton";
			this.exitToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.exitToolStripButton.ToolTipText = "Exit Game";
			// 
			// testamentLabel
			// 
			this.testamentLabel.BackColor = System.Drawing.SystemColors.Control;
			this.testamentLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.testamentLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.testamentLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.testamentLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.testamentLabel.Location = new System.Drawing.Point(307, 56);
			this.testamentLabel.Name = "testamentLabel";
			this.testamentLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.testamentLabel.Size = new System.Drawing.Size(104, 19);
			this.testamentLabel.TabIndex = 48;
			this.testamentLabel.Text = "Testament: Both";
			this.testamentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mainStatusStrip
			// 
			this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.playerToolStripStatusLabel,
			this.timeToolStripStatusLabel,
			this.scoreToolStripStatusLabel,
			this.percentToolStripStatusLabel});
			this.mainStatusStrip.Location = new System.Drawing.Point(0, 362);
			this.mainStatusStrip.Name = "mainStatusStrip";
			this.mainStatusStrip.Size = new System.Drawing.Size(423, 22);
			this.mainStatusStrip.TabIndex = 49;
			// 
			// playerToolStripStatusLabel
			// 
			this.playerToolStripStatusLabel.Name = "playerToolStripStatusLabel";
			this.playerToolStripStatusLabel.Size = new System.Drawing.Size(177, 17);
			this.playerToolStripStatusLabel.Spring = true;
			this.playerToolStripStatusLabel.Text = "Ready";
			this.playerToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timeToolStripStatusLabel
			// 
			this.timeToolStripStatusLabel.AutoSize = false;
			this.timeToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.timeToolStripStatusLabel.Name = "timeToolStripStatusLabel";
			this.timeToolStripStatusLabel.Size = new System.Drawing.Size(80, 17);
			this.timeToolStripStatusLabel.Text = "Time: 0";
			this.timeToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// scoreToolStripStatusLabel
			// 
			this.scoreToolStripStatusLabel.AutoSize = false;
			this.scoreToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.scoreToolStripStatusLabel.Name = "scoreToolStripStatusLabel";
			this.scoreToolStripStatusLabel.Size = new System.Drawing.Size(80, 17);
			this.scoreToolStripStatusLabel.Text = "Score: 0";
			this.scoreToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// percentToolStripStatusLabel
			// 
			this.percentToolStripStatusLabel.AutoSize = false;
			this.percentToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.percentToolStripStatusLabel.Name = "percentToolStripStatusLabel";
			this.percentToolStripStatusLabel.Size = new System.Drawing.Size(40, 17);
			this.percentToolStripStatusLabel.Text = "0%";
			this.percentToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hand3PictureBox
			// 
			this.hand3PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hand3PictureBox.Image")));
			this.hand3PictureBox.Location = new System.Drawing.Point(20, 240);
			this.hand3PictureBox.Name = "hand3PictureBox";
			this.hand3PictureBox.Size = new System.Drawing.Size(32, 32);
			this.hand3PictureBox.TabIndex = 42;
			this.hand3PictureBox.TabStop = false;
			this.hand3PictureBox.Visible = false;
			// 
			// hand2PictureBox
			// 
			this.hand2PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hand2PictureBox.Image")));
			this.hand2PictureBox.Location = new System.Drawing.Point(20, 208);
			this.hand2PictureBox.Name = "hand2PictureBox";
			this.hand2PictureBox.Size = new System.Drawing.Size(32, 32);
			this.hand2PictureBox.TabIndex = 41;
			this.hand2PictureBox.TabStop = false;
			this.hand2PictureBox.Visible = false;
			// 
			// hand1PictureBox
			// 
			this.hand1PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hand1PictureBox.Image")));
			this.hand1PictureBox.Location = new System.Drawing.Point(20, 176);
			this.hand1PictureBox.Name = "hand1PictureBox";
			this.hand1PictureBox.Size = new System.Drawing.Size(32, 32);
			this.hand1PictureBox.TabIndex = 40;
			this.hand1PictureBox.TabStop = false;
			this.hand1PictureBox.Visible = false;
			// 
			// hand0PictureBox
			// 
			this.hand0PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hand0PictureBox.Image")));
			this.hand0PictureBox.Location = new System.Drawing.Point(20, 144);
			this.hand0PictureBox.Name = "hand0PictureBox";
			this.hand0PictureBox.Size = new System.Drawing.Size(32, 32);
			this.hand0PictureBox.TabIndex = 39;
			this.hand0PictureBox.TabStop = false;
			this.hand0PictureBox.Visible = false;
			// 
			// facePictureBox
			// 
			this.facePictureBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.facePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("facePictureBox.Image")));
			this.facePictureBox.Location = new System.Drawing.Point(330, 320);
			this.facePictureBox.Name = "facePictureBox";
			this.facePictureBox.Size = new System.Drawing.Size(32, 32);
			this.facePictureBox.TabIndex = 50;
			this.facePictureBox.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(423, 384);
			this.Controls.Add(this.facePictureBox);
			this.Controls.Add(this.mainStatusStrip);
			this.Controls.Add(this.testamentLabel);
			this.Controls.Add(this.mainToolStrip);
			this.Controls.Add(this.hand3PictureBox);
			this.Controls.Add(this.hand2PictureBox);
			this.Controls.Add(this.hand1PictureBox);
			this.Controls.Add(this.hand0PictureBox);
			this.Controls.Add(this.answer3Button);
			this.Controls.Add(this.answer2Button);
			this.Controls.Add(this.answer1Button);
			this.Controls.Add(this.answer0Button);
			this.Controls.Add(this.newQuestionButton);
			this.Controls.Add(this.resultGroupBox);
			this.Controls.Add(this.questionGroupBox);
			this.Controls.Add(this.mainMenuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenuStrip;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bible Memory";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.resultGroupBox.ResumeLayout(false);
			this.questionGroupBox.ResumeLayout(false);
			this.mainMenuStrip.ResumeLayout(false);
			this.mainMenuStrip.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.mainStatusStrip.ResumeLayout(false);
			this.mainStatusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hand3PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hand2PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hand1PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hand0PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facePictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Per-player tallies. scoreCurrent holds the points for the last answer only, which
		/// ShowResultLabels uses to choose CORRECT or WRONG. scoreTotal is the running sum.
		/// answersPercent is a truncated whole-number percentage.
		/// </summary>
		public struct PlayerStruct {
			public string name;
			public int scoreTotal;
			public int scoreCurrent;
			public int answersCount;
			public int answersCorrect;
			public int answersPercent;
		}
		
		/// <summary>
		/// The array has NUM_ANSWERS (four) slots, and InitScores resets all of them. Only the
		/// first AppSettings.playerCount slots take turns and are written to the high scores.
		/// </summary>
		public static PlayerStruct[] PlayerArray = new PlayerStruct[NUM_ANSWERS];
		
		/// <summary>
		/// testament is either "Both", which clears the filter, or a value matched against the
		/// testament column. playerCount bounds the turn rotation. questionCount caps the game
		/// length. gameIsTimed selects the scoring table.
		/// </summary>
		public struct AppSettingsStruct {
			public string testament;
			public int playerCount;
			public int questionCount;
			public bool gameIsTimed;
		}
		
		public static AppSettingsStruct AppSettings;

		private string helpFile = "";
		private int playerArrayIndex;
		/// <summary>
		/// Position in the filtered, shuffled view of the question being shown. It also equals the
		/// question number minus one.
		/// </summary>
		private int gameDataViewIndex;
		private int gameTimeSeconds;
		/// <summary>
		/// Set once the final answer has been scored, so that New or Close does not merge the same
		/// totals into the high scores a second time.
		/// </summary>
		private bool isGameOver;
		
		private DataView gameDataView;
		private DataView scoresDataView;
		
		public MainForm() {
			//
			//	Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public string HelpFile {
			get {
				return helpFile;
			}
		}

		public DataView ScoresDataView {
			get {
				return scoresDataView;
			}
			set {
				scoresDataView = value;
			}
		}

		/// <summary>
		/// The correct answer is always stored in the row's answer0 column. Because ShowRecord
		/// shuffles the button texts, correctness is judged by comparing text. If two answers share
		/// the same text, either one counts as correct.
		/// </summary>
		private void AnswerButtonHandler(object sender, EventArgs e) {
			gameTimer.Enabled = false;			

			EnableAnswerButtons(false);
				
			ShowHandImage(true);
			
			//If the text of the button equals the correct answer then the answer is correct
			if (((Button)sender).Text == gameDataView[gameDataViewIndex]["answer0"].ToString()) {
				facePictureBox.Image = Resources.Face_Smile;
				
				CalcScore(true);
				CalcPercent(true);
			} else {
				facePictureBox.Image = Resources.Face_Frown;
				
				CalcScore(false);
				CalcPercent(false);
			}

			ShowResultLabels(true);

			SetStatusBarText();

			// Another question is offered only while both the view and the configured count have
			// rows left. For example, with questionCount 10 and 50 matching rows, the game ends
			// after the answer at index 9. With only 6 matching rows, it ends after the sixth.
			if (gameDataViewIndex < gameDataView.Count - 1 && gameDataViewIndex < AppSettings.questionCount - 1) {
				newQuestionButton.Enabled = true;
				newQuestionButton.Focus();
			} else {
				newQuestionButton.Enabled = false;

				isGameOver = true;

				MessageBox.Show("Game Over!", "Bible Memory", MessageBoxButtons.OK, MessageBoxIcon.Information);

				// The scores dialog opens only when at least one new entry survived the trim to
				// NUM_SCORES.
				if (HighScoreAchieved()) {
					Form scores = new ScoresForm(); 

					scores.ShowDialog(this);
					scores.Dispose();
				}
			}
		}

		/// <summary>
		/// The count is incremented before the division, so it is never zero at that point. For
		/// example, 2 correct out of 3 gives 0.666 × 100, which truncates to 66.
		/// </summary>
		private void CalcPercent(bool answerIsGood) {
			PlayerArray[playerArrayIndex].answersCount++;

			if (answerIsGood == true) {
				PlayerArray[playerArrayIndex].answersCorrect++;
			}
			
			if (PlayerArray[playerArrayIndex].answersCount > 0) {
				PlayerArray[playerArrayIndex].answersPercent = 
					(int)((Convert.ToDouble(PlayerArray[playerArrayIndex].answersCorrect) / 
					       Convert.ToDouble(PlayerArray[playerArrayIndex].answersCount)) * 100.0);
			}
		}

		/// <summary>
		/// In timed play the points drop as the seconds grow: 0–3 seconds scores 100, 4–6 scores
		/// 75, 7–9 scores 50, and 10 or more scores 25. For example, a correct answer at 5 seconds
		/// earns 75. Untimed play gives a flat 50. A wrong answer scores 0, which also sets
		/// scoreCurrent to 0.
		/// </summary>
		private void CalcScore(bool answerIsGood) {
			int score = 0;
			
			if (answerIsGood == true) {
				if (AppSettings.gameIsTimed == false) {
					score = 50;
				} else if (gameTimeSeconds > -1 && gameTimeSeconds < 4) {
					score = 100;
				} else if (gameTimeSeconds > 3 && gameTimeSeconds < 7) {
					score = 75;
				} else if (gameTimeSeconds > 6 && gameTimeSeconds < 10) {
					score = 50;
				} else if (gameTimeSeconds > 9) {
					score = 25;
				}
			}
			
			PlayerArray[playerArrayIndex].scoreCurrent = score;
			PlayerArray[playerArrayIndex].scoreTotal += score;
		}

		private void EnableAnswerButtons(bool enableButton) {
			answer0Button.Enabled = enableButton;
			answer1Button.Enabled = enableButton;
			answer2Button.Enabled = enableButton;
			answer3Button.Enabled = enableButton;
		}
		
		/// <summary>
		/// The filter must be set before RandomizeDataView, because the shuffle numbers and
		/// reorders only the rows visible through the view.
		/// </summary>
		private void FilterDataView() {
			if (AppSettings.testament == "Both") {
				gameDataView.RowFilter = "";
			} else {
				gameDataView.RowFilter = "testament = '" + AppSettings.testament + "'";
			}
		}
		
		/// <summary>
		/// The timer keeps ticking in untimed games as well, so switching to timed mid-question
		/// picks up the seconds already counted. Once the counter reaches 99999, the timer is
		/// disabled, although that tick still increments it.
		/// </summary>
		private void gameTimer_Tick(object sender, EventArgs e) {
			if (gameTimeSeconds == 99999) {
				gameTimer.Enabled = false;
			}
			gameTimeSeconds++;
			
			if (AppSettings.gameIsTimed == true) {
				timeToolStripStatusLabel.Text = "Time: " + gameTimeSeconds.ToString();
			}
		}

		/// <summary>
		/// Loads the named manifest resource from this assembly as XML, reads it into a DataSet,
		/// and returns the default view of its first table. The caller owns the returned view and
		/// disposes it on close.
		/// </summary>
		private DataView GetDataView(string identifier) {
			Assembly thisAssembly = Assembly.GetExecutingAssembly();
			Stream dataStream = thisAssembly.GetManifestResourceStream(identifier);
			DataSet gameDataSet = new DataSet();
			
			XmlDocument xmlDocument = new XmlDocument();
			
			StreamReader streamReader = new StreamReader(dataStream);
			xmlDocument.Load(streamReader.BaseStream);
			streamReader.Close();
			
			XmlReader xmlReader = new XmlNodeReader(xmlDocument);
			gameDataSet.ReadXml(xmlReader);
			
			xmlReader.Close();
			xmlDocument = null;
			gameDataSet.Dispose();

			return gameDataSet.Tables[0].DefaultView;
		}

		/// <summary>
		/// Each player with a positive total is added as a row flagged "T". The view is sorted and
		/// cut to NUM_SCORES rows. A Find on the flag then reports whether any "T" row survived,
		/// and all flags are reset to "F" so they do not count next time.
		/// </summary>
		private bool HighScoreAchieved() {
			bool insert = false;
			
			//Add all the scores to the table
			for (int i = 0; i < AppSettings.playerCount; i++) {
				if (PlayerArray[i].scoreTotal > 0) {
					DataRow dataRow = scoresDataView.Table.NewRow();
					dataRow["date"] = DateTime.Now.ToShortDateString();
					dataRow["name"] = PlayerArray[i].name;
					dataRow["percent"] = PlayerArray[i].answersPercent;
					dataRow["score"] = PlayerArray[i].scoreTotal;
					dataRow["score_new"] = "T";

					scoresDataView.Table.Rows.Add(dataRow);
				}
			}
			
			//Sort the scores
			scoresDataView.Sort = "score desc, percent desc, date, score_new";
			
			//Delete scores below the max limit
			while (scoresDataView.Count > NUM_SCORES) {
				// Rows are deleted from the end of the sorted view, so the lowest-ranked entries
				// go first.
				scoresDataView.Delete(scoresDataView.Count - 1);
			}
			
			//Check if the any of the scores are new
			scoresDataView.Sort = "score_new";
			insert = (scoresDataView.Find("T") != -1);

			//Set the score_new flag back to false
			for (int i = 0; i < scoresDataView.Count; i++) {
				scoresDataView[i]["score_new"] = "F";
			}

			//Sort the scores again
			scoresDataView.Sort = "score desc, percent desc, date, score_new";
			
			return insert;
		}

		private void InitScores() {
			//Iterate through each player and initialize their scores
			for (int iPlayer = 0; iPlayer <= PlayerArray.GetUpperBound(0); iPlayer++) {
				PlayerArray[iPlayer].answersCount = 0;
				PlayerArray[iPlayer].answersCorrect = 0;
				PlayerArray[iPlayer].answersPercent = 0;
				PlayerArray[iPlayer].scoreCurrent = 0;
				PlayerArray[iPlayer].scoreTotal = 0;
			}
		}
		
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			//Check if any high scores were achieved before saving the app settings
			if (isGameOver == false) {
				if (HighScoreAchieved() == true) {
					Form scores = new ScoresForm(); 

					scores.ShowDialog(this);
					scores.Dispose();
				}
			}
			
			// The settings and scores are saved before the views are disposed, because SaveScores
			// reads scoresDataView.
			Setting.SaveAppSettings();
			Setting.SaveScores(scoresDataView);
			
			scoresDataView.Dispose();
			gameDataView.Dispose();
		}
		
		/// <summary>
		/// The settings must be loaded first, because filtering, ShowRecord and SetTimedGame all
		/// read AppSettings.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e) {
			//Retrieve application settings
			Setting.GetAppSettings();
			//Get high scores
			scoresDataView = Setting.GetScores();

			//Get the app location
			helpFile = Application.StartupPath + "\\Bible Memory.chm";

			//Retrieve game data
			gameDataView = GetDataView("BibleMemory.Data.xml");
			// RandomizeDataView writes into this column, so it must exist before StartNewGame
			// runs.
			gameDataView.Table.Columns.Add("sort_order", typeof(Int32));
			
			//Load a game
			StartNewGame();
			// Syncs the menu check state and the toolbar button with the stored setting, since the
			// designer always starts them checked.
			SetTimedGame(AppSettings.gameIsTimed);
		}
		
		private void MainMenuStripClickHander(Object sender, EventArgs e) {
			if (sender.Equals(gameNewToolStripMenuItem)) {					// New
				// As on close, an unfinished game's totals are merged into the high scores before
				// the new game resets them.
				if (isGameOver == false) {
					if (HighScoreAchieved() == true) {
						Form scores = new ScoresForm();

						scores.ShowDialog(this);
						scores.Dispose();
					}
				}
				
				StartNewGame();
			} else if (sender.Equals(gameScoresToolStripMenuItem)) {		// High Scores...
				Form scoresForm = new ScoresForm();

				scoresForm.ShowDialog(this);
				scoresForm.Dispose();
			} else if (sender.Equals(gameExitToolStripMenuItem)) {		// Exit
				Close();
				
			} else if (sender.Equals(optionsPlayersToolStripMenuItem)) {	// Players...
				OptionForm playersForm = new OptionForm();
				playersForm.OptionsTabControl.SelectedTab = playersForm.PlayersTabPage;

				playersForm.ShowDialog(this);
				playersForm.Dispose();
			} else if (sender.Equals(optionsTestamentToolStripMenuItem)) {	// Testament...
				OptionForm testamentForm = new OptionForm();
				testamentForm.OptionsTabControl.SelectedTab = testamentForm.TestamentTabPage;

				testamentForm.ShowDialog(this);
				testamentForm.Dispose();
			} else if (sender.Equals(optionsTimedToolStripMenuItem)) {	// Timed Game
				// The Timed item has no CheckOnClick. SetTimedGame sets its check state together
				// with the toolbar button.
				SetTimedGame(!AppSettings.gameIsTimed);					// Toggle current game state

			} else if (sender.Equals(viewToolbarToolStripMenuItem)) {		// Toolbar
				// CheckOnClick flips the menu check on its own, and this line flips the
				// visibility, so the two stay in step as long as visibility changes only through
				// here.
				mainToolStrip.Visible = !mainToolStrip.Visible;
			} else if (sender.Equals(viewStatusBarToolStripMenuItem)) {	// Status Bar
				mainStatusStrip.Visible = !mainStatusStrip.Visible;
					
			} else if (sender.Equals(helpContentsToolStripMenuItem)) {	// Contents...
				// helpFile is set in MainForm_Load to a .chm file beside the executable.
				Help.ShowHelp(this, helpFile);
			} else if (sender.Equals(helpIndexToolStripMenuItem)) {		// Index... 
				Help.ShowHelpIndex(this, helpFile);
			} else if (sender.Equals(helpSearchToolStripMenuItem)) {	// Search...
				Help.ShowHelp(this, helpFile, HelpNavigator.Find, string.Empty);
			} else if (sender.Equals(helpLicenseToolStripMenuItem)) {	// License Agreement...
				Help.ShowHelp(this, helpFile, HelpNavigator.KeywordIndex, "License");
			} else if (sender.Equals(helpAboutToolStripMenuItem)) {		// About Bible Memory...
				Form aboutForm = new AboutForm();
				
				aboutForm.ShowDialog(this);
				aboutForm.Dispose();
			}
		}
		
		/// <summary>
		/// Each toolbar button forwards to the matching menu item through PerformClick, so
		/// MainMenuStripClickHander is the one place where each action is carried out. Clicks on
		/// separators match no branch and are ignored.
		/// </summary>
		private void mainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			if (e.ClickedItem.Equals(newToolStripButton)) {					// New Game			
				gameNewToolStripMenuItem.PerformClick();
			} else if (e.ClickedItem.Equals(scoresToolStripButton)) {		// High Scores
				gameScoresToolStripMenuItem.PerformClick();
			} else if (e.ClickedItem.Equals(playersToolStripButton)) {	// Players...
				optionsPlayersToolStripMenuItem.PerformClick();
			} else if (e.ClickedItem.Equals(testamentToolStripButton)) {	// Testament... 
				optionsTestamentToolStripMenuItem.PerformClick();
			} else if (e.ClickedItem.Equals(timedToolStripButton)) {		// Timed Game
				optionsTimedToolStripMenuItem.PerformClick();
			} else if (e.ClickedItem.Equals(aboutToolStripButton)) {		// About Bible Memory
				helpAboutToolStripMenuItem.PerformClick();
			} else if (e.ClickedItem.Equals(exitToolStripButton)) {		// Exit
				gameExitToolStripMenuItem.PerformClick();
			}
		}
		
		private void newQuestionButton_Click(object sender, EventArgs e) {
			newQuestionButton.Enabled = false;
			// The index advances before ShowRecord, which reads the row at the new position.
			gameDataViewIndex++;
			
			ShowHandImage(false);
			ShowResultLabels(false);

			facePictureBox.Image = Resources.Face_Neutral;

			ShowRecord();
			EnableAnswerButtons(true);
			
			// The turn passes to the next player after the new question is shown. SetStatusBarText
			// then displays that player's name and totals.
			SwitchPlayers();
			
			gameTimeSeconds = 0;
			gameTimer.Enabled = true;
			
			SetStatusBarText();
		}
		
		/// <summary>
		/// Rows that the current filter hides keep whatever sort values they already had. The final
		/// sort by the column is what makes the view present rows in the shuffled order.
		/// </summary>
		private void RandomizeDataView(DataView dataView, string sortColumnName) {
			this.Cursor = Cursors.WaitCursor;

			int upperBound, lowerBound, random, temp;
			System.Random randomGenerator = new System.Random((int)DateTime.Now.Ticks);
			
			lowerBound = 0;
			upperBound = dataView.Count - 1;
			
			// Each row of the (filtered) view is first numbered by its position in the view, so the
			// shuffle starts from a known 0..n-1 ordering. The view is unsorted meanwhile, so that
			// the rows keep their places while their sort values change.
			dataView.Sort = string.Empty;
			for (int i = lowerBound; i <= upperBound; i++) {
				dataView[i].Row[sortColumnName] = i;
			}
			
			// The sort values are swapped between rows. Because the view is unsorted, indexes
			// still point to the same rows while this loop runs.
			for (int i = lowerBound; i <= upperBound; i++) {
				random = randomGenerator.Next(lowerBound, upperBound);
				temp = (int)dataView[i].Row[sortColumnName];
				dataView[i].Row[sortColumnName] = dataView[random].Row[sortColumnName];
				dataView[random].Row[sortColumnName] = temp;
			}
			
			dataView.Sort = sortColumnName;
			
			this.Cursor = Cursors.Default;
		}

		private void SetStatusBarText() {
			playerToolStripStatusLabel.Text = PlayerArray[playerArrayIndex].name;
			
			if (AppSettings.gameIsTimed == true) {
				timeToolStripStatusLabel.Text = "Time: " + gameTimeSeconds.ToString();
			} else {
				// Untimed games leave the time label blank rather than showing a frozen value.
				timeToolStripStatusLabel.Text = string.Empty;
			}
			
			scoreToolStripStatusLabel.Text = "Score: " + PlayerArray[playerArrayIndex].scoreTotal.ToString();
			percentToolStripStatusLabel.Text = PlayerArray[playerArrayIndex].answersPercent.ToString() + "%";
		}
		
		public void SetTimedGame(bool gameIsTimed) {
			//Store the new time game setting
			AppSettings.gameIsTimed = gameIsTimed;

			//Update the menu and toolbar to the new game state
			optionsTimedToolStripMenuItem.Checked = gameIsTimed;
			timedToolStripButton.Checked = gameIsTimed;

			SetStatusBarText();
		}

		/// <summary>
		/// When hands are shown, only the buttons whose text matches answer0 get a visible hand.
		/// </summary>
		private void ShowHandImage(bool showImage) {
			if (showImage == false) {
				hand0PictureBox.Visible = false;
				hand1PictureBox.Visible = false;
				hand2PictureBox.Visible = false;
				hand3PictureBox.Visible = false;
			} else {
				hand0PictureBox.Visible = answer0Button.Text == gameDataView[gameDataViewIndex]["answer0"].ToString();
				hand1PictureBox.Visible = answer1Button.Text == gameDataView[gameDataViewIndex]["answer0"].ToString();
				hand2PictureBox.Visible = answer2Button.Text == gameDataView[gameDataViewIndex]["answer0"].ToString();
				hand3PictureBox.Visible = answer3Button.Text == gameDataView[gameDataViewIndex]["answer0"].ToString();
			}
		}

		/// <summary>
		/// The four answers are copied out of the current row and shuffled in place before being
		/// put on the buttons. This way the correct answer0 can land on any button.
		/// </summary>
		private void ShowRecord() {
			string[] sortedAnswers = new string[NUM_ANSWERS];
			int low, high, random;
			string temp;

			System.Random randomGenerator = new System.Random((int)DateTime.Now.Ticks);
			
			low = 0;
			high = NUM_ANSWERS - 1;
			
			for (int iAnswer = low; iAnswer <= high; iAnswer++) {
				sortedAnswers[iAnswer] = gameDataView[gameDataViewIndex]["answer" + iAnswer.ToString()].ToString();
			}
			
			for (int iAnswer = low; iAnswer <= high; iAnswer++) {
				random = randomGenerator.Next(low, high);
				temp = sortedAnswers[iAnswer];
				sortedAnswers[iAnswer] = sortedAnswers[random];
				sortedAnswers[random] = temp;
			}
			
			// For example, index 0 with questionCount 10 reads "Question 1 of 10". The total shown
			// is the configured count, even when fewer rows match the filter.
			questionGroupBox.Text = "Question " + (gameDataViewIndex + 1).ToString() + " of " + AppSettings.questionCount.ToString();
			testamentLabel.Text = "Testament: " + AppSettings.testament;
			questionLabel.Text = gameDataView[gameDataViewIndex]["question"].ToString();
			answer0Button.Text = sortedAnswers[0];
			answer1Button.Text = sortedAnswers[1];
			answer2Button.Text = sortedAnswers[2];
			answer3Button.Text = sortedAnswers[3];
		}

		/// <summary>
		/// When hiding, only the visibility changes, and the old texts stay until the next answer
		/// overwrites them.
		/// </summary>
		private void ShowResultLabels(bool showLabels) {
			if (showLabels == true) {
				if (PlayerArray[playerArrayIndex].scoreCurrent > 0) {
					resultLabel.Text = "CORRECT";
				} else {
					resultLabel.Text = "WRONG";
				}
				
				referenceLabel.Text = gameDataView[gameDataViewIndex]["reference"].ToString();
				pointsLabel.Text = PlayerArray[playerArrayIndex].scoreCurrent + " Points";
			}
			
			resultLabel.Visible = showLabels;
			referenceLabel.Visible = showLabels;
			pointsLabel.Visible = showLabels;
		}
		
		/// <summary>
		/// The filter and shuffle come before ShowRecord, so the first question is read from the
		/// new order. InitScores runs after ShowRecord but before the first status bar update, so
		/// the display starts at zero. The timer is stopped while the seconds are reset, then
		/// restarted.
		/// </summary>
		public void StartNewGame() {
			playerArrayIndex = 0;
			
			gameDataViewIndex = 0;
			
			ShowHandImage(false);
			EnableAnswerButtons(true);
			ShowResultLabels(false);
			
			newQuestionButton.Enabled = false;

			facePictureBox.Image = Resources.Face_Neutral;

			FilterDataView();
			RandomizeDataView(gameDataView, "sort_order");
			ShowRecord();
			InitScores();
			
			gameTimer.Enabled = false;
			gameTimeSeconds = 0;
			
			SetStatusBarText();

			gameTimer.Enabled = true;
			isGameOver = false;
		}
		
		/// <summary>
		/// Round-robin turns. With playerCount 3, the index goes 0, 1, 2, then back to 0. With a
		/// count of 1 or less, it stays at 0.
		/// </summary>
		private void SwitchPlayers() {
			if (playerArrayIndex >= AppSettings.playerCount - 1) {
				playerArrayIndex = 0;
			} else {
				playerArrayIndex++;
			}
		}
	}
}
