/*
 * Shows the parameters of the transceiver whose port is held in Common.mSelectedTrx, and lets the
 * user change its multiplier and its IQ-offset. On load the form finds that port in the base
 * station's transceiver list and stores the position in index. It then fills the text boxes from
 * mTrxParams at the same position, switching captions between TRX50 and other types and colouring
 * each field by its state. Each edit can be started by its button or by pressing Enter, and only
 * runs if frmMain.CheckConnection returns true. It validates the input, writes it to the
 * transceiver and reads it back. On a match it updates mTrxParams, the dgvTrx grid, the status bar
 * and the status log.
 */
using System;
using System.Windows.Forms;			// For Windows Forms
using System.Drawing;				// For Point
using RENRIREN.My;
using InfraStructureComponent;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public partial class frmTrxDetails
    {
        /// <summary>
        /// Set only in frmTrxDetails_Load and keeps its default of 0 if no transceiver matches the
        /// port. The same value indexes both mBasestation.Transceivers and mTrxParams, so the code
        /// reads those two lists as parallel.
        /// </summary>
        int index;          // Array index of the selected transceiver
        /// <summary>
        /// Zero-based port of the selected transceiver. Every user-facing message shows port + 1,
        /// and the grid's first column is compared against port + 1.
        /// </summary>
        byte port;          // Port number

        /// <summary>
        /// The Load handler is attached here. The other handlers are attached by the designer
        /// property setters when InitializeComponent assigns the controls.
        /// </summary>
        public frmTrxDetails()
        {
            Load += frmTrxDetails_Load;
            InitializeComponent();
        }

        // ==============================================
        // Initialise form
        // ==============================================
        private void frmTrxDetails_Load(object sender, System.EventArgs e)
        {
            // Locate the transceiver info index with the selected port number
            port = (byte)Common.mSelectedTrx;
            // Linear search that stops at the first match, so duplicate port numbers resolve to
            // the lowest index.
            for (int i = 0; i <= Common.mInfra.mBasestation.Transceivers.Count - 1; i++)
            {
                if (Common.mInfra.mBasestation.Transceivers[i].Port == port)
                {
                    index = i;
                    break;
                }
            }

            // The parentheses make port + 1 an addition. For example, port 2 shows "(port 3)";
            // without them the string concatenation would give "(port 21)".
            Text = "Transceiver parameters (port " + (port + 1) + ")";

            StatusBar.Text = "";
            txtHwid.Text = Common.mInfra.mTrxParams[index].Hwid;
            txtSwid.Text = Common.mInfra.mTrxParams[index].Swid;
            txtType.Text = Common.mInfra.mTrxParams[index].Type;
            txtHwStatus.Text = Common.mInfra.mTrxParams[index].HwStatusAsString;
            txtSwStatus.Text = Common.mInfra.mTrxParams[index].SwStatusAsString;
            txtIrLedStatus.Text = Common.mInfra.mTrxParams[index].IrLedStatusAsString;
            txtCableDelay.Text = Common.mInfra.mTrxParams[index].CableDelayAsString;
            // For TRX50 the threshold, multiplier and IQ-offset rows are relabelled to show noise,
            // SNR multiplier and C3 mode. The old DM mode row is visible only in this branch.
            if (Common.mInfra.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX50)
            {
                // TRX50
                txtThresholdCaption.Text = "Noise";
                txtThreshold.Text = Common.mInfra.mTrxParams[index].NoiseAsString;
                txtMultiplierCaption.Text = "SNR Multiplier";
                txtMultiplier.Text = Common.mInfra.mTrxParams[index].SNRMultAsString;
                txtIqOffsetCaption.Text = "C3 mode";
                txtIqOffset.Text = Common.mInfra.mTrxParams[index].C3ModeAsString;
                txtOldDmModeCaption.Visible = true;
                txtOldDmMode.Visible = true;
                txtOldDmMode.Text = Common.mInfra.mTrxParams[index].OldDmModeAsString;
                btnSetMultiplier.Text = "Set SNR multiplier";
            }
            else
            {
                // TRX
                txtThresholdCaption.Text = "Receiver Threshold";
                txtThreshold.Text = Common.mInfra.mTrxParams[index].ThresholdAsString;
                txtMultiplierCaption.Text = "Threshold multiplier";
                txtMultiplier.Text = Common.mInfra.mTrxParams[index].MultiplierAsString;
                txtIqOffsetCaption.Text = "IQ-offset";
                txtIqOffset.Text = Common.mInfra.mTrxParams[index].IqOffsetAsString;
                txtOldDmModeCaption.Visible = false;
                txtOldDmMode.Visible = false;
                btnSetMultiplier.Text = "Set threshold multiplier";
            }

            // Set text box backcolour according to the transceiver parameters state
            if (Common.mInfra.mTrxParams[index].HwidState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtHwid.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].HwidState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtHwid.BackColor = Color.Red; }

            // Same rule as for the hardware ID: WARNING turns the box orange, FAULTY turns it red,
            // and any other state keeps the designer's Control colour.
            if (Common.mInfra.mTrxParams[index].SwidState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtSwid.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].SwidState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtSwid.BackColor = Color.Red; }

            if (Common.mInfra.mTrxParams[index].TypeState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtType.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].TypeState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtType.BackColor = Color.Red; }

            if (Common.mInfra.mTrxParams[index].HwStatusState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtHwStatus.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].HwStatusState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtHwStatus.BackColor = Color.Red; }

            if (Common.mInfra.mTrxParams[index].SwStatusState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtSwStatus.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].SwStatusState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtSwStatus.BackColor = Color.Red; }

            if (Common.mInfra.mTrxParams[index].IrLedStatusState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtIrLedStatus.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].IrLedStatusState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtIrLedStatus.BackColor = Color.Red; }

            if (Common.mInfra.mTrxParams[index].CableDelayState == TrxParams.eTRX_PARAM_STATE.WARNING)
            { txtCableDelay.BackColor = Color.Orange; }
            else if (Common.mInfra.mTrxParams[index].CableDelayState == TrxParams.eTRX_PARAM_STATE.FAULTY)
            { txtCableDelay.BackColor = Color.Red; }
        }

        /// <summary>
        /// Nothing happens if CheckConnection returns false. Otherwise this takes the same path as
        /// pressing Enter in txtMultiplier.
        /// </summary>
        private void btnSetMultiplier_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (My.MyProject.Forms.frmMain.CheckConnection())
            {
                SetMultiplier();
            }
        }

        private void txtMultiplier_KeyPress(object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            // Enter arrives as a carriage return. Other keys are not handled here and are typed
            // into the box as usual.
            if (eventArgs.KeyChar.ToString() == "\r")
            {
                if (My.MyProject.Forms.frmMain.CheckConnection())
                {
                    SetMultiplier();
                }
            }
        }

        private void btnSetIQOffset_Click(object eventSender, EventArgs eventArgs)
        {
            if (My.MyProject.Forms.frmMain.CheckConnection())
            {
                SetIQOffset();
            }
        }

        private void txtIqOffset_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar.ToString() == "\r")
            {
                if (My.MyProject.Forms.frmMain.CheckConnection())
                {
                    SetIQOffset();
                }
            }
        }

        /// <summary>
        /// Order of steps: pick the transceiver object and old value by type, refuse on nTRX,
        /// validate the range, skip if unchanged, write, read back, then update params, grid and
        /// log. Any exception thrown along the way ends up in the catch at the bottom.
        /// </summary>
        private void SetMultiplier()
        {
            Transceiver tx = null;
            Transceiver50 tx50 = null;

            try
            {
                int oldmult;
                // For TRX50 the list entry is cast to Transceiver50. If the entry is not that
                // type, the cast throws and the message is reported through the catch below.
                if (Common.mInfra.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX50)
                {
                    // TRX50
                    tx50 = (Transceiver50)Common.mInfra.mBasestation.Transceivers[index];
                    oldmult = Common.mInfra.mTrxParams[index].SNRMult;
                }
                else
                {
                    // TRX
                    tx = Common.mInfra.mBasestation.Transceivers[index];
                    oldmult = Common.mInfra.mTrxParams[index].Multiplier;
                }

                // Check whether the BS type is nTRX
                if (Common.mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.NTRX)
                {
                    // The nTRX refusal restores the old value in the text box and returns before
                    // any write or status delimiter.
                    Interaction.MsgBox("Cannot change the threshold multiplier on nTRX!", MsgBoxStyle.Information);
                    Focus();
                    txtMultiplier.Text = oldmult.ToString();
                    return;
                }

                // Determine the valid multiplier range.
                int minvalue, maxvalue;
                // NOTE: value 0 is not recommended on TRX and TRX45
                if (Common.mInfra.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX45)
                {
                    // TRX45
                    minvalue = 10;
                    // The ranges are inclusive: TRX45 accepts 10 to 255, TRX50 accepts 0 to 15,
                    // and other types accept 10 to 100. For example, 5 is rejected for TRX45 but
                    // accepted for TRX50.
                    maxvalue = 255;
                }
                else if (Common.mInfra.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX50)
                {
                    // TRX50
                    minvalue = 0;
                    maxvalue = 15;
                }
                else
                {
                    // TRX
                    minvalue = 10;
                    maxvalue = 100;
                }

                // Validate the new multiplier value
                if (!Information.IsNumeric(txtMultiplier.Text))
                {
                    // Multiplier is not a numeric value
                    throw (new System.Exception("Multiplier must be a numeric value, " + minvalue + " - " + maxvalue));
                }

                // IsNumeric has already rejected non-numeric text, so this conversion runs only on
                // numeric input.
                int newmult = Conversions.ToInteger(txtMultiplier.Text);
                // The non-short-circuit | evaluates both comparisons. The result is the same as
                // with ||.
                if ((newmult < minvalue) | (newmult > maxvalue))
                {
                    // Multiplier is out of range
                    throw (new System.Exception("Multiplier must be a numeric value, " + minvalue + " - " + maxvalue));
                }

                // Make sure that the new value differs from the old one
                if (oldmult == newmult)
                {
                    // An unchanged value returns silently: no delimiter, no write and no log
                    // entry.
                    return;
                }

                // Add tab delimiter
                Common.AppendStatusDelimiter();

                // Set multiplier on the transceiver
                byte mult;
                if (Common.mInfra.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX50)
                {
                    // TRX50
                    tx50.Parameters.SNRMult = (byte)newmult;
                    // The range check keeps newmult within 0 to 255, so the byte cast does not
                    // wrap. The value is read back from Parameters rather than taken from newmult,
                    // so the next check compares against what the transceiver reports.
                    mult = tx50.Parameters.SNRMult;
                }
                else
                {
                    // TRX
                    tx.Parameters.TrshMult = (byte)newmult;
                    mult = tx.Parameters.TrshMult;
                }

                if (mult != newmult)
                {
                    // Thrown when the read-back differs from the requested value. The stored
                    // params and the grid are then left unchanged.
                    throw (new System.Exception("Failed to set multiplier on port " + (port + 1)));
                }

                // Update trx params with the (verified) multiplier
                if (Common.mInfra.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX50)
                {
                    // TRX50
                    Common.mInfra.mTrxParams[index].SNRMult = mult;
                    // The grid row is found by matching its first cell to port + 1 rather than by
                    // index, and only the first matching row is updated. Column 11 holds the SNR
                    // multiplier.
                    for (int i = 0; i <= Common.mTransceiversForm.dgvTrx.Rows.Count - 1; i++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(Common.mTransceiversForm.dgvTrx.Rows[i].Cells[0].Value, port + 1, false))
                        {
                            Common.mTransceiversForm.dgvTrx[11, i].Value = mult;
                            break;
                        }
                    }

                    StatusBar.Text = "SNR multiplier set...";
                    Common.AppendStatus("SNR multiplier set to " + newmult + " on port " + (port + 1), false);
                }
                else
                {
                    // TRX
                    Common.mInfra.mTrxParams[index].Multiplier = mult;
                    // Update output grid with the (verified) multiplier
                    for (int i = 0; i <= Common.mTransceiversForm.dgvTrx.Rows.Count - 1; i++)
                    {
                        // Column 6 holds the threshold multiplier; column 11 holds the SNR
                        // multiplier for TRX50.
                        if (Operators.ConditionalCompareObjectEqual(Common.mTransceiversForm.dgvTrx.Rows[i].Cells[0].Value, port + 1, false))
                        {
                            // Column 6 holds the threshold multiplier.
                            Common.mTransceiversForm.dgvTrx[6, i].Value = mult;
                            break;
                        }
                    }

                    StatusBar.Text = "Threshold multiplier set...";
                    Common.AppendStatus("Threshold multiplier set to " + newmult + " on port " + (port + 1), false);
                }
            }
            catch (Exception ex)
            {
                // Both validation and write failures land here. The message goes to the log and
                // the status bar, and the text box is focused with its contents selected so the
                // user can retype.
                Common.AppendStatus(ex.Message, false);
                StatusBar.Text = ex.Message;

                // Select the threshold multiplier and keep the focus in the text box
                txtMultiplier.Focus();
                txtMultiplier.SelectAll();
            }
        }

        /// <summary>
        /// Parses "I:Q" from the text box, skips unchanged values, writes the offset to the
        /// transceiver, and verifies it by reading it back. The finally block always resets the
        /// text box to the stored IQ-offset, whatever the outcome.
        /// </summary>
        private void SetIQOffset()
        {
            Transceiver tx = null;

            try
            {
                tx = Common.mInfra.mBasestation.Transceivers[index];

                // Get old and new IQ-offset
                IQValue oldiq = Common.mInfra.mTrxParams[index].IqOffset;
                IQValue newiq = default(IQValue);
                try
                {
                    // For example, "-12:300" splits into two tokens, both within -512 to 512, and
                    // is accepted. "512:513", "5" or "a:b" all reach the inner catch instead.
                    string[] toks = txtIqOffset.Text.Split(':');
                    if (toks.Length != 2)
                    {
                        throw (new Exception());
                    }

                    int i = Conversions.ToInteger(toks[0]);
                    int q = Conversions.ToInteger(toks[1]);

                    if ((i < -512) | (i > 512) | (q < -512) | (q > 512))
                    {
                        throw (new Exception());
                    }

                    newiq.I = i;
                    newiq.Q = q;
                }
                catch (System.Exception)
                {
                    // Invalid input
                    Interaction.MsgBox("IQ-offset must be numeric values, min. " + -512 + ", max. " + 512 + "\r\nFormat <I>:<Q> (e.g. 512:512)", MsgBoxStyle.OkOnly);
                    // The inner catch shows the format hint and restores the stored value. The
                    // outer finally still runs on return and writes the same stored value again.
                    txtIqOffset.Text = Common.mInfra.mTrxParams[index].IqOffsetAsString;
                    return;
                }

                // Make sure that the new value differs from the old one
                if ((oldiq.I == newiq.I) & (oldiq.Q == newiq.Q))
                {
                    // An unchanged offset returns before any delimiter or write. The finally block
                    // still refreshes the text box.
                    return;
                }

                // Add tab delimiter
                Common.AppendStatusDelimiter();

                // Set IQ-offset on tranceiver
                tx.Parameters.IqOffset = newiq;

                // Update trx params with the (verified) IQ-offset
                IQValue iq = tx.Parameters.IqOffset;
                // Both components must read back exactly as requested. Otherwise the failure goes
                // to the outer catch, and mTrxParams keeps the old offset.
                if ((iq.I != newiq.I) | (iq.Q != newiq.Q))
                {
                    throw (new Exception("Failed to set IQ-offset on port " + (port + 1)));
                }

                // Everything seems to be OK
                Common.mInfra.mTrxParams[index].IqOffset = iq;

                // Update output grid with the (verified) IQ-offset
                Common.mTransceiversForm.dgvTrx.Rows[index].Cells[7].Value = Common.mInfra.mTrxParams[index].IqOffsetAsString;
                // Besides the row at index written just above, this loop also updates the first
                // row whose first cell equals port + 1. Column 7 holds the IQ-offset.
                for (int i = 0; i <= Common.mTransceiversForm.dgvTrx.Rows.Count - 1; i++)
                {
                    if (Operators.ConditionalCompareObjectEqual(Common.mTransceiversForm.dgvTrx.Rows[i].Cells[0].Value, port + 1, false))
                    {
                        Common.mTransceiversForm.dgvTrx[7, i].Value = Common.mInfra.mTrxParams[index].IqOffsetAsString;
                        break;
                    }
                }

                StatusBar.Text = "IQ-offset set...";
                // The log shows the offset from mTrxParams, which at this point holds the verified
                // read-back value.
                Common.AppendStatus("IQ-offset set to " + Common.mInfra.mTrxParams[index].IqOffsetAsString + " on port " + (port + 1), false);
            }
            catch (Exception ex)
            {
                // After the message and focus handling here, the finally block replaces the text
                // box contents with the stored offset, so the user's rejected entry does not
                // remain.
                Common.AppendStatus(ex.Message, false);
                StatusBar.Text = ex.Message;

                // Select the IQ-offset and keep the focus in the text box
                txtIqOffset.Focus();
                txtIqOffset.SelectAll();
            }
            finally
            {
                // Update IQ-offset text box with the (verified) IQ-offset
                txtIqOffset.Text = Common.mInfra.mTrxParams[index].IqOffsetAsString;
            }
        }

        private void btnExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Only closes the form. Changes already applied to the transceiver, the params and the
            // grid stay in place.
            Close();
        }
    }
}
