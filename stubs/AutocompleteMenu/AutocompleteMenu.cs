/*
 * Stand-in for AutocompleteMenu.dll, the completion list of the main window's editor; no registry
 * here serves it. Attached to a text box, it offers the words of its list that start with the word
 * being typed, inserts the one chosen with Enter, Tab or a click, and closes on Escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutocompleteMenuNS {
	public class AutocompleteMenu : Component {
		readonly ListBox list = new ListBox() { Visible = false, Width = 200, Height = 120, TabStop = false };
		List<string> words = new List<string>();
		TextBoxBase box;
		int wordStart;
		bool inserting;

		/// <summary>
		/// Attaches the list to the text box.
		/// </summary>
		public void SetAutocompleteMenu(TextBoxBase textBox) {
			box = textBox;
			box.TextChanged += (sender, e) => Offer();
			box.KeyDown += Box_KeyDown;
			box.PreviewKeyDown += (sender, e) => { if (list.Visible && e.KeyCode == Keys.Tab) e.IsInputKey = true; };
			list.Click += (sender, e) => Insert();
		}

		/// <summary>
		/// The words the list offers.
		/// </summary>
		public void SetAutocompleteItems(IEnumerable<string> items) {
			words = items.Where(word => word != "").Distinct().OrderBy(word => word, StringComparer.Ordinal).ToList();
		}

		void Offer() {
			if (inserting || box.SelectionLength > 0) {
				return;
			}

			int caret = box.SelectionStart;
			string text = box.Text;
			wordStart = caret;
			while (wordStart > 0 && wordStart <= text.Length && (char.IsLetterOrDigit(text[wordStart - 1]) || text[wordStart - 1] == '_')) {
				wordStart--;
			}

			string typed = text.Substring(wordStart, Math.Min(caret, text.Length) - wordStart);
			string[] found = typed.Length < 2 ? new string[0] : words.Where(word => word.StartsWith(typed, StringComparison.Ordinal) && word != typed).ToArray();
			if (found.Length == 0) {
				list.Visible = false;
				return;
			}

			list.Items.Clear();
			list.Items.AddRange(found);
			list.SelectedIndex = 0;
			if (list.Parent != box.Parent) {
				box.Parent.Controls.Add(list);
			}

			Point at = box.GetPositionFromCharIndex(Math.Max(wordStart, 0));
			list.Location = new Point(box.Left + at.X, box.Top + at.Y + box.Font.Height + 2);
			list.Visible = true;
			list.BringToFront();
		}

		void Box_KeyDown(object sender, KeyEventArgs e) {
			if (!list.Visible) {
				return;
			}

			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
				list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, list.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1)));
			} else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) {
				Insert();
			} else if (e.KeyCode == Keys.Escape) {
				list.Visible = false;
			} else {
				return;
			}

			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		void Insert() {
			if (list.SelectedItem == null) {
				return;
			}

			inserting = true;
			box.Select(wordStart, box.SelectionStart - wordStart);
			box.SelectedText = list.SelectedItem.ToString();
			inserting = false;
			list.Visible = false;
			box.Focus();
		}
	}
}
