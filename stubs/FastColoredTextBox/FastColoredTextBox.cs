/*
 * Stand-in for FastColoredTextBox.dll, the code editor control that the main window uses; no
 * registry here serves it. A small RichTextBox with only what MainForm calls: colouring the whole
 * words that a pattern matches, clearing the colours, and a "text changed" event raised a set
 * number of milliseconds after the last edit.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS {
	public class FastColoredTextBox : RichTextBox {
		readonly Timer delay = new Timer();
		bool colouring;

		/// <summary>
		/// Raised DelayedTextChangedInterval milliseconds after the last edit.
		/// </summary>
		public event EventHandler TextChangedDelayed;

		public FastColoredTextBox() {
			AcceptsTab = true;
			WordWrap = false;
			DetectUrls = false;
			delay.Interval = 100;
			delay.Tick += (sender, e) => {
				delay.Stop();
				TextChangedDelayed?.Invoke(this, EventArgs.Empty);
			};
		}

		public int DelayedTextChangedInterval {
			get { return delay.Interval; }
			set { delay.Interval = value; }
		}

		protected override void OnTextChanged(EventArgs e) {
			// Colouring is no edit.
			if (colouring) {
				return;
			}

			base.OnTextChanged(e);
			delay.Stop();
			delay.Start();
		}

		/// <summary>
		/// Gives the whole text the control's own colour.
		/// </summary>
		public void ClearStyle() {
			Colour(0, TextLength, ForeColor);
		}

		/// <summary>
		/// Colours every whole word in the text that the regular expression matches.
		/// </summary>
		public void SetStyle(Color color, string pattern) {
			foreach (Match match in Regex.Matches(Text, @"\b(?:" + pattern + @")\b")) {
				Colour(match.Index, match.Length, color);
			}
		}

		void Colour(int index, int length, Color color) {
			int start = SelectionStart, selected = SelectionLength;
			colouring = true;
			Select(index, length);
			SelectionColor = color;
			Select(start, selected);
			colouring = false;
		}
	}
}
