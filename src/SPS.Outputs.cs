/*
 * Keeps twelve output channels of the form consistent: each channel's power and current controls
 * are converted into each other through MocCalc and PradCalcP at the upper voltage Napiecie, and
 * the per-channel current fields Prad1 to Prad12 are summed into PradSuma. PradSuma feeds the two
 * battery figures in AkuUpdate. OutNCalc turns a channel's cable length, Przekroj value and
 * current into a voltage drop and two end voltages, storing ResN as it goes. Changing either
 * supply voltage recomputes every channel, while a length change touches only its own channel. A
 * snapshot button saves the screen area under panel1 as a numbered JPEG.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SPS
{
	/// <summary>
	/// Summary description for SPS.
	/// </summary>
	public partial class SPS : Form
	{
		#region Metody event Click Przekroj
		/// <summary>
		/// Current-edit handler for channel 12: the power control is filled from the current
		/// control's value before Prad12 is stored, so MocCalc reads the control directly rather
		/// than the field. AkuUpdate reads only PradSuma and Out12Calc reads Prad12 and Res12, so
		/// the two calls may run in either order.
		/// </summary>
		private void PradUpDown12_ValueChanged(object sender, EventArgs e)
		{
			MocUpDown12.Value = MocCalc(Convert.ToDouble(PradUpDown12.Value), Napiecie);
			Prad12 = Convert.ToDouble(PradUpDown12.Value);
            // Sums all twelve fields, so every other channel contributes whatever value its own
            // handler last stored; e.g. Prad1 = 2.0, Prad12 = 1.5 and the rest 0 give PradSuma
            // 3.5, shown as "3.5".
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out12Calc();
		}

        /// <summary>
        /// Power-edit handler for channel 1: PradCalcP turns the entered power into a current at
        /// Napiecie, and that current, not the power, is what the sum, battery figures and drop
        /// use. The same sequence is repeated for each channel below, each touching only its own
        /// fields and OutNCalc.
        /// </summary>
        private void MocUpDown1_ValueChanged(object sender, EventArgs e)
		{
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the assigned value lies
            // outside the control's Minimum and Maximum, so PradCalcP's result must fit the
            // current control's range.
            PradUpDown1.Value = PradCalcP(Convert.ToDouble(MocUpDown1.Value), Napiecie);
			Prad1 = Convert.ToDouble(PradUpDown1.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            Out1Calc();
            AkuUpdate();
        }
        private void MocUpDown2_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown2.Value = PradCalcP(Convert.ToDouble(MocUpDown2.Value), Napiecie);
			Prad2 = Convert.ToDouble(PradUpDown2.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out2Calc();
		}
		private void MocUpDown3_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown3.Value = PradCalcP(Convert.ToDouble(MocUpDown3.Value), Napiecie);
			Prad3 = Convert.ToDouble(PradUpDown3.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out3Calc();
		}
		private void MocUpDown4_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown4.Value = PradCalcP(Convert.ToDouble(MocUpDown4.Value), Napiecie);
			Prad4 = Convert.ToDouble(PradUpDown4.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out4Calc();
		}
		private void MocUpDown5_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown5.Value = PradCalcP(Convert.ToDouble(MocUpDown5.Value), Napiecie);
			Prad5 = Convert.ToDouble(PradUpDown5.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out5Calc();
		}
		private void MocUpDown6_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown6.Value = PradCalcP(Convert.ToDouble(MocUpDown6.Value), Napiecie);
			Prad6 = Convert.ToDouble(PradUpDown6.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out6Calc();
		}
		private void MocUpDown7_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown7.Value = PradCalcP(Convert.ToDouble(MocUpDown7.Value), Napiecie);
			Prad7 = Convert.ToDouble(PradUpDown7.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out7Calc();
		}
		private void MocUpDown8_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown8.Value = PradCalcP(Convert.ToDouble(MocUpDown8.Value), Napiecie);
			Prad8 = Convert.ToDouble(PradUpDown8.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out8Calc();
		}
		private void MocUpDown9_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown9.Value = PradCalcP(Convert.ToDouble(MocUpDown9.Value), Napiecie);
			Prad9 = Convert.ToDouble(PradUpDown9.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out9Calc();
		}
		private void MocUpDown10_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown10.Value = PradCalcP(Convert.ToDouble(MocUpDown10.Value), Napiecie);
			Prad10 = Convert.ToDouble(PradUpDown10.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out10Calc();
		}
		private void MocUpDown11_ValueChanged(object sender, EventArgs e)
		{
            PradUpDown11.Value = PradCalcP(Convert.ToDouble(MocUpDown11.Value), Napiecie);
			Prad11 = Convert.ToDouble(PradUpDown11.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out11Calc();
		}
		
	    /// <summary>
	    /// Same sequence as the other power handlers, applied to channel 12's controls and fields.
	    /// </summary>
	    private void MocUpDown12_ValueChanged(object sender, EventArgs e)
	    {
	    	PradUpDown12.Value = PradCalcP(Convert.ToDouble(MocUpDown12.Value), Napiecie);
            Prad12 = Convert.ToDouble(PradUpDown12.Value);
            PradSuma = Prad1 + Prad2 + Prad3 + Prad4 + Prad5 + Prad6 + Prad7 + Prad8 + Prad9 + Prad10 + Prad11 + Prad12;
            PradSumaTxt.Text = PradSuma.ToString("0.0");
            AkuUpdate();
            Out12Calc();
        }
		#endregion
        #region METODY WYJSC
        /// <summary>
        /// Res1 is twice the KabelRes value for this channel's length and Przekroj1, and it is
        /// multiplied by Prad1 to give the drop. Example: KabelRes 0.05 gives Res1 0.1; with Prad1
        /// 2.0 the drop is 0.2, so with Napiecie 13.6 and NapiecieL 11.5 the boxes show "0.20",
        /// "13.40" and "11.30".
        /// </summary>
        private void Out1Calc()
		{
            Res1 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown1.Value), Convert.ToDouble(Przekroj1));
            double tmp_v = Res1 * Prad1;
            // The drop shown is capped at Napiecie and both end voltages are floored at 0, so a
            // drop larger than the supply shows the full supply as the drop and "0.00" as the
            // remaining voltage, while Res1 keeps the unclamped value.
            SpadekVTxt1.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt1.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt1.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out2Calc()
		{
            Res2 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown2.Value), Convert.ToDouble(Przekroj2));
            double tmp_v = Res2 * Prad2;
            SpadekVTxt2.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt2.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt2.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out3Calc()
		{
            Res3 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown3.Value), Convert.ToDouble(Przekroj3));
            double tmp_v = Res3 * Prad3;
            SpadekVTxt3.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt3.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt3.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out4Calc()
		{
            Res4 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown4.Value), Convert.ToDouble(Przekroj4));
            double tmp_v = Res4 * Prad4;
            SpadekVTxt4.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt4.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt4.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
	    private void Out5Calc()
		{
            Res5 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown5.Value), Convert.ToDouble(Przekroj5));
            double tmp_v = Res5 * Prad5;
            SpadekVTxt5.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt5.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt5.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out6Calc()
		{
            Res6 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown6.Value), Convert.ToDouble(Przekroj6));
            double tmp_v = Res6 * Prad6;
            SpadekVTxt6.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt6.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt6.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out7Calc()
		{
            Res7 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown7.Value), Convert.ToDouble(Przekroj7));
            double tmp_v = Res7 * Prad7;
            SpadekVTxt7.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt7.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt7.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
	    private void Out8Calc()
		{
            Res8 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown8.Value), Convert.ToDouble(Przekroj8));
            double tmp_v = Res8 * Prad8;
            SpadekVTxt8.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt8.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt8.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
	    private void Out9Calc()
		{
            Res9 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown9.Value), Convert.ToDouble(Przekroj9));
            double tmp_v = Res9 * Prad9;
            SpadekVTxt9.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt9.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt9.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out10Calc()
		{
            Res10 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown10.Value), Convert.ToDouble(Przekroj10));
            double tmp_v = Res10 * Prad10;
            SpadekVTxt10.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt10.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt10.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out11Calc()
		{
            Res11 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown11.Value), Convert.ToDouble(Przekroj11));
            double tmp_v = Res11 * Prad11;
            SpadekVTxt11.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt11.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt11.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
		}
		private void Out12Calc()
		{
            Res12 = 2.0 * KabelRes(Convert.ToDouble(DlugoscUpDown12.Value), Convert.ToDouble(Przekroj12));
            double tmp_v = Res12 * Prad12;
            SpadekVTxt12.Text = Math.Min(Napiecie, tmp_v).ToString("0.00");
            NapiecieVTxt12.Text = Math.Max(0.0, Napiecie - tmp_v).ToString("0.00");
            NapiecieLTxt12.Text = Math.Max(0.0, NapiecieL - tmp_v).ToString("0.00");
        }
		#endregion
        #region EVENT METODY WYJSC
        /// <summary>
        /// A length change alters only this channel's resistance; currents and PradSuma are
        /// unchanged, so neither the sum nor AkuUpdate needs rerunning.
        /// </summary>
        private void DlugoscUpDown1_ValueChanged(object sender, EventArgs e)
		{
            Out1Calc();
        }
		private void DlugoscUpDown2_ValueChanged(object sender, EventArgs e)
		{
			Out2Calc();
		}
		private void DlugoscUpDown3_ValueChanged(object sender, EventArgs e)
		{
			Out3Calc();
		}
		private void DlugoscUpDown4_ValueChanged(object sender, EventArgs e)
		{
			Out4Calc();
		}
		private void DlugoscUpDown5_ValueChanged(object sender, EventArgs e)
		{
			Out5Calc();
		}
		private void DlugoscUpDown6_ValueChanged(object sender, EventArgs e)
		{
			Out6Calc();
		}
		private void DlugoscUpDown7_ValueChanged(object sender, EventArgs e)
		{
			Out7Calc();
		}
		private void DlugoscUpDown8_ValueChanged(object sender, EventArgs e)
		{
			Out8Calc();
		}
		private void DlugoscUpDown9_ValueChanged(object sender, EventArgs e)
		{
			Out9Calc();
		}
		private void DlugoscUpDown10_ValueChanged(object sender, EventArgs e)
		{
			Out10Calc();
		}
		private void DlugoscUpDown11_ValueChanged(object sender, EventArgs e)
		{
			Out11Calc();
		}
		private void DlugoscUpDown12_ValueChanged(object sender, EventArgs e)
		{
			Out12Calc();
		}
        /// <summary>
        /// NapiecieL enters only the NapiecieLTxt results, but every OutNCalc recomputes its whole
        /// channel, so all twelve are called; the field must be stored first because OutNCalc reads
        /// NapiecieL, not the control.
        /// </summary>
        private void NapiecieLUpDown_ValueChanged(object sender, EventArgs e)
        {
            NapiecieL = Convert.ToDouble(NapiecieLUpDown.Value);
            Out1Calc();
            Out2Calc();
            Out3Calc();
            Out4Calc();
            Out5Calc();
            Out6Calc();
            Out7Calc();
            Out8Calc();
            Out9Calc();
            Out10Calc();
            Out11Calc();
            Out12Calc();
        }


        #endregion
        #region MOC
        /// <summary>
        /// Currents are held fixed and each power is recalculated from its stored Prad field at the
        /// new Napiecie; the field is assigned first because MocCalc and OutNCalc both read it.
        /// </summary>
        private void NapiecieHUpDown_ValueChanged(object sender, EventArgs e)
		{
            Napiecie = Convert.ToDouble(NapiecieHUpDown.Value);
			// Assigning Value raises the control's ValueChanged event when the value actually
			// differs, so any handler attached to the power control runs before the next line; the
			// control's range must also admit the computed power or the setter throws.
			MocUpDown1.Value = MocCalc(Prad1, Napiecie);
			MocUpDown2.Value = MocCalc(Prad2, Napiecie);
			MocUpDown3.Value = MocCalc(Prad3, Napiecie);
			MocUpDown4.Value = MocCalc(Prad4, Napiecie);
			MocUpDown5.Value = MocCalc(Prad5, Napiecie);
			MocUpDown6.Value = MocCalc(Prad6, Napiecie);			
			MocUpDown7.Value = MocCalc(Prad7, Napiecie);
			MocUpDown8.Value = MocCalc(Prad8, Napiecie);
			MocUpDown9.Value = MocCalc(Prad9, Napiecie);
			MocUpDown10.Value = MocCalc(Prad10, Napiecie);
			MocUpDown11.Value = MocCalc(Prad11, Napiecie);
			MocUpDown12.Value = MocCalc(Prad12, Napiecie);
			// Napiecie affects both the drop cap and NapiecieVTxt, so every channel's outputs are
			// refreshed after all powers are set; PradSuma is not recomputed here because no Prad
			// field changes in this method.
			Out1Calc();
		    Out2Calc();
		    Out3Calc();
		    Out4Calc();
		    Out5Calc();
		    Out6Calc();						
		    Out7Calc();
		    Out8Calc();
		    Out9Calc();
		    Out10Calc();
		    Out11Calc();
		    Out12Calc();
		}
	    #endregion
        #region RADIO
        /// <summary>
        /// Loads a fixed upper and lower voltage pair into the two voltage controls, setting the
        /// upper one first. The fields are then copied from the controls, so they hold these values
        /// whether or not the controls' own change events ran.
        /// </summary>
        private void Radio24_CheckedChanged(object sender, EventArgs e)
		{
            // Both literals must lie within the respective controls' Minimum and Maximum,
            // otherwise the Value setter throws.
            NapiecieHUpDown.Value = 27.2m;
            NapiecieLUpDown.Value = 23m;
            Napiecie = Convert.ToDouble(NapiecieHUpDown.Value);
            NapiecieL = Convert.ToDouble(NapiecieLUpDown.Value);
		}
   		private void Radio12_CheckedChanged(object sender, EventArgs e)
		{
            // Same pattern as the other voltage button, with its own pair of values; switching
            // between the two buttons rewrites both controls and both fields each time.
            NapiecieHUpDown.Value = 13.6m;
            NapiecieLUpDown.Value = 11.5m;
            Napiecie = Convert.ToDouble(NapiecieHUpDown.Value);
            NapiecieL = Convert.ToDouble(NapiecieLUpDown.Value);
		}
		#endregion
	    #region AKUMULATORY
		private void CzasPodtrzUpDown_ValueChanged(object sender, EventArgs e)
		{
			AkuUpdate();
		}
        /// <summary>
        /// Derives both battery figures from PradSuma and the hold-time control, and reads nothing
        /// else, so it must run after PradSuma is updated. Both add a constant to PradSuma before
        /// scaling by the time and finish by adding PradSuma once more.
        /// </summary>
        private void AkuUpdate()
		{
			// Example with PradSuma 1.0 and the time control at 24: (1.05 × 24) + (1.05 × 0.5) +
			// 1.0 = 25.2 + 0.525 + 1.0 = 26.725, shown as "26.7".
			AkuPojMinTxt.Text = (((PradSuma + 0.05) * Convert.ToDouble(CzasPodtrzUpDown.Value)) + ((PradSuma + 0.05) * 0.5) + PradSuma).ToString("0.0");
			// Same inputs as above: 1.25 × 1.1 × 24 = 33.0, plus 1.1 × 1 = 1.1, plus 1.0 gives
			// 35.1, shown as "35.1"; with PradSuma 0 both figures still come out positive because
			// of the added constants.
			AkuPojTxt.Text = ((1.25 * (PradSuma + 0.1) * Convert.ToDouble(CzasPodtrzUpDown.Value)) + ((PradSuma + 0.1) * 1) + PradSuma).ToString("0.0");
		}
	    #endregion

		/// <summary>
		/// Replaces every typed character with the null character, so keystrokes do not enter text
		/// into whichever control raises this event; selection by mouse is unaffected.
		/// </summary>
		private void cb_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = '\0';
		}

		/// <summary>
		/// ImageCnt is incremented before the name is built, so a counter starting at 0 produces
		/// "SPS1.jpg" first. ImagePath is joined by plain concatenation, so it must already end
		/// with a directory separator.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			++ImageCnt;
			// Capture image
			string ImageName = ImagePath + @"SPS" + ImageCnt.ToString() + ".jpg";
			System.Drawing.Graphics graphics = panel1.CreateGraphics();
			Size s = panel1.Size;
			// The bitmap takes the resolution of panel1's graphics and the panel's current size,
			// so the saved image matches the panel's on-screen extent.
			Bitmap memoryImage = new Bitmap(s.Width, s.Height, graphics);
			Graphics memoryGraphics = Graphics.FromImage(memoryImage);
			// panel1.Location is relative to its parent, so converting it through the form's
			// PointToScreen gives the right screen point only while panel1's parent is the form
			// itself.
			Point p = this.PointToScreen(panel1.Location);
			// Copies actual screen pixels, so anything covering the panel at that moment, such as
			// another window, appears in the saved image.
			memoryGraphics.CopyFromScreen(p.X, p.Y, 0, 0, s);
			memoryImage.Save(ImageName, System.Drawing.Imaging.ImageFormat.Jpeg);
			memoryGraphics.Dispose();
			memoryImage.Dispose();
			graphics.Dispose();
		}

		/// <summary>
		/// Designer-pattern disposal: the components container is released only on an explicit
		/// Dispose, not during finalization, and the base Form is always disposed afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
