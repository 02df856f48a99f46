/*
 * Builds a fixed-layout window of three text boxes, two drop-down lists and a Start button. Each
 * click passes fresh copies of the three box texts, plus the chosen mode and algorithm, to
 * CallingClass.start. Nothing is kept between clicks; the controls themselves are the only shared
 * state.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Test;

namespace GUI
{
    /// <summary>
    /// The program's window; Start hands what it holds to CallingClass.start.
    /// </summary>
    public class MainForm : Form
    {
        private readonly TextBox inputBox = new TextBox();
        private readonly TextBox outputBox = new TextBox();
        private readonly TextBox keyBox = new TextBox();
        private readonly ComboBox modeBox = new ComboBox();
        private readonly ComboBox algorithmBox = new ComboBox();

        public MainForm()
        {
            Text = "Security";
            modeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Enum.GetNames lists the names in value order, so casting SelectedIndex to Mode below
            // gives the matching value.
            modeBox.Items.AddRange(Enum.GetNames(typeof(Mode)));
            modeBox.SelectedIndex = 0;
            algorithmBox.Items.AddRange(Enum.GetNames(typeof(AlgorithmSelection)));
            algorithmBox.SelectedIndex = 0;
            Button startButton = new Button { Text = "Start" };
            // The algorithm is the index of the item whose text exactly matches the box's text,
            // cast to AlgorithmSelection; this lines up because the items were added in enum value
            // order.
            startButton.Click += (sender, e) => CallingClass.start(new StringBuilder(inputBox.Text), new StringBuilder(outputBox.Text),
                new StringBuilder(keyBox.Text), (Mode)modeBox.SelectedIndex, (AlgorithmSelection)algorithmBox.FindStringExact(algorithmBox.Text));

            // One row each, top to bottom; the order of adding is the tab order.
            string[] labels = { "Input file", "Output file", "Key (hex)" };
            Control[] rows = { inputBox, outputBox, keyBox, modeBox, algorithmBox, startButton };
            for (int i = 0; i < rows.Length; i++)
            {
                if (i < labels.Length)
                {
                    Controls.Add(new Label { Text = labels[i], Left = 10, Top = 13 + 30 * i, Width = 90 });
                }
                rows[i].SetBounds(110, 10 + 30 * i, 400, rows[i].Height);
                Controls.Add(rows[i]);
            }
            // The height allows 30 pixels per row plus the 10-pixel top margin: 10 + 30 * 6 = 190.
            ClientSize = new System.Drawing.Size(520, 10 + 30 * rows.Length);
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
