/*
 * Edits a Scaler's Ethernet settings: IP address, subnet mask, gateway, command port and an
 * enabled flag. On load it splits each dotted string from the scaler into four text boxes and
 * keeps the original values. On OK it rebuilds each value from the boxes and queues one command
 * for each setting that differs, then calls SendNextCommand once. Every close, whether by OK or
 * Cancel, queues and sends "System.Comms.Ethernet". The IP boxes are also saved to application
 * settings, and those saved parts fill the boxes whenever the scaler's IP string is empty.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    public partial class frmIPAddrEdit : Form
    {
        /// <summary>
        /// Set in the constructor and used by every handler, so it must be non-null before the form
        /// is shown.
        /// </summary>
        Scaler cur_scaler;

        /// <summary>
        /// Values captured on load; OK compares the rebuilt box text against these to decide which
        /// commands to queue.
        /// </summary>
        string cur_IPAddress;
        string cur_SubnetMask;
        string cur_Gateway;
        string cur_PortNumber;
        bool bIPEnable;

        public frmIPAddrEdit(Scaler s)
        {
            InitializeComponent();
            cur_scaler = s;
        }

        private void frmIPAddrEdit_Load(object sender, EventArgs e)
        {
            string[] strIPAddr;
            string[] strSubnetMask;
            string[] strGateway;

            // With no scaler address, the boxes come from saved settings and the baseline is
            // rebuilt from the trimmed boxes, so pressing OK without edits queues no IP command.
            if (cur_scaler.ipAddress_string != "")
            {
                cur_IPAddress = cur_scaler.ipAddress_string;
                // A string with fewer than four parts throws at the first missing index. The catch
                // leaves the earlier boxes filled and the rest empty, e.g. "10.0.1" fills three
                // boxes.
                try
                {
                    strIPAddr = cur_scaler.ipAddress_string.Split('.');
                    txtIP1.Text = strIPAddr[0].Trim();
                    txtIP2.Text = strIPAddr[1].Trim();
                    txtIP3.Text = strIPAddr[2].Trim();
                    txtIP4.Text = strIPAddr[3].Trim();
                }
                catch
                { }
            }
            else
            {
                txtIP1.Text = Communication.Properties.Settings.Default.IP_addr_1.Trim();
                txtIP2.Text = Communication.Properties.Settings.Default.IP_addr_2.Trim();
                txtIP3.Text = Communication.Properties.Settings.Default.IP_addr_3.Trim();
                txtIP4.Text = Communication.Properties.Settings.Default.IP_addr_4.Trim();
                cur_IPAddress = txtIP1.Text + "." + txtIP2.Text + "." + txtIP3.Text + "." + txtIP4.Text;

            }
            // The port baseline is compared as text, so any text that differs from this string,
            // such as " 80" against "80", queues a port command.
            txtPortNumber.Text = cur_PortNumber = cur_scaler.IP_Port.ToString();
            
            chkIPEnabled.Checked = bIPEnable = cur_scaler.bEathnetEnable;

            // When the mask is empty, the baseline is built from the still-empty boxes as "...",
            // so OK queues a mask command only if a box was filled. Unlike the IP parts, mask and
            // gateway parts are not trimmed.
            if (cur_scaler.ipSubnetMask != "")
            {
                cur_SubnetMask = cur_scaler.ipSubnetMask;

                try
                {
                    strSubnetMask = cur_scaler.ipSubnetMask.Split('.');
                    txtSub1.Text = strSubnetMask[0];
                    txtSub2.Text = strSubnetMask[1];
                    txtSub3.Text = strSubnetMask[2];
                    txtSub4.Text = strSubnetMask[3];

                }
                catch
                { }


            }
            else
                cur_SubnetMask = txtSub1.Text + "." + txtSub2.Text + "." + txtSub3.Text + "." + txtSub4.Text;

            if (cur_scaler.ipGateway != "")
            {
                cur_Gateway = cur_scaler.ipGateway;
                try
                {
                    strGateway = cur_scaler.ipGateway.Split('.');
                    txtGateWay1.Text = strGateway[0];
                    txtGateWay2.Text = strGateway[1];
                    txtGateWay3.Text = strGateway[2];
                    txtGateWay4.Text = strGateway[3];
                }
                catch
                { }
            }
            else
                cur_Gateway = txtGateWay1.Text + "." + txtGateWay2.Text + "." + txtGateWay3.Text + "." + txtGateWay4.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isIPAddrChanged = false;

            string newIPAddr;
            string newSubnetMask;
            string newGateway;
            string newEtherenet;

            newIPAddr = txtIP1.Text + "." + txtIP2.Text + "." + txtIP3.Text + "." + txtIP4.Text;
            // Only the IP comparison trims both sides; the other settings must match exactly.
            if(cur_IPAddress.Trim() != newIPAddr.Trim())
            {
                cur_scaler.Add_Sending_Command("System.comms.ethernet.IP_Address=" + newIPAddr);
                isIPAddrChanged = true;
            }

            if (cur_PortNumber != txtPortNumber.Text)
            {
                cur_scaler.Add_Sending_Command("System.comms.ethernet.Command_Port=" + txtPortNumber.Text);
            }

            newSubnetMask = txtSub1.Text + "." + txtSub2.Text + "." + txtSub3.Text + "." + txtSub4.Text;
            if (cur_SubnetMask != newSubnetMask)
            {
                cur_scaler.Add_Sending_Command("System.comms.ethernet.IP_Subnet_Mask=" + newSubnetMask);
            }

            newGateway= txtGateWay1.Text + "." + txtGateWay2.Text + "." + txtGateWay3.Text + "." + txtGateWay4.Text;
            if (cur_Gateway != newGateway)
            {
                cur_scaler.Add_Sending_Command("System.comms.ethernet.IP_Gateway=" + newGateway);
            }

            // Sends the new state as "On" or "Off" only when the checkbox differs from its state
            // on load.
            if (bIPEnable != chkIPEnabled.Checked)
            {
                newEtherenet = "System.comms.ethernet.Enabled=";
                if (chkIPEnabled.Checked)
                {
                    newEtherenet += "On";
                }
                else
                {
                    newEtherenet += "Off";
                }
                cur_scaler.Add_Sending_Command(newEtherenet);
            }

            // Called once, after every changed setting has been queued.
            cur_scaler.SendNextCommand();

            if (isIPAddrChanged)
            {
                MessageBox.Show("Your IP address has been changed to " + newIPAddr, "IP Address has been edited!");
            }

            // The IP parts are saved on every OK, even when unchanged, and any save failure is
            // ignored.
            try
            {
                Communication.Properties.Settings.Default.IP_addr_1 = txtIP1.Text;
                Communication.Properties.Settings.Default.IP_addr_2 = txtIP2.Text;
                Communication.Properties.Settings.Default.IP_addr_3 = txtIP3.Text;
                Communication.Properties.Settings.Default.IP_addr_4 = txtIP4.Text;
                Communication.Properties.Settings.Default.Save();
            }
            catch
            { }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmIPAddrEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both OK and Cancel, so this command is always queued last.
            cur_scaler.Add_Sending_Command("System.Comms.Ethernet");
            cur_scaler.SendNextCommand();
            if (clsGlobal.bPolling)
            {
                cur_scaler.bRefreshEnabled = true;
            }
        }
    }
}
