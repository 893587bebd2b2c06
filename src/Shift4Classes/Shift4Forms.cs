/*
 * Two fixed-size dialogs for the payment flow, neither with a control box. One counts down a wait
 * after a gateway timeout and closes itself with OK. The other shows a topmost prompt to use the
 * card and has no closing logic of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EntityServices.Shift4Classes
{
    /// <summary>
    /// Modal pause shown after a gateway timeout: counts down the given seconds and then closes
    /// itself with DialogResult.OK.
    /// </summary>
    public class Shift4TimeoutWaitForm : Form
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may update the label and close
        /// the form; it ticks once a second.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private int _secondsLeft;

        public Shift4TimeoutWaitForm(int secondsToWait)
        {
            // Negative input is clamped to 0. For example, 3 shows 3, then 2, 1 and 0, and the
            // form closes on the third tick.
            _secondsLeft = Math.Max(0, secondsToWait);
            Text = "Shift4";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ClientSize = new Size(320, 90);
            Controls.Add(_label);
            UpdateText();
            _timer.Tick += (s, e) =>
            {
                _secondsLeft--;
                UpdateText();
                if (_secondsLeft <= 0)
                {
                    _timer.Stop();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            // The timer starts only once the form is shown, so none of the countdown passes before
            // the dialog appears; a zero wait closes at once with OK.
            Shown += (s, e) =>
            {
                if (_secondsLeft <= 0) { DialogResult = DialogResult.OK; Close(); }
                else _timer.Start();
            };
        }

        private void UpdateText() => _label.Text = $"The payment server timed out. Waiting {_secondsLeft} second(s)...";

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Non-modal notice shown while the card terminal waits for the customer's card.
    /// </summary>
    public class EpsSwipeCardPopup : Form
    {
        public EpsSwipeCardPopup()
        {
            Text = "Card Terminal";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            TopMost = true;
            ClientSize = new Size(320, 90);
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Please swipe, insert or tap the card on the terminal." });
        }
    }
}
