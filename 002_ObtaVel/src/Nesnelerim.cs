/*
 * Preset WinForms controls whose constructors only set look, size and default texts, so forms can
 * create them ready-styled and then place or retitle them. tNumeric also hooks its own Click and
 * KeyPress events to filter typed characters and to select all text on click. gridOzel styles
 * headers and rows separately by copying the cell style before changing the row font. Nesnelerim
 * itself has no members beyond an empty constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObtaVel
{
    class Nesnelerim
    {
        public Nesnelerim()
        {
        }
    }

    /// <summary>
    /// Label with a fixed color and font; the default Text and Name equal the class name, so
    /// callers are expected to set their own Text.
    /// </summary>
    class lStandart : Label
    {
        internal readonly object Value;

        public lStandart()
        {
            ForeColor = Color.DarkCyan;
            Text = "lStandart";
            Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            Name = "lStandart";
        }
    }
    class bStandart : Button
    {
        /// <summary>
        /// Every instance gets the same Location (1,1), Size 117x109, TabIndex 0 and default Text,
        /// so a form holding several of these has to move, reindex and retitle each one itself.
        /// </summary>
        public bStandart()
        {
            BackColor = Color.Tomato;
            // The border color equals the back color, so the flat button shows no visible edge.
            FlatAppearance.BorderColor = Color.Tomato;
            FlatStyle = FlatStyle.Flat;
            Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            ForeColor = Color.White;
            ImageAlign = ContentAlignment.TopCenter;
            Location = new Point(1, 1);
            Margin = new Padding(1);
            Name = "bnakit";
            Size = new Size(117, 109);
            TabIndex = 0;
            Text = "NAKİT\r\n(F1)";
            TextImageRelation = TextImageRelation.ImageAboveText;
            UseVisualStyleBackColor = false;
        }
    }

    class tStandart : TextBox
    {
        public tStandart()
        {
            Size = new Size(250, 26);
            BackColor = Color.White;
            Font = new Font("Microsoft Sans Serif", 12F);
        }
    }
    /// <summary>
    /// Right-aligned box for numeric entry that accepts only digits, comma and backspace from the
    /// keyboard.
    /// </summary>
    class tNumeric : TextBox
    {
        public tNumeric()
        {
            Size = new Size(115, 26);
            BackColor = Color.White;
            Font = new Font("Microsoft Sans Serif", 12F);
            Name = "tNumeric";
            TextAlign = HorizontalAlignment.Right;
            Click += TNumeric_Click;
            KeyPress += TNumeric_KeyPress;
        }

        void TNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 8 is backspace, so deleting still works; for example, typing '5' or ',' goes
            // through, while '.' or 'a' is swallowed by setting Handled.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar !=',')
            {
                e.Handled = true;
            }
        }

        void TNumeric_Click(object sender, EventArgs e)
        {
            // Selecting all text on click means the next keystroke replaces the old value instead
            // of being appended to it.
            SelectAll();
        }
    }

    class gridOzel : DataGridView
    {
        /// <summary>
        /// Rows cannot be added by the user, columns share the width, and a click selects the whole
        /// row; selected rows use silver with black text from the row template.
        /// </summary>
        public gridOzel()
        {
            AllowUserToAddRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.GradientInactiveCaption;
            BorderStyle = BorderStyle.None;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DefaultCellStyle.BackColor = Color.FromArgb(0, 174, 219);
            DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            DefaultCellStyle.ForeColor = Color.White;
            DefaultCellStyle.Padding = new Padding(3);
            DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // A copy: the row style set below leaves the headers as they are here.
            ColumnHeadersDefaultCellStyle = DefaultCellStyle.Clone();
            Dock = DockStyle.Fill;
            EnableHeadersVisualStyles = false;
            Location = new Point(3, 103);
            Name = "gridsatislistesi";
            RowHeadersVisible = false;
            // The font and padding are set again after the header style was copied, so rows get
            // 9.75pt regular text and the headers keep 8.25pt bold.
            DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            DefaultCellStyle.Padding = new Padding(3);
            RowsDefaultCellStyle = DefaultCellStyle;
            RowTemplate.DefaultCellStyle.Padding = new Padding(3);
            RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Silver;
            RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            RowTemplate.Height = 32;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Size = new Size(590, 251);
        }
    }
}
