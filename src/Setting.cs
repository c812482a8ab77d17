/*
 * Loads and saves the game's settings, player names and a ten-row high-score table under
 * HKEY_LOCAL_MACHINE. Settings are read into, and written from, MainForm's shared AppSettings and
 * PlayerArray. Both settings methods and GetScores get their key through GetRegistryKey, so a
 * missing key is created and every read falls back to its default. Each public method closes its
 * key and then Registry.LocalMachine.
 */
using System;
using Microsoft.Win32;
using System.Data;

namespace BibleMemory
{
	public sealed class Setting
	{
		private Setting() {}

		public static void GetAppSettings() 
		{
			RegistryKey rk = GetRegistryKey("Software\\Bible Memory\\Settings");
			// SetValue stores a bool as a string, so Convert.ToBoolean is used here rather than a
			// cast.
			MainForm.AppSettings.gameIsTimed = Convert.ToBoolean(rk.GetValue("Timed", false));
			MainForm.AppSettings.playerCount = (int)rk.GetValue("Player Count", 1);
			MainForm.AppSettings.questionCount = (int)rk.GetValue("Question Count", 1000);
			MainForm.AppSettings.testament = rk.GetValue("Testament", "Both").ToString();

			for (int i=0; i <= MainForm.PlayerArray.GetUpperBound(0); i++)
			{
				// The element is changed as a local and then stored back, so the change holds even
				// if PlayerStruct is a value type.
				MainForm.PlayerStruct player = MainForm.PlayerArray[i];
				// Value names count from 0 but default names from 1, so slot 0 defaults to "Player
				// 1".
				player.name = rk.GetValue("Player " + i.ToString(), "Player " + (i+1).ToString()).ToString();
				MainForm.PlayerArray[i] = player;
			}

			rk.Close();
			Registry.LocalMachine.Close();
		}

		private static RegistryKey GetRegistryKey(string subkey) {
			// The key is opened writable because the save methods also go through this helper.
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(subkey, true);
			if (rk == null)
				rk = Registry.LocalMachine.CreateSubKey(subkey);
			
			return rk;
		}

		public static DataView GetScores() 
		{
			RegistryKey rk = GetRegistryKey("Software\\Bible Memory\\Scores");
			
			DataTable scoreTable = new DataTable("scores");

			scoreTable.Columns.Add("date", Type.GetType("System.String"));
			scoreTable.Columns.Add("name", Type.GetType("System.String"));
			scoreTable.Columns.Add("percent", Type.GetType("System.Int32"));
			scoreTable.Columns.Add("score", Type.GetType("System.Int32"));
			scoreTable.Columns.Add("score_new", Type.GetType("System.String"));
			// There are always ten rows; absent entries become an empty name with zero percent and
			// score.
			for (int i=0; i < 10; i++)
			{
				DataRow myRow = scoreTable.NewRow();
				myRow["date"] = rk.GetValue("Date " + i.ToString(), "");
				myRow["name"] = rk.GetValue("Name " + i.ToString(), "");
				myRow["percent"] = rk.GetValue("Percent " + i.ToString(), 0);
				myRow["score"] = rk.GetValue("Score " + i.ToString(), 0);
				myRow["score_new"] = "F";
				scoreTable.Rows.Add(myRow);
			}

			rk.Close();
			Registry.LocalMachine.Close();
			return scoreTable.DefaultView;
		}

		public static void SaveAppSettings() {

				RegistryKey rk = GetRegistryKey("Software\\Bible Memory\\Settings");
				rk.SetValue("Timed", MainForm.AppSettings.gameIsTimed);
				rk.SetValue("Player Count", MainForm.AppSettings.playerCount);
				rk.SetValue("Question Count", MainForm.AppSettings.questionCount);
				rk.SetValue("Testament", MainForm.AppSettings.testament);

				for (int i=0; i <= MainForm.PlayerArray.GetUpperBound(0); i++) {
					rk.SetValue("Player " + i.ToString(), MainForm.PlayerArray[i].name);
				}

				rk.Close();
				Registry.LocalMachine.Close();
		}
		
		public static void SaveScores(DataView myDataView) {
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\Bible Memory", true);
            // The old subkey is dropped whole so that entries from earlier saves can't linger;
            // false means no error if it is absent.
            rk.DeleteSubKey("Scores", false);
            rk.Close();
            rk = Registry.LocalMachine.CreateSubKey("Software\\Bible Memory\\Scores");

            for (int i=0; i < myDataView.Count; i++) 
			{
				// Rows with a zero score are skipped. This can leave gaps in the numbering, which
				// GetScores fills with defaults.
				if ((int)myDataView[i]["score"] > 0) 
				{
					rk.SetValue("Date " + i.ToString(), myDataView[i]["date"]);
					rk.SetValue("Name " + i.ToString(), myDataView[i]["name"]);
					rk.SetValue("Percent " + i.ToString(), myDataView[i]["percent"]);
					rk.SetValue("Score " + i.ToString(), myDataView[i]["score"]);
				}
            }

            rk.Close();
            Registry.LocalMachine.Close();
        }
	}
}
