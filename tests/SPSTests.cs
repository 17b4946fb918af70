/*
 * Exercises the SPS window through its named controls, checking that currents, powers, voltage
 * presets, cable lengths and cross-sections feed the drop, load-voltage, total-current and battery
 * boxes. Each test opens a fresh form under a chosen culture, sets NumericUpDown, ComboBox or
 * RadioButton values, and reads the recalculated text back. The form is closed after every test.
 * Expected strings follow the culture's number format, so most use a dot and the Polish case uses
 * commas.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SPS.Tests
{
	/// <summary>
	/// Drives the window as a user would: controls found by name, values set, result boxes read.
	/// Expected figures come from the formulas in the code's comments.
	/// </summary>
	public class SPSTests : IDisposable
	{
		private SPS form;

		/// <summary>
		/// The culture is set before the form is built, so every number the form formats afterwards
		/// uses that culture's separator.
		/// </summary>
		private void Open(string culture = "")
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
			form = new SPS();
			form.Show();
		}

		/// <summary>
		/// Searches child controls at every depth. Indexing the first match throws if the name is
		/// not found, which fails the test.
		/// </summary>
		private T C<T>(string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		private string Text(string name)
		{
			return C<TextBox>(name).Text;
		}

		/// <summary>
		/// Output n's cable drop and the voltages left at the load on the supply and on battery.
		/// </summary>
		private void AssertOutput(int n, string drop, string onSupply, string onBattery)
		{
			Assert.Equal(drop, Text("SpadekVTxt" + n));
			Assert.Equal(onSupply, Text("NapiecieVTxt" + n));
			Assert.Equal(onBattery, Text("NapiecieLTxt" + n));
		}

		/// <summary>
		/// Assigning Value raises the control's change handler, so recalculation runs just as it
		/// would after a user edit.
		/// </summary>
		private void Set(string name, decimal value)
		{
			C<NumericUpDown>(name).Value = value;
		}

		/// <summary>
		/// xUnit builds a new instance for each test and disposes it afterwards, so each test's
		/// form is closed.
		/// </summary>
		public void Dispose()
		{
			form.Close();
		}

		[Fact]
		public void StartLoadsThe24VPresetTheCrossSectionsAndOutput1()
		{
			Open();
			Assert.True(C<RadioButton>("Radio24").Checked);
			Assert.Equal(27.2m, C<NumericUpDown>("NapiecieHUpDown").Value);
			Assert.Equal(23m, C<NumericUpDown>("NapiecieLUpDown").Value);
			for (int n = 1; n <= 12; n++)
				Assert.Equal(7, C<ComboBox>("PrzekrojCmb" + n).Items.Count);
			AssertOutput(1, "0.00", "27.20", "23.00");
			Assert.Equal("0.0", Text("PradSumaTxt"));
			Assert.Equal("1.2", Text("AkuPojMinTxt"));
			Assert.Equal("3.1", Text("AkuPojTxt"));
		}

		[Fact]
		public void CurrentGivesPowerTotalBatteryAndTheOutputsVoltages()
		{
			Open();
			Set("PradUpDown1", 2);
			Set("PradUpDown5", 10);
			// Power is current times the supply voltage: 2 × 27.2 = 54.4, and 10 × 27.2 = 272.
			Assert.Equal(54.4m, C<NumericUpDown>("MocUpDown1").Value);
			Assert.Equal(272m, C<NumericUpDown>("MocUpDown5").Value);
			// The total is the sum of the output currents: 2 + 10 = 12.
			Assert.Equal("12.0", Text("PradSumaTxt"));
			Assert.Equal("307.2", Text("AkuPojMinTxt"));
			Assert.Equal("387.1", Text("AkuPojTxt"));
			// No size chosen ("----"): 0.001 ohm per leg, 10 A drops 0.02 V.
			AssertOutput(5, "0.02", "27.18", "22.98");
		}

		[Fact]
		public void PowerGivesCurrentAndTotal()
		{
			Open();
			Set("MocUpDown3", 54.4m);
			Assert.Equal(2m, C<NumericUpDown>("PradUpDown3").Value);
			Assert.Equal("2.0", Text("PradSumaTxt"));
			// 1500 W at 27.2 V would be 55 A: the current stays at its 50 A maximum.
			Set("MocUpDown1", 1500);
			Assert.Equal(50m, C<NumericUpDown>("PradUpDown1").Value);
			Assert.Equal(1360m, C<NumericUpDown>("MocUpDown1").Value);
			// Output 3 still carries the 2 A set above, so the total is 50 + 2 = 52.
			Assert.Equal("52.0", Text("PradSumaTxt"));
		}

		[Fact]
		public void LengthChangesTheOutputsDrop()
		{
			Open();
			Set("PradUpDown2", 2);
			C<ComboBox>("PrzekrojCmb2").SelectedValue = 15;
			Set("DlugoscUpDown2", 20);
			// R = 2 * 20 * 1.68e-8 / 1.5e-6 = 0.448 ohm, at 2 A 0.896 V.
			AssertOutput(2, "0.90", "26.30", "22.10");
		}

		[Fact]
		public void CrossSectionIsReadUnderAPolishCulture()
		{
			Open("pl-PL");
			Set("PradUpDown1", 2);
			Set("DlugoscUpDown1", 10);
			C<ComboBox>("PrzekrojCmb1").SelectedValue = 15;
			AssertOutput(1, "0,45", "26,75", "22,55");
		}

		[Fact]
		public void SupplyVoltageChangesPowersAndLoadVoltagesNotCurrents()
		{
			Open();
			Set("PradUpDown1", 2);
			Set("PradUpDown4", 1);
			// With the currents held, the powers follow the new voltage: 2 × 24 = 48.
			Set("NapiecieHUpDown", 24);
			Assert.Equal(48m, C<NumericUpDown>("MocUpDown1").Value);
			Assert.Equal(24m, C<NumericUpDown>("MocUpDown4").Value);
			Assert.Equal(2m, C<NumericUpDown>("PradUpDown1").Value);
			Assert.Equal(1m, C<NumericUpDown>("PradUpDown4").Value);
			Assert.Equal("24.00", Text("NapiecieVTxt1"));
			Assert.Equal("24.00", Text("NapiecieVTxt4"));
		}

		[Fact]
		public void BatteryVoltageChangesTheBatteryLoadVoltages()
		{
			Open();
			Set("NapiecieLUpDown", 20);
			Assert.Equal("20.00", Text("NapiecieLTxt1"));
			Assert.Equal("20.00", Text("NapiecieLTxt12"));
			Assert.Equal("27.20", Text("NapiecieVTxt12"));
		}

		[Fact]
		public void PresetsSwitchBetween12And24V()
		{
			Open();
			Set("PradUpDown1", 2);
			C<RadioButton>("Radio12").Checked = true;
			Assert.Equal(13.6m, C<NumericUpDown>("NapiecieHUpDown").Value);
			Assert.Equal(11.5m, C<NumericUpDown>("NapiecieLUpDown").Value);
			// Current stays at 2 A, so the power becomes 2 × 13.6 = 27.2.
			Assert.Equal(27.2m, C<NumericUpDown>("MocUpDown1").Value);
			C<RadioButton>("Radio24").Checked = true;
			Assert.Equal(27.2m, C<NumericUpDown>("NapiecieHUpDown").Value);
			Assert.Equal(23m, C<NumericUpDown>("NapiecieLUpDown").Value);
			Assert.Equal(54.4m, C<NumericUpDown>("MocUpDown1").Value);
		}

		[Fact]
		public void HoldTimeChangesBothBatteryCapacities()
		{
			Open();
			Set("PradUpDown1", 2);
			Set("CzasPodtrzUpDown", 12);
			Assert.Equal("27.6", Text("AkuPojMinTxt"));
			Assert.Equal("35.6", Text("AkuPojTxt"));
		}

		[Fact]
		public void ButtonSavesPicturesOfThePanelBesideTheProgram()
		{
			Open();
			string[] files = { Path.Combine(Application.StartupPath, "SPS2.jpg"), Path.Combine(Application.StartupPath, "SPS3.jpg") };
			try
			{
				// Two clicks are expected to produce the two files listed above, one per click.
				C<Button>("button1").PerformClick();
				C<Button>("button1").PerformClick();
				foreach (string file in files)
				{
					byte[] head = File.ReadAllBytes(file);
					// 0xFF 0xD8 is the JPEG start-of-image marker.
					Assert.Equal(0xFF, head[0]);
					Assert.Equal(0xD8, head[1]);
				}
			}
			finally
			{
				// Runs even when an assertion fails, so no picture is left beside the program.
				foreach (string file in files)
					File.Delete(file);
			}
		}

		[Fact]
		public void DropAboveTheSupplyShowsTheSupplyAndNothingAtTheLoad()
		{
			Open();
			Set("PradUpDown6", 50);
			C<ComboBox>("PrzekrojCmb6").SelectedValue = 3;
			Set("DlugoscUpDown6", 500);
			// When the computed drop exceeds the supply, the drop box shows the full supply and
			// both load boxes show zero.
			AssertOutput(6, "27.20", "0.00", "0.00");
		}

		[Fact]
		public void CharacterTypedIntoACrossSectionListIsDiscarded()
		{
			Open();
			KeyPressEventArgs key = new KeyPressEventArgs('x');
			// OnKeyPress is protected, so it is called through reflection. A KeyChar of zero
			// afterwards means the handler swallowed the key.
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(C<ComboBox>("PrzekrojCmb1"), new object[] { key });
			Assert.Equal('\0', key.KeyChar);
		}
	}
}
