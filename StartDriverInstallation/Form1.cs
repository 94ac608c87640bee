/*
 * Shows a form that closes itself once a given process exits, checking the process on a timer that
 * the constructor starts.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace StartDriverInstallation
{
    public partial class Form1 : Form
    {
        private Process process;

        public Form1(Process process)
        {
            InitializeComponent();
            this.process = process;
            timer.Start();
        }

        // Fortschrittsanzeige schließen, sobald der Prozess beendet ist
        private void timer_Tick(object sender, EventArgs e)
        {
            if (process.HasExited)
            {
                // Stopping the timer first keeps later ticks from calling Close again.
                timer.Stop();
                Close();
            }
        }
    }
}
