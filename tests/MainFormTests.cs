/*
 * Drives the real MainForm through its controls, menus, toolbar and status bar, and checks what
 * they show. SetUp empties the game's registry key and loads the embedded question data, so
 * helpers can find the row of the question on show and treat its answer0 as right and answer1 as
 * wrong. Settings and high scores are seeded by writing registry values before Start, and Restart
 * shows what a new window reads back. Every step that may open a modal dialog runs through
 * Dialogs, which answers each dialog from a timer and returns their texts for the assertions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace BibleMemory.Tests {

	/// <summary>
	/// Plays the real MainForm through its controls, each test from a fresh start with an empty
	/// registry key (MONO_REGISTRY_PATH points the registry at a temporary folder).
	/// </summary>
	[TestFixture]
	public class MainFormTests {
		/// <summary>
		/// Root of the game's settings under LocalMachine; SetRegistryValue writes to subkeys of it
		/// such as Settings and Scores.
		/// </summary>
		private const string KeyName = "Software\\Bible Memory";
		/// <summary>
		/// Read once when the class loads, in the current culture's short date format; high-score
		/// rows from games played in the tests are compared against it.
		/// </summary>
		private static readonly string Today = DateTime.Now.ToShortDateString();

		/// <summary>
		/// Filled in SetUp and searched by question text in ShownQuestion.
		/// </summary>
		private DataTable questions;
		/// <summary>
		/// The window under test; Start replaces it, and TearDown closes it if it is still open.
		/// </summary>
		private MainForm form;

		[SetUp]
		public void SetUp() {
			// The tests empty the game's registry key, so they run only on a registry of their own.
			Assert.IsNotNull(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "MONO_REGISTRY_PATH must name a fresh folder");
			// With false, a missing key raises no exception, so the first test on a fresh folder
			// passes this line.
			Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);

			// The questions as the program reads them, to know the right answer to the one on show.
			DataSet data = new DataSet();
			data.ReadXml(typeof(MainForm).Assembly.GetManifestResourceStream("BibleMemory.Data.xml"));
			// Only the first table is used; its rows carry the question, its four answers,
			// reference and testament columns that the tests read.
			questions = data.Tables[0];
		}

		[TearDown]
		public void TearDown() {
			if (form != null && !form.IsDisposed) {
				// Closed through Dialogs, so a dialog that closing might open is answered instead
				// of blocking the teardown.
				Dialogs(form.Close);
			}
		}

		// --- helpers ---

		private static void SetRegistryValue(string subkey, string name, object value) {
			// CreateSubKey opens the key if it already exists, so repeated calls add values to the
			// same subkey.
			Registry.LocalMachine.CreateSubKey(KeyName + "\\" + subkey).SetValue(name, value);
		}

		/// <summary>Starts the window as Main does; Show raises Load.</summary>
		private void Start() {
			form = new MainForm();
			form.Show();
			// Lets the messages queued by Show run before a test reads the controls.
			Application.DoEvents();
		}

		/// <summary>Exits through Game > Exit and starts again.</summary>
		private void Restart() {
			Dialogs(Menu("gameExitToolStripMenuItem").PerformClick);
			// The window must really be gone, so the new one can know earlier choices only through
			// what was saved.
			Assert.IsTrue(form.IsDisposed);
			Start();
		}

		private T Get<T>(string name) where T : Control {
			// Searches nested controls too; if the name is missing, indexing the empty result
			// throws and fails the test.
			return (T)form.Controls.Find(name, true)[0];
		}

		private string Text(string name) {
			return Get<Control>(name).Text;
		}

		/// <summary>A menu item; Mono's Items.Find does not look into the menus' drop-downs.</summary>
		private ToolStripMenuItem Menu(string name) {
			// Only one level of drop-downs is searched, so an item in a nested submenu would not
			// be found.
			foreach (ToolStripMenuItem menu in form.MainMenuStrip.Items) {
				if (menu.DropDownItems[name] != null) {
					return (ToolStripMenuItem)menu.DropDownItems[name];
				}
			}
			// An AssertionException makes NUnit report a failure with this message rather than an
			// error.
			throw new AssertionException("No menu item " + name);
		}

		private ToolStripItem Status(string name) {
			return Get<StatusStrip>("mainStatusStrip").Items[name];
		}

		/// <summary>
		/// A click on a toolbar button. Mono's ToolStripItem.PerformClick raises only the item's
		/// Click, not the toolbar's ItemClicked that a mouse click raises and MainForm handles.
		/// </summary>
		private void ClickToolbar(string name) {
			ToolStrip toolStrip = Get<ToolStrip>("mainToolStrip");
			// OnItemClicked is protected, so it is reached by reflection.
			MethodInfo onItemClicked = typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic);
			// Raises ItemClicked with the named item, as a mouse click would.
			onItemClicked.Invoke(toolStrip, new object[] {new ToolStripItemClickedEventArgs(toolStrip.Items[name])});
		}

		/// <summary>
		/// Runs the action and lists each modal dialog that it opens: ShowDialog and MessageBox.Show
		/// block this thread, so a timer notes each dialog, hands it to answer (by default a click
		/// on its OK button) and closes what that left open.
		/// </summary>
		private List<string> Dialogs(MethodInvoker action, Action<Form> answer = null) {
			// Descriptions in the order the dialogs were found.
			List<string> seen = new List<string>();
			// Dialogs already answered, so one that is still visible on a later tick is not
			// answered twice.
			List<Form> handled = new List<Form>();
			// A Windows Forms timer ticks on this thread's message loop, which the modal dialog's
			// own loop keeps pumping, so the handler runs while action is still blocked inside
			// ShowDialog or MessageBox.Show.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate {
				// A copy is iterated, because closing a dialog changes Application.OpenForms
				// during the loop.
				foreach (Form dialog in new ArrayList(Application.OpenForms)) {
					// The main window is not modal, so only dialogs are picked up.
					if (dialog.Modal && dialog.Visible && !handled.Contains(dialog)) {
						handled.Add(dialog);
						// Described before answering, so the text is what the user would have
						// seen.
						string text = Describe(dialog);
						if (answer != null) {
							answer(dialog);
						} else {
							((Button)dialog.AcceptButton).PerformClick();
						}
						// A button with a DialogResult ends the dialog; one that does not is noted.
						if (dialog.DialogResult == DialogResult.None) {
							// The marker makes exact-text assertions fail when a dialog did not
							// close itself.
							text += "\n[left open]";
							dialog.Close();
						}
						seen.Add(text);
					}
				}
			};
			// Started before the action, so a dialog opened at once is still caught; if the action
			// opens none, the list stays empty.
			timer.Start();
			try {
				action();
			} finally {
				// Disposed even when the action throws, so no timer is left answering dialogs in
				// later tests.
				timer.Dispose();
			}
			return seen;
		}

		/// <summary>The dialog's title and texts; a list's rows one a line, their cells joined by " ".</summary>
		private static string Describe(Form dialog) {
			// The type name tells the game's own forms apart from message boxes, e.g. "ScoresForm:
			// High Scores".
			StringBuilder text = new StringBuilder(dialog.GetType().Name + ": " + dialog.Text);
			foreach (Control control in dialog.Controls) {
				// Only direct children are visited, in Controls order; for AboutForm that gives
				// product, version, description, then OK.
				text.Append("\n" + control.Text);
				if (control is ListView) {
					foreach (ListViewItem item in ((ListView)control).Items) {
						List<string> cells = new List<string>();
						foreach (ListViewItem.ListViewSubItem cell in item.SubItems) {
							cells.Add(cell.Text);
						}
						// Cells are rank, name, score, percent and date, e.g. "1 Player 1 50 50% "
						// followed by the date; empty cells leave double spaces, as in "2  0 0% ".
						text.Append("\n" + string.Join(" ", cells.ToArray()));
					}
				}
			}
			return text.ToString();
		}

		private List<string> ShownAnswers() {
			List<string> shown = new List<string>();
			for (int i = 0; i < 4; i++) {
				// Kept in button order, so an index into this list is a button number.
				shown.Add(Text("answer" + i + "Button"));
			}
			return shown;
		}

		private static object[] AnswersOf(DataRow row) {
			// Compared with AreEquivalent, which ignores order, so the buttons may show the
			// answers in any order.
			return new object[] {row["answer0"], row["answer1"], row["answer2"], row["answer3"]};
		}

		private DataRow ShownQuestion() {
			foreach (DataRow row in questions.Rows) {
				// Matches on exact text; if two rows read the same, the first one wins.
				if ((string)row["question"] == Text("questionLabel")) {
					return row;
				}
			}
			throw new AssertionException("No question reads: " + Text("questionLabel"));
		}

		private int ButtonOf(string answer) {
			// IndexOf returns -1 when no button shows the text.
			int button = ShownAnswers().IndexOf(answer);
			if (button < 0) {
				throw new AssertionException("No button shows: " + answer);
			}
			return button;
		}

		/// <summary>Clicks the right answer, or a wrong one; returns the dialogs that this opens.</summary>
		private List<string> Answer(bool correct) {
			// answer0 is taken as the right answer and answer1 as a wrong one, as the CORRECT and
			// WRONG checks confirm.
			string answer = (string)ShownQuestion()[correct ? "answer0" : "answer1"];
			// Run through Dialogs because an answer can end the game and open the game-over and
			// score dialogs.
			return Dialogs(Get<Button>("answer" + ButtonOf(answer) + "Button").PerformClick);
		}

		private void NewQuestion() {
			Get<Button>("newQuestionButton").PerformClick();
		}

		private string StatusBar() {
			// Reads, e.g., "Player 1 | Score: 0 | 0%".
			return Status("playerToolStripStatusLabel").Text + " | " + Status("scoreToolStripStatusLabel").Text + " | " + Status("percentToolStripStatusLabel").Text;
		}

		private Color Face() {
			// Only the top-left pixel is read; the tests rely on the neutral, right and wrong
			// faces differing there.
			return ((Bitmap)Get<PictureBox>("facePictureBox").Image).GetPixel(0, 0);
		}

		private object Field(string name) {
			// Reads a private instance field of the form by reflection.
			return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		private void WaitForTime(int seconds) {
			// Waits up to the target plus five seconds, e.g. nine seconds for "Time: 4", before
			// the assertion below reports a timeout.
			DateTime limit = DateTime.Now.AddSeconds(seconds + 5);
			while (Status("timeToolStripStatusLabel").Text != "Time: " + seconds && DateTime.Now < limit) {
				// Pumping messages lets the form's own timer tick and update the label.
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			Assert.AreEqual("Time: " + seconds, Status("timeToolStripStatusLabel").Text);
		}

		// --- start, answer, new question, timed game, game over, new game, view, exit ---

		[Test]
		public void Start_ShowsTheFirstQuestionWithItsFourAnswersAndThePlayer() {
			Start();

			CollectionAssert.AreEquivalent(AnswersOf(ShownQuestion()), ShownAnswers());
			// With an empty registry, a game has 1000 questions, both testaments and a single
			// player named Player 1.
			Assert.AreEqual("Question 1 of 1000", Text("questionGroupBox"));
			Assert.AreEqual("Testament: Both", Text("testamentLabel"));
			Assert.AreEqual("Player 1 | Score: 0 | 0%", StatusBar());
			Assert.IsFalse(Get<Button>("newQuestionButton").Enabled);
		}

		[Test]
		public void Answer_ShowsResultReferencePointsHandAndFace() {
			Start();
			Color neutral = Face();
			DataRow row = ShownQuestion();
			// Noted before answering, since the hand must appear on this button.
			int right = ButtonOf((string)row["answer0"]);

			Answer(true);

			Assert.AreEqual("CORRECT", Text("resultLabel"));
			Assert.AreEqual(row["reference"], Text("referenceLabel"));
			// An untimed right answer is worth 50 points.
			Assert.AreEqual("50 Points", Text("pointsLabel"));
			// Only the button with the right answer shows its hand.
			for (int i = 0; i < 4; i++) {
				Assert.AreEqual(i == right, Get<PictureBox>("hand" + i + "PictureBox").Visible, "hand " + i);
			}
			Color smile = Face();
			Assert.AreNotEqual(neutral, smile);
			// One right answer out of one is 100%.
			Assert.AreEqual("Player 1 | Score: 50 | 100%", StatusBar());
			Assert.IsFalse(Get<Button>("answer0Button").Enabled);

			NewQuestion();
			right = ButtonOf((string)ShownQuestion()["answer0"]);
			Answer(false);

			Assert.AreEqual("WRONG", Text("resultLabel"));
			Assert.AreEqual("0 Points", Text("pointsLabel"));
			Assert.IsTrue(Get<PictureBox>("hand" + right + "PictureBox").Visible);
			// The wrong face differs from both the smiling one and the neutral one.
			Assert.AreNotEqual(smile, Face());
			Assert.AreNotEqual(neutral, Face());
			Assert.AreEqual("Player 1 | Score: 50 | 50%", StatusBar());

			// The percentage is truncated: 2 of 3 is 66%.
			NewQuestion();
			Answer(true);
			Assert.AreEqual("Player 1 | Score: 100 | 66%", StatusBar());
		}

		[Test]
		public void NewQuestion_ShowsTheNextQuestionAndClearsTheResult() {
			Start();
			Color neutral = Face();
			string first = Text("questionLabel");
			Answer(true);

			NewQuestion();

			// The counter advances while the total stays the same.
			Assert.AreEqual("Question 2 of 1000", Text("questionGroupBox"));
			Assert.AreNotEqual(first, Text("questionLabel"));
			CollectionAssert.AreEquivalent(AnswersOf(ShownQuestion()), ShownAnswers());
			Assert.IsTrue(Get<Button>("answer0Button").Enabled);
			Assert.IsFalse(Get<Button>("newQuestionButton").Enabled);
			Assert.IsFalse(Get<Label>("resultLabel").Visible);
			Assert.IsFalse(Get<PictureBox>("hand" + ButtonOf((string)ShownQuestion()["answer0"]) + "PictureBox").Visible);
			// The face goes back to neutral for the new question.
			Assert.AreEqual(neutral, Face());
		}

		[Test]
		public void TimedGame_TogglesFromMenuAndToolbar_AndScoresByTime() {
			Start();
			ToolStripButton timedButton = (ToolStripButton)Get<ToolStrip>("mainToolStrip").Items["timedToolStripButton"];
			// The time label is empty while the game is not timed.
			Assert.AreEqual("", Status("timeToolStripStatusLabel").Text);

			Menu("optionsTimedToolStripMenuItem").PerformClick();

			// The menu item and the toolbar button stay in step, whichever one is used.
			Assert.IsTrue(Menu("optionsTimedToolStripMenuItem").Checked);
			Assert.IsTrue(timedButton.Checked);
			StringAssert.StartsWith("Time: ", Status("timeToolStripStatusLabel").Text);
			Answer(true);
			// A timed answer given at once is worth 100 points, twice the untimed 50.
			Assert.AreEqual("100 Points", Text("pointsLabel"));

			ClickToolbar("timedToolStripButton");

			Assert.IsFalse(Menu("optionsTimedToolStripMenuItem").Checked);
			Assert.IsFalse(timedButton.Checked);
			NewQuestion();
			Answer(true);
			Assert.AreEqual("50 Points", Text("pointsLabel"));
			// Turning timing off also clears the time label.
			Assert.AreEqual("", Status("timeToolStripStatusLabel").Text);
		}

		[Test]
		public void TimedGame_PointsFallAtFourSevenAndTenSeconds() {
			// The saved Timed value makes the first question timed from the start.
			SetRegistryValue("Settings", "Timed", true);
			Start();
			string[] expected = {"75 Points", "50 Points", "25 Points"};
			// Pairs with expected: an answer given at 4 seconds scores 75, at 7 scores 50, at 10
			// scores 25.
			int[] seconds = {4, 7, 10};

			for (int i = 0; i < seconds.Length; i++) {
				if (i > 0) {
					NewQuestion();
				}
				WaitForTime(seconds[i]);
				Answer(true);
				Assert.AreEqual(expected[i], Text("pointsLabel"));
			}
		}

		[Test]
		public void GameOver_AfterTheQuestionCount_ShowsGameOverThenTheHighScores() {
			// A count of 2 ends the game after the second answer.
			SetRegistryValue("Settings", "Question Count", 2);
			Start();
			Assert.AreEqual("Question 1 of 2", Text("questionGroupBox"));
			// The first answer opens no dialog, because the game is not over yet.
			Assert.IsEmpty(Answer(true));
			NewQuestion();

			List<string> dialogs = Answer(false);

			Assert.AreEqual(2, dialogs.Count);
			Assert.AreEqual("MessageBoxForm: Bible Memory\nOK", dialogs[0]);
			StringAssert.StartsWith("ScoresForm: High Scores", dialogs[1]);
			// One right answer out of two gives 50 points and 50%.
			StringAssert.Contains("\n1 Player 1 50 50% " + Today + "\n", dialogs[1]);
			Assert.IsFalse(Get<Button>("newQuestionButton").Enabled);
		}

		[Test]
		public void GameOver_WithoutPoints_ShowsNoHighScores() {
			SetRegistryValue("Settings", "Question Count", 1);
			Start();

			List<string> dialogs = Answer(false);

			// With no points, the game-over message is the only dialog.
			Assert.AreEqual(new string[] {"MessageBoxForm: Bible Memory\nOK"}, dialogs.ToArray());
		}

		[Test]
		public void NewGame_FromMenuAndToolbar_AddsTheUnfinishedScoresAndStartsOver() {
			Start();
			Answer(true);

			List<string> dialogs = Dialogs(Menu("gameNewToolStripMenuItem").PerformClick);

			// A new game started with points on the board shows the score table once, then resets
			// the board.
			Assert.AreEqual(1, dialogs.Count);
			StringAssert.Contains("\n1 Player 1 50 100% " + Today + "\n", dialogs[0]);
			Assert.AreEqual("Question 1 of 1000", Text("questionGroupBox"));
			Assert.AreEqual("Player 1 | Score: 0 | 0%", StatusBar());
			Assert.IsTrue(Get<Button>("answer0Button").Enabled);
			Assert.IsFalse(Get<Label>("resultLabel").Visible);

			NewQuestion();
			Answer(true);
			NewQuestion();
			Answer(true);
			dialogs = Dialogs(delegate { ClickToolbar("newToolStripButton"); });

			// The later 100-point game ranks above the earlier 50, so the table is sorted by
			// score, highest first.
			StringAssert.Contains("\n1 Player 1 100 100% " + Today + "\n2 Player 1 50 100% " + Today + "\n", dialogs[0]);
			Assert.AreEqual("Player 1 | Score: 0 | 0%", StatusBar());
		}

		[Test]
		public void View_HidesAndShowsTheToolbarAndTheStatusBar() {
			Start();

			// Each View item toggles its bar and the item's check mark.
			Menu("viewToolbarToolStripMenuItem").PerformClick();
			Menu("viewStatusBarToolStripMenuItem").PerformClick();

			Assert.IsFalse(Get<ToolStrip>("mainToolStrip").Visible);
			Assert.IsFalse(Get<StatusStrip>("mainStatusStrip").Visible);
			Assert.IsFalse(Menu("viewToolbarToolStripMenuItem").Checked);

			Menu("viewToolbarToolStripMenuItem").PerformClick();
			Menu("viewStatusBarToolStripMenuItem").PerformClick();

			Assert.IsTrue(Get<ToolStrip>("mainToolStrip").Visible);
			Assert.IsTrue(Get<StatusStrip>("mainStatusStrip").Visible);
		}

		[Test]
		public void Exit_FromToolbarOrClosingTheWindow_SavesTheSettings() {
			Start();
			Menu("optionsTimedToolStripMenuItem").PerformClick();

			// Exit by the toolbar and reopen; the timed choice must come back.
			Dialogs(delegate { ClickToolbar("exitToolStripButton"); });
			Assert.IsTrue(form.IsDisposed);
			Start();

			Assert.IsTrue(Menu("optionsTimedToolStripMenuItem").Checked);
			// A reopened timed game starts its clock at 0.
			Assert.AreEqual("Time: 0", Status("timeToolStripStatusLabel").Text);

			Menu("optionsTimedToolStripMenuItem").PerformClick();
			// Closing the window itself, not through Exit, must save too, here the choice to turn
			// timing off.
			Dialogs(form.Close);
			Start();

			Assert.IsFalse(Menu("optionsTimedToolStripMenuItem").Checked);
		}

		// --- high scores ---

		[Test]
		public void HighScores_AfterAGame_AreListedAndLastAfterARestart() {
			SetRegistryValue("Settings", "Question Count", 1);
			Start();

			List<string> dialogs = Answer(true);

			// The second row has an empty name and date and zero score and percent, so the table
			// holds more rows than games played.
			string row = "\n1 Player 1 50 100% " + Today + "\n2  0 0% \n";
			StringAssert.Contains(row, dialogs[1]);
			// The menu and the toolbar show the same table text as the end of the game.
			Assert.AreEqual(dialogs[1], Dialogs(Menu("gameScoresToolStripMenuItem").PerformClick)[0]);
			Assert.AreEqual(dialogs[1], Dialogs(delegate { ClickToolbar("scoresToolStripButton"); })[0]);

			Restart();

			// The table is the same after a restart, so it was saved.
			Assert.AreEqual(dialogs[1], Dialogs(Menu("gameScoresToolStripMenuItem").PerformClick)[0]);
		}

		[Test]
		public void HighScores_AFullTableKeepsTheTenBest_Sorted() {
			SetRegistryValue("Settings", "Question Count", 1);
			// Ten saved scores, in no particular order, as the values "Date i", "Name i", "Percent
			// i" and "Score i" for i from 0 to 9.
			int[] scores = {300, 1000, 100, 700, 500, 900, 200, 800, 400, 600};
			for (int i = 0; i < scores.Length; i++) {
				SetRegistryValue("Scores", "Date " + i, "1/1/2026");
				SetRegistryValue("Scores", "Name " + i, "P" + scores[i]);
				SetRegistryValue("Scores", "Percent " + i, 90);
				SetRegistryValue("Scores", "Score " + i, scores[i]);
			}
			Start();

			// Only the game-over message opens: 50 points is below all ten saved scores, so no
			// score table appears.
			Assert.AreEqual(1, Answer(true).Count);
			string list = Dialogs(Menu("gameScoresToolStripMenuItem").PerformClick)[0];

			StringAssert.Contains("\n1 P1000 1000 90% 1/1/2026\n2 P900 900 90% 1/1/2026\n", list);
			StringAssert.EndsWith("\n10 P100 100 90% 1/1/2026", list);
			StringAssert.DoesNotContain("Player 1", list);
		}

		// --- options ---

		[Test]
		public void Players_TwoNamedPlayersTakeTurns_AndTheNamesLast() {
			Start();
			bool onPlayersTab = false;
			// The answer sets two players with names and presses OK while the dialog is open.
			Dialogs(Menu("optionsPlayersToolStripMenuItem").PerformClick, delegate(Form options) {
				// Checked inside the answer, while the dialog is still open, to show the Players
				// menu item opens on its tab.
				onPlayersTab = ((OptionForm)options).OptionsTabControl.SelectedTab == ((OptionForm)options).PlayersTabPage;
				((NumericUpDown)options.Controls.Find("playerCountNumericUpDown", true)[0]).Value = 2;
				options.Controls.Find("player0TextBox", true)[0].Text = "Anna";
				options.Controls.Find("player1TextBox", true)[0].Text = "Ben";
				((Button)options.Controls.Find("okButton", true)[0]).PerformClick();
			});

			Assert.IsTrue(onPlayersTab);
			Assert.AreEqual("Anna | Score: 0 | 0%", StatusBar());
			Answer(true);
			Assert.AreEqual("Anna | Score: 50 | 100%", StatusBar());
			// Each new question passes the turn to the next player, who keeps a separate score.
			NewQuestion();
			Assert.AreEqual("Ben | Score: 0 | 0%", StatusBar());
			Answer(false);
			Assert.AreEqual("Ben | Score: 0 | 0%", StatusBar());
			NewQuestion();
			Assert.AreEqual("Anna | Score: 50 | 100%", StatusBar());

			Restart();

			// Count and names survive a restart; scores do not.
			Assert.AreEqual("Anna | Score: 0 | 0%", StatusBar());
			string shown = null;
			Dialogs(delegate { ClickToolbar("playersToolStripButton"); }, delegate(Form options) {
				shown = ((NumericUpDown)options.Controls.Find("playerCountNumericUpDown", true)[0]).Value + " " + options.Controls.Find("player1TextBox", true)[0].Text;
				options.Controls.Find("player0TextBox", true)[0].Text = "Changed";
				((Button)options.Controls.Find("cancelButton", true)[0]).PerformClick();
			});
			// The dialog showed the saved count and second name; Cancel then left the edited first
			// name unsaved.
			Assert.AreEqual("2 Ben", shown);
			Assert.AreEqual("Anna", Status("playerToolStripStatusLabel").Text);
		}

		[Test]
		public void Testament_NewAsksOnlyNewTestamentQuestions_AndTheChoiceLasts() {
			Start();
			bool onTestamentTab = false;
			Dialogs(delegate { ClickToolbar("testamentToolStripButton"); }, delegate(Form options) {
				onTestamentTab = ((OptionForm)options).OptionsTabControl.SelectedTab == ((OptionForm)options).TestamentTabPage;
				((RadioButton)options.Controls.Find("newRadioButton", true)[0]).Checked = true;
				((Button)options.Controls.Find("okButton", true)[0]).PerformClick();
			});

			Assert.IsTrue(onTestamentTab);
			Assert.AreEqual("Testament: New", Text("testamentLabel"));
			int count = questions.Select("testament = 'New'").Length;
			// There must be fewer New Testament questions than questions in all, so that the
			// filter is actually tested.
			Assert.That(count, Is.LessThan(questions.Rows.Count));
			List<string> asked = new List<string>();
			for (int i = 0; i < count; i++) {
				if (i > 0) {
					NewQuestion();
				}
				Assert.AreEqual("New", ShownQuestion()["testament"]);
				asked.Add(Text("questionLabel"));
				List<string> dialogs = Answer(true);
				// The game lasts exactly as many questions as the filter keeps, ending with a
				// dialog only after the last one.
				Assert.AreEqual(i == count - 1, dialogs.Count > 0, "game over after the last New Testament question only");
			}
			// No question is asked twice within the filtered game.
			CollectionAssert.AllItemsAreUnique(asked);

			Restart();

			Assert.AreEqual("Testament: New", Text("testamentLabel"));
			Assert.AreEqual("New", ShownQuestion()["testament"]);
		}

		[Test]
		public void Testament_AFilteredGameShufflesTheRowsOfTheView() {
			// Starting from a saved Old, then switching to New, makes the view filter again.
			SetRegistryValue("Settings", "Testament", "Old");
			Start();
			Dialogs(Menu("optionsTestamentToolStripMenuItem").PerformClick, delegate(Form options) {
				((RadioButton)options.Controls.Find("newRadioButton", true)[0]).Checked = true;
				((Button)options.Controls.Find("okButton", true)[0]).PerformClick();
			});

			DataView view = (DataView)Field("gameDataView");
			List<int> order = new List<int>();
			foreach (DataRowView row in view) {
				Assert.AreEqual("New", row["testament"]);
				order.Add((int)row["sort_order"]);
			}
			List<int> expected = new List<int>();
			for (int i = 0; i < view.Count; i++) {
				expected.Add(i);
			}
			// sort_order runs 0, 1, 2 ... in view order, so it is numbered over the filtered rows
			// only.
			Assert.AreEqual(expected, order);
		}

		// --- about ---

		[Test]
		public void About_OpensFromMenuAndToolbar_ShowingNameAndVersion() {
			Start();

			List<string> dialogs = Dialogs(Menu("helpAboutToolStripMenuItem").PerformClick);
			dialogs.AddRange(Dialogs(delegate { ClickToolbar("aboutToolStripButton"); }));

			Assert.AreEqual(2, dialogs.Count);
			// The menu and the toolbar open the same dialog.
			Assert.AreEqual(dialogs[0], dialogs[1]);
			// The version line comes from AssemblyVersion 1.0.0.0.
			StringAssert.StartsWith("AboutForm: About Bible Memory\nBible Memory\nVersion 1.0.0.0\n", dialogs[0]);
			// OK closed each About dialog; none remains open.
			foreach (Form open in Application.OpenForms) {
				Assert.IsFalse(open is AboutForm);
			}
		}
	}
}
