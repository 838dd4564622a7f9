/*
 * Lays out two labelled short-format date pickers and exposes their current values as DateFrom and
 * DateTo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BulkMailer
{
    /// <summary>
    /// Invoice date range of the accounting pages: the first of this month to today unless picked.
    /// </summary>
    public class ctrDTPicker : UserControl
    {
        private readonly DateTimePicker dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(50, 3) };
        private readonly DateTimePicker dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(50, 29) };

        public ctrDTPicker()
        {
            Size = new Size(260, 56);
            // On the 17th, AddDays(1 - 17) steps back 16 days to the 1st; on the 1st it adds zero.
            dtpFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            // Today is midnight, so DateTo starts with no time part.
            dtpTo.Value = DateTime.Today;
            Controls.AddRange(new Control[] { new Label { Text = "From", Location = new Point(3, 6), AutoSize = true }, dtpFrom,
                new Label { Text = "To", Location = new Point(3, 32), AutoSize = true }, dtpTo });
        }

        public DateTime DateFrom => dtpFrom.Value;
        public DateTime DateTo => dtpTo.Value;
    }
}
