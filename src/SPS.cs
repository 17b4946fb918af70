/*
 * Backs a form that works out values for up to twelve supply outputs. For each output it keeps a
 * current, a cable cross-section picked from a bound combo box, and the description and ID of that
 * cable, and it shows power as current times the shared voltage Napiecie. RuryWypelnij builds one
 * table of copper cross-sections, copies it for every combo box and binds each one. SPS_Load runs
 * it, reads the two voltages, prepares output 1 and only then sets loaded, which the cross-section
 * handlers check before doing anything. Each current handler refreshes its output's power field
 * and the sum of all twelve currents, then calls AkuUpdate and that output's OutNCalc. KabelRes
 * and KabelSpadek turn length and cross-section into resistance and resistance into a voltage
 * drop.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace SPS
{
	public partial class SPS : System.Windows.Forms.Form
	{
		/// <summary>
		/// Przekroj1 to Przekroj12 hold the PRZEKROJ value of the row chosen in the matching combo
		/// box. They start at zero, the same value as the "----" row that is current right after
		/// binding.
		/// </summary>
		private decimal Przekroj1 = new decimal();
		private decimal Przekroj2 = new decimal();
		private decimal Przekroj3 = new decimal();
		private decimal Przekroj4 = new decimal();
		private decimal Przekroj5 = new decimal();
		private decimal Przekroj6 = new decimal();
		private decimal Przekroj7 = new decimal();
		private decimal Przekroj8 = new decimal();
		private decimal Przekroj9 = new decimal();
		private decimal Przekroj10 = new decimal();
		private decimal Przekroj11 = new decimal();
		private decimal Przekroj12 = new decimal();
		/// <summary>
		/// Prad1 to Prad12 hold each output's current, copied from its PradUpDown control by the
		/// matching handler. An output whose control has not changed since start still counts as
		/// 0.0 in PradSuma, except Prad1, which SPS_Load sets.
		/// </summary>
		private double Prad1 = 0.0;
		private double Prad2 = 0.0;
		private double Prad3 = 0.0;
		private double Prad4 = 0.0;
		private double Prad5 = 0.0;
		private double Prad6 = 0.0;
		private double Prad7 = 0.0;
		private double Prad8 = 0.0;
		private double Prad9 = 0.0;
		private double Prad10 = 0.0;
		private double Prad11 = 0.0;
		private double Prad12 = 0.0;
		private double Res1 = 0;
		private double Res2 = 0;
		private double Res3 = 0;
		private double Res4 = 0;
		private double Res5 = 0;
		private double Res6 = 0;
		private double Res7 = 0;
		private double Res8 = 0;
		private double Res9 = 0;
		private double Res10 = 0;
		private double Res11 = 0;
		private double Res12 = 0;

		/// <summary>
		/// One table per combo box. RuryWypelnij fills PrzekDT1 and replaces the other eleven with
		/// copies of it, so the empty tables created here for 2 to 12 are discarded.
		/// </summary>
		private DataTable PrzekDT1 = new DataTable();
		private DataTable PrzekDT2 = new DataTable();
		private DataTable PrzekDT3 = new DataTable();
		private DataTable PrzekDT4 = new DataTable();
		private DataTable PrzekDT5 = new DataTable();
		private DataTable PrzekDT6 = new DataTable();
		private DataTable PrzekDT7 = new DataTable();
		private DataTable PrzekDT8 = new DataTable();
		private DataTable PrzekDT9 = new DataTable();
		private DataTable PrzekDT10 = new DataTable();
		private DataTable PrzekDT11 = new DataTable();
		private DataTable PrzekDT12 = new DataTable();

		/// <summary>
		/// Set to true only at the end of SPS_Load. While it is false, the cross-section handlers
		/// return at once, so selection events raised during binding change no state.
		/// </summary>
		private bool loaded = false;
		/// <summary>
		/// Used in KabelRes as the resistivity term of length × ResCu / area, with the area
		/// converted to square metres.
		/// </summary>
		private const double ResCu = 0.0000000168;
		/// <summary>
		/// Napiecie and NapiecieL are read from NapiecieHUpDown and NapiecieLUpDown in SPS_Load.
		/// Every MocCalc call here passes Napiecie.
		/// </summary>
		private double Napiecie;
		private double NapiecieL;
		/// <summary>
		/// Kabel_Opis1 to Kabel_Opis12 take the OPIS text of the chosen row. They stay empty until
		/// the first selection after loading.
		/// </summary>
		private string Kabel_Opis1 = "";
		private string Kabel_Opis2 = "";
		private string Kabel_Opis3 = "";
		private string Kabel_Opis4 = "";
		private string Kabel_Opis5 = "";
		private string Kabel_Opis6 = "";
		private string Kabel_Opis7 = "";
		private string Kabel_Opis8 = "";
		private string Kabel_Opis9 = "";
		private string Kabel_Opis10 = "";
		private string Kabel_Opis11 = "";
		private string Kabel_Opis12 = "";
		/// <summary>
		/// Kabel_Index1 to Kabel_Index12 store the chosen ID as text. The initial "0" equals the ID
		/// of the "----" row.
		/// </summary>
		private string Kabel_Index1 = "0";
		private string Kabel_Index2 = "0";
		private string Kabel_Index3 = "0";
		private string Kabel_Index4 = "0";
		private string Kabel_Index5 = "0";
		private string Kabel_Index6 = "0";
		private string Kabel_Index7 = "0";
		private string Kabel_Index8 = "0";
		private string Kabel_Index9 = "0";
		private string Kabel_Index10 = "0";
		private string Kabel_Index11 = "0";
		private string Kabel_Index12 = "0";
		private int ImageCnt = 1;

		/// <summary>
		/// Ends with the directory separator, so a file name can be appended directly.
		/// </summary>
		private readonly string ImagePath = Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
		/// <summary>
		/// Rebuilt from all twelve Prad fields on every current change instead of being adjusted by
		/// a difference, so a repeated event for the same value leaves the total the same.
		/// </summary>
		private double PradSuma = 0;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.ComboBox PrzekrojCmb1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox SpadekVTxt1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown PradUpDown1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox NapiecieVTxt1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox NapiecieVTxt2;
		private System.Windows.Forms.NumericUpDown PradUpDown2;
		private System.Windows.Forms.TextBox SpadekVTxt2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ComboBox PrzekrojCmb2;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown2;
		private System.Windows.Forms.TextBox NapiecieVTxt3;
		private System.Windows.Forms.NumericUpDown PradUpDown3;
		private System.Windows.Forms.TextBox SpadekVTxt3;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.ComboBox PrzekrojCmb3;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown3;
		private System.Windows.Forms.TextBox NapiecieVTxt4;
		private System.Windows.Forms.NumericUpDown PradUpDown4;
		private System.Windows.Forms.TextBox SpadekVTxt4;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.ComboBox PrzekrojCmb4;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown4;
		private System.Windows.Forms.TextBox NapiecieVTxt5;
		private System.Windows.Forms.NumericUpDown PradUpDown5;
		private System.Windows.Forms.TextBox SpadekVTxt5;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.ComboBox PrzekrojCmb5;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown5;
		private System.Windows.Forms.TextBox NapiecieVTxt6;
		private System.Windows.Forms.NumericUpDown PradUpDown6;
		private System.Windows.Forms.TextBox SpadekVTxt6;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.ComboBox PrzekrojCmb6;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown6;
		private System.Windows.Forms.TextBox NapiecieVTxt7;
		private System.Windows.Forms.NumericUpDown PradUpDown7;
		private System.Windows.Forms.TextBox SpadekVTxt7;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.ComboBox PrzekrojCmb7;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown7;
		private System.Windows.Forms.TextBox NapiecieVTxt8;
		private System.Windows.Forms.NumericUpDown PradUpDown8;
		private System.Windows.Forms.TextBox SpadekVTxt8;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.ComboBox PrzekrojCmb8;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown8;
		private System.Windows.Forms.TextBox NapiecieVTxt9;
		private System.Windows.Forms.NumericUpDown PradUpDown9;
		private System.Windows.Forms.TextBox SpadekVTxt9;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.ComboBox PrzekrojCmb9;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown9;
		private System.Windows.Forms.TextBox NapiecieVTxt10;
		private System.Windows.Forms.NumericUpDown PradUpDown10;
		private System.Windows.Forms.TextBox SpadekVTxt10;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.ComboBox PrzekrojCmb10;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown10;
		private System.Windows.Forms.TextBox NapiecieVTxt11;
		private System.Windows.Forms.NumericUpDown PradUpDown11;
		private System.Windows.Forms.TextBox SpadekVTxt11;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.ComboBox PrzekrojCmb11;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown11;
		private System.Windows.Forms.TextBox NapiecieVTxt12;
		private System.Windows.Forms.NumericUpDown PradUpDown12;
		private System.Windows.Forms.TextBox SpadekVTxt12;
		private System.Windows.Forms.PictureBox pictureBox12;
		private System.Windows.Forms.ComboBox PrzekrojCmb12;
		private System.Windows.Forms.NumericUpDown DlugoscUpDown12;
		private System.Windows.Forms.PictureBox pictureBox13;
		private System.Windows.Forms.TextBox PradSumaTxt;
		private System.Windows.Forms.NumericUpDown NapiecieHUpDown;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown NapiecieLUpDown;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown MocUpDown12;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown MocUpDown1;
		private System.Windows.Forms.NumericUpDown MocUpDown11;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.NumericUpDown MocUpDown10;
		private System.Windows.Forms.NumericUpDown MocUpDown2;
		private System.Windows.Forms.NumericUpDown MocUpDown9;
		private System.Windows.Forms.NumericUpDown MocUpDown3;
		private System.Windows.Forms.NumericUpDown MocUpDown8;
		private System.Windows.Forms.NumericUpDown MocUpDown4;
		private System.Windows.Forms.NumericUpDown MocUpDown7;
		private System.Windows.Forms.NumericUpDown MocUpDown5;
		private System.Windows.Forms.NumericUpDown MocUpDown6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox NapiecieLTxt12;
		private System.Windows.Forms.TextBox NapiecieLTxt11;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox NapiecieLTxt1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox NapiecieLTxt10;
		private System.Windows.Forms.TextBox NapiecieLTxt2;
		private System.Windows.Forms.TextBox NapiecieLTxt9;
		private System.Windows.Forms.TextBox NapiecieLTxt3;
		private System.Windows.Forms.TextBox NapiecieLTxt8;
		private System.Windows.Forms.TextBox NapiecieLTxt4;
		private System.Windows.Forms.TextBox NapiecieLTxt7;
		private System.Windows.Forms.TextBox NapiecieLTxt5;
		private System.Windows.Forms.TextBox NapiecieLTxt6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton Radio24;
		private System.Windows.Forms.RadioButton Radio12;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown CzasPodtrzUpDown;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox AkuPojTxt;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox AkuPojMinTxt;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.PictureBox pictureBox14;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		
		/// <summary>
		/// Builds only the controls here; the tables, the bindings and the first calculations wait
		/// for SPS_Load.
		/// </summary>
		public SPS()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Builds the cross-section table and binds a separate copy to each of the twelve combo
		/// boxes. It must run once only: a second call would add the same column names to PrzekDT1
		/// again, and DataColumnCollection rejects duplicate names.
		/// </summary>
		private void RuryWypelnij()
		{
			// The column order matters, because the handlers read PRZEKROJ at index 2 and OPIS at
			// index 3 by position.
			PrzekDT1.Columns.Add("ID", typeof(int));
			PrzekDT1.Columns.Add("TYP", typeof(string));
			PrzekDT1.Columns.Add("PRZEKROJ", typeof(decimal));
			PrzekDT1.Columns.Add("OPIS", typeof(string));

			// The first row is a placeholder with ID 0 and cross-section 0. Choosing it sends a
			// zero to KabelRes, which then returns its fixed 0.001 instead of dividing by zero.
			PrzekDT1.Rows.Add(0, "----", 0, "mm2");
			// IDs are the ValueMember keys that the handlers filter on with "ID=" plus the
			// selected value, so each one must stay unique within the table.
			PrzekDT1.Rows.Add(3, "CU", 0.35, "0.35");
			PrzekDT1.Rows.Add(5, "CU", 0.50, "0.5");
			PrzekDT1.Rows.Add(7, "CU", 0.75, "0.75");
			PrzekDT1.Rows.Add(10, "CU", 1, "1.0");
			PrzekDT1.Rows.Add(15, "CU", 1.50, "1.5");
			PrzekDT1.Rows.Add(25, "CU", 2.50, "2.5");

			// Copy gives each combo box its own table with the same columns and rows. Combo boxes
			// bound to one shared table would share a CurrencyManager, so changing one selection
			// would move them all.
			PrzekDT2 = PrzekDT1.Copy();
			PrzekDT3 = PrzekDT1.Copy();
			PrzekDT4 = PrzekDT1.Copy();
			PrzekDT5 = PrzekDT1.Copy();
			PrzekDT6 = PrzekDT1.Copy();
			PrzekDT7 = PrzekDT1.Copy();
			PrzekDT8 = PrzekDT1.Copy();
			PrzekDT9 = PrzekDT1.Copy();
			PrzekDT10 = PrzekDT1.Copy();
			PrzekDT11 = PrzekDT1.Copy();
			PrzekDT12 = PrzekDT1.Copy();

			PrzekrojCmb1.DisplayMember = "OPIS";
			PrzekrojCmb1.ValueMember = "ID";
			// Assigning DataSource makes the first row current and can raise SelectedIndexChanged.
			// The loaded check in the handlers keeps those events from acting.
			PrzekrojCmb1.DataSource = PrzekDT1;

			PrzekrojCmb2.DisplayMember = "OPIS";
			PrzekrojCmb2.ValueMember = "ID";
			PrzekrojCmb2.DataSource = PrzekDT2;

			PrzekrojCmb3.DisplayMember = "OPIS";
			PrzekrojCmb3.ValueMember = "ID";
			PrzekrojCmb3.DataSource = PrzekDT3;

			PrzekrojCmb4.DisplayMember = "OPIS";
			PrzekrojCmb4.ValueMember = "ID";
			PrzekrojCmb4.DataSource = PrzekDT4;

			PrzekrojCmb5.DisplayMember = "OPIS";
			PrzekrojCmb5.ValueMember = "ID";
			PrzekrojCmb5.DataSource = PrzekDT5;

			PrzekrojCmb6.DisplayMember = "OPIS";
			PrzekrojCmb6.ValueMember = "ID";
			PrzekrojCmb6.DataSource = PrzekDT6;

			PrzekrojCmb7.DisplayMember = "OPIS";
			PrzekrojCmb7.ValueMember = "ID";
			PrzekrojCmb7.DataSource = PrzekDT7;

			PrzekrojCmb8.DisplayMember = "OPIS";
			PrzekrojCmb8.ValueMember = "ID";
			PrzekrojCmb8.DataSource = PrzekDT8;

			PrzekrojCmb9.DisplayMember = "OPIS";
			PrzekrojCmb9.ValueMember = "ID";
			PrzekrojCmb9.DataSource = PrzekDT9;

			PrzekrojCmb10.DisplayMember = "OPIS";
			PrzekrojCmb10.ValueMember = "ID";
			PrzekrojCmb10.DataSource = PrzekDT10;

			PrzekrojCmb11.DisplayMember = "OPIS";
			PrzekrojCmb11.ValueMember = "ID";
			PrzekrojCmb11.DataSource = PrzekDT11;

			PrzekrojCmb12.DisplayMember = "OPIS";
			PrzekrojCmb12.ValueMember = "ID";
			PrzekrojCmb12.DataSource = PrzekDT12;
		}
		/// <summary>
		/// After loading, finds the chosen row by its ID and copies its cross-section, description
		/// and ID into output 1's fields, then calls Out1Calc. Example: picking "1.5" gives
		/// SelectedValue 15 and the filter "ID=15", which sets Przekroj1 = 1.5, Kabel_Opis1 = "1.5"
		/// and Kabel_Index1 = "15".
		/// </summary>
		private void Przekroj1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb1.SelectedValue.ToString();
				// With unique IDs the array holds one row. If no row matched, the three fields
				// would keep their old values, but Out1Calc would still run.
				DataRow[] rekords = PrzekDT1.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					// PRZEKROJ is read through its string form and zz_StringTool.GetDecimal, not
					// cast straight to decimal.
					Przekroj1 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis1 = rekords[i][3].ToString();
					Kabel_Index1 = selectedId;
				}
				Out1Calc();
			}
		}

		/// <summary>
		/// Same steps as the output 1 handler, filling Przekroj2, Kabel_Opis2 and Kabel_Index2 from
		/// PrzekDT2 and then calling Out2Calc.
		/// </summary>
		private void Przekroj2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb2.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT2.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj2 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis2 = rekords[i][3].ToString();
					Kabel_Index2 = selectedId;
				}
				Out2Calc();
			}	
		}

		/// <summary>
		/// Output 3 version of the same lookup, reading PrzekDT3 and ending with Out3Calc.
		/// </summary>
		private void Przekroj3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb3.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT3.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj3 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis3 = rekords[i][3].ToString();
					Kabel_Index3 = selectedId;
				}
				Out3Calc();
			}	
		}

		/// <summary>
		/// Output 4 version, reading PrzekDT4 and ending with Out4Calc.
		/// </summary>
		private void Przekroj4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb4.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT4.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj4 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis4 = rekords[i][3].ToString();
					Kabel_Index4 = selectedId;
				}
				Out4Calc();
			}	
		}

		/// <summary>
		/// Output 5 version, reading PrzekDT5 and ending with Out5Calc.
		/// </summary>
		private void Przekroj5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb5.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT5.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj5 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis5 = rekords[i][3].ToString();
					Kabel_Index5 = selectedId;
				}
				Out5Calc();
			}
		}

		/// <summary>
		/// Output 6 version, reading PrzekDT6 and ending with Out6Calc.
		/// </summary>
		private void Przekroj6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb6.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT6.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj6 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis6 = rekords[i][3].ToString();
					Kabel_Index6 = selectedId;
				}
				Out6Calc();
			}
		}

		/// <summary>
		/// Output 7 version, reading PrzekDT7 and ending with Out7Calc.
		/// </summary>
		private void Przekroj7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb7.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT7.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj7 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis7 = rekords[i][3].ToString();
					Kabel_Index7 = selectedId;
				}
				Out7Calc();
			}
		}

		/// <summary>
		/// Output 8 version, reading PrzekDT8 and ending with Out8Calc.
		/// </summary>
		private void Przekroj8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb8.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT8.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj8 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis8 = rekords[i][3].ToString();
					Kabel_Index8 = selectedId;
				}
				Out8Calc();
			}
		}

		/// <summary>
		/// Output 9 version, reading PrzekDT9 and ending with Out9Calc.
		/// </summary>
		private void Przekroj9_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb9.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT9.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj9 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis9 = rekords[i][3].ToString();
					Kabel_Index9 = selectedId;
				}
				Out9Calc();
			}
		}

		/// <summary>
		/// Output 10 version, reading PrzekDT10 and ending with Out10Calc.
		/// </summary>
		private void Przekroj10_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb10.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT10.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj10 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis10 = rekords[i][3].ToString();
					Kabel_Index10 = selectedId;
				}
				Out10Calc();
			}	
		}

		/// <summary>
		/// Output 11 version, reading PrzekDT11 and ending with Out11Calc.
		/// </summary>
		private void Przekroj11_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb11.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT11.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj11 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis11 = rekords[i][3].ToString();
					Kabel_Index11 = selectedId;
				}
				Out11Calc();
			}
		}

		/// <summary>
		/// Output 12 version, reading PrzekDT12 and ending with Out12Calc.
		/// </summary>
		private void Przekroj12_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (loaded == true)
			{
				string selectedId = PrzekrojCmb12.SelectedValue.ToString();
				DataRow[] rekords = PrzekDT12.Select("ID=" + selectedId);
				for (int i = 0; i < rekords.Length; i++)
				{
					Przekroj12 = zz_StringTool.GetDecimal(rekords[i][2].ToString());
					Kabel_Opis12 = rekords[i][3].ToString();
					Kabel_Index12 = selectedId;
				}
				Out12Calc();
			}
		}

		/// <summary>
		/// Sets up the form in a fixed order: bind the combo boxes first, read the voltages,
		/// prepare output 1 exactly as PradUpDown1_ValueChanged does, and only then enable the
		/// cross-section handlers.
		/// </summary>
		private void SPS_Load(object sender, System.EventArgs e)
		{
			RuryWypelnij();
			// The voltages must be read before MocCalc, because MocCalc multiplies by Napiecie,
			// which is still 0 until this line.
			Napiecie = Convert.ToDouble(NapiecieHUpDown.Value);
			NapiecieL = Convert.ToDouble(NapiecieLUpDown.Value);
			// Only output 1 is prepared here. Prad2 to Prad12 remain 0, so at this point PradSuma
			// equals Prad1.
			MocUpDown1.Value = MocCalc(Convert.ToDouble(PradUpDown1.Value), Napiecie);
			Prad1 = Convert.ToDouble(PradUpDown1.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out1Calc();
			// Set last. Przekroj1 keeps its initial 0, which matches the "----" row, rather than
			// being read from the bound row.
			loaded = true;
		}
		/// <summary>
		/// Power is current times voltage, so 2 A at 12 V gives 24. The result is assigned to a
		/// NumericUpDown Value, which throws ArgumentOutOfRangeException if it falls outside that
		/// control's Minimum to Maximum range.
		/// </summary>
		private decimal MocCalc(double prad, double napiecie)
		{
			return Convert.ToDecimal(prad * napiecie);
		}
		/// <summary>
		/// I = P / U, for example 24 W at 12 V gives 2 A. With U = 0 the double division yields
		/// Infinity or NaN, and Convert.ToDecimal then throws OverflowException. A current above
		/// the Prad controls' common Maximum is held at it, as the controls hold a typed value.
		/// </summary>
		private decimal PradCalcP(double moc,double napiecie)
		{
			return Math.Min(Convert.ToDecimal(moc / napiecie), PradUpDown1.Maximum);
		}
		/// <summary>
		/// Resistance is length × ResCu / area. Example: length 10 with cross-section 1.5 gives 10
		/// × 0.0000000168 / 0.0000015 = 0.112.
		/// </summary>
		private double KabelRes(double dlugosc, double przekroj)
		{
			// Returned unchanged when the cross-section is zero (the "----" row), so the division
			// below never runs with a zero divisor.
			double result = 0.001;
			if (przekroj != 0)
			{
				// The factor 0.000001 turns the table's square millimetres into square metres, for
				// example 1.5 becomes 0.0000015.
				result = dlugosc * ResCu / (przekroj * 0.000001);
			}
			return result;
		}
		/// <summary>
		/// The drop is current times resistance, so 2 A through 0.112 gives 0.224.
		/// </summary>
		private double KabelSpadek(double prad, double resistance)
		{
			return prad * resistance;
		}
		/// <summary>
		/// Unlike the cross-section handlers, this one has no loaded check. It runs on every value
		/// change: it refreshes power, the stored current and the total, then calls AkuUpdate and
		/// Out1Calc.
		/// </summary>
		private void PradUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// MocCalc reads the control directly, so it does not depend on Prad1 being updated
			// first.
			MocUpDown1.Value = MocCalc(Convert.ToDouble(PradUpDown1.Value), Napiecie);
			Prad1 = Convert.ToDouble(PradUpDown1.Value);
			// Example: with Prad1 = 2 and Prad2 = 1.5 and the rest 0, PradSuma is 3.5, and the
			// "0.0" format below shows "3.5"; a sum of 3.14 would show "3.1".
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			// AkuUpdate is called only after PradSuma and its text box have been refreshed, and
			// before the output's own OutNCalc.
			AkuUpdate();
			Out1Calc();
		}

		/// <summary>
		/// Output 2 counterpart: sets MocUpDown2 and Prad2, rebuilds the total, then calls
		/// AkuUpdate and Out2Calc.
		/// </summary>
		private void PradUpDown2_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown2.Value = MocCalc(Convert.ToDouble(PradUpDown2.Value), Napiecie);
			Prad2 = Convert.ToDouble(PradUpDown2.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out2Calc();
		}

		/// <summary>
		/// Output 3 counterpart, ending with Out3Calc.
		/// </summary>
		private void PradUpDown3_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown3.Value = MocCalc(Convert.ToDouble(PradUpDown3.Value), Napiecie);
			Prad3 = Convert.ToDouble(PradUpDown3.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out3Calc();
		}

		/// <summary>
		/// Output 4 counterpart, ending with Out4Calc.
		/// </summary>
		private void PradUpDown4_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown4.Value = MocCalc(Convert.ToDouble(PradUpDown4.Value), Napiecie);
			Prad4 = Convert.ToDouble(PradUpDown4.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out4Calc();
		}

		/// <summary>
		/// Output 5 counterpart, ending with Out5Calc.
		/// </summary>
		private void PradUpDown5_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown5.Value = MocCalc(Convert.ToDouble(PradUpDown5.Value), Napiecie);
			Prad5 = Convert.ToDouble(PradUpDown5.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out5Calc();
		}

		/// <summary>
		/// Output 6 counterpart, ending with Out6Calc.
		/// </summary>
		private void PradUpDown6_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown6.Value = MocCalc(Convert.ToDouble(PradUpDown6.Value), Napiecie);
			Prad6 = Convert.ToDouble(PradUpDown6.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out6Calc();
		}

		/// <summary>
		/// Output 7 counterpart, ending with Out7Calc.
		/// </summary>
		private void PradUpDown7_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown7.Value = MocCalc(Convert.ToDouble(PradUpDown7.Value), Napiecie);
			Prad7 = Convert.ToDouble(PradUpDown7.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out7Calc();
		}

		/// <summary>
		/// Output 8 counterpart, ending with Out8Calc.
		/// </summary>
		private void PradUpDown8_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown8.Value = MocCalc(Convert.ToDouble(PradUpDown8.Value), Napiecie);
			Prad8 = Convert.ToDouble(PradUpDown8.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out8Calc();
		}

		/// <summary>
		/// Output 9 counterpart, ending with Out9Calc.
		/// </summary>
		private void PradUpDown9_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown9.Value = MocCalc(Convert.ToDouble(PradUpDown9.Value), Napiecie);
			Prad9 = Convert.ToDouble(PradUpDown9.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out9Calc();
		}

		/// <summary>
		/// Output 10 counterpart, ending with Out10Calc.
		/// </summary>
		private void PradUpDown10_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown10.Value = MocCalc(Convert.ToDouble(PradUpDown10.Value), Napiecie);
			Prad10 = Convert.ToDouble(PradUpDown10.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out10Calc();
		}

		/// <summary>
		/// Output 11 counterpart: sets MocUpDown11 and Prad11, rebuilds the total from all twelve
		/// fields, then calls AkuUpdate and Out11Calc.
		/// </summary>
		private void PradUpDown11_ValueChanged(object sender, System.EventArgs e)
		{
			MocUpDown11.Value = MocCalc(Convert.ToDouble(PradUpDown11.Value), Napiecie);
			Prad11 = Convert.ToDouble(PradUpDown11.Value);
			PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
			PradSumaTxt.Text = PradSuma.ToString("0.0");
			AkuUpdate();
			Out11Calc();
		}
	}
}
