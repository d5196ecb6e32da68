/*
 * Handlers that the sale invoice designer wires but no first-commit piece of frmSaleMst holds,
 * written as the neighbouring screens have them: Print hands its button to CallPrint, and the
 * source combo defaults to "Direct" when it gets focus.
 */
using System;
using System.ComponentModel;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        private void frmSaleMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        private void cboFromOrdChl_Enter(object sender, EventArgs e)
        {
            if (cboFromOrdChl.Text.Trim() == "")
            {
                cboFromOrdChl.Text = "Direct";
            }
        }
    }
}
