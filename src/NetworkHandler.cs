/*
 * Asks a native library for the network state, shows the result on the main form's status label,
 * and copies the strings the library returns into Globals. CheckNetworkStatus hands fixed-size
 * byte buffers to the native call and sets the shared _connected flag and the label. It then
 * decodes the buffers even when the call threw. InstallKey passes its three character arrays to
 * the native key-install function and returns that function's integer result.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace Earthquakes
{
    class NetworkHandler
    {
        /// <summary>
        /// Set only when the native call returns normally; both catch paths leave it holding the
        /// previous call's value.
        /// </summary>
        private static bool _connected = false;
        private static string LastEx = string.Empty;
        #region External functions, mid-level
        [DllImport("netsupport.dll", EntryPoint = "checkNetworkStatus")]
        public static extern bool checkNetworkStatus([MarshalAs(UnmanagedType.LPArray)] byte[] strResult, [MarshalAs(UnmanagedType.LPArray)] byte[] statusNetwork1, [MarshalAs(UnmanagedType.LPArray)] byte[] statusNetwork2, [MarshalAs(UnmanagedType.LPArray)] byte[] statusNetwork3, ref bool statusChange);
        [DllImport("netsupport.dll", EntryPoint = "InstallKeyCall")]
        private static extern int InstallKeyCall([MarshalAs(UnmanagedType.LPArray)] Char[] name, [MarshalAs(UnmanagedType.LPArray)] Char[] code, [MarshalAs(UnmanagedType.LPArray)] Char[] result);
        #endregion

        public static bool CheckNetworkStatus()
        {
            // The native side writes into these caller-owned buffers, so their lengths are the
            // only space it is given.
            Byte[] MSresult = new Byte[256];
            byte[] s1 = new byte[4096];
            byte[] s2 = new byte[4096];
            byte[] s3 = new byte[4096];
            bool statusChange = false;
            bool checkNetOk = false;

            #region Network status
            // First, find out if remote network is available
            try
            {
                checkNetOk = checkNetworkStatus(MSresult, s1, s2, s3, ref statusChange);
                _connected = checkNetOk;
                // Each image is looked up by its key in the form's image list, so the list must
                // contain these keys.
                Globals.MainForm.toolStripStatusLabel_network.Image =
                    checkNetOk ? Globals.MainForm.imageList_network.Images[Globals.MainForm.imageList_network.Images.IndexOfKey("network_ok")] :
                    Globals.MainForm.imageList_network.Images[Globals.MainForm.imageList_network.Images.IndexOfKey("network_unavailable")];
                Globals.MainForm.toolStripStatusLabel_network.Text = checkNetOk ? "Connected" : "Not connected";
            }
            catch (ArithmeticException)
            {
                // An ArithmeticException from the native call is handled as trial expiry; every
                // other exception falls to the general catch below and is reported as a connection
                // problem.
                checkNetOk = false;
                Globals.MainForm.toolStripStatusLabel_network.Image = Globals.MainForm.imageList_network.Images[Globals.MainForm.imageList_network.Images.IndexOfKey("network_warning")];
                Globals.MainForm.toolStripStatusLabel_network.Text = "Expired";
                Globals.MainForm.toolStripStatusLabel_network.ToolTipText = "This program has expired";
                MessageBox.Show("EarthquakeView trial period has expired!\r\nTo use this program any further, you will need to purchase a license", "EarthquakeView trial period has expired!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception)
            {
                // No net access, but images are still present
                Globals.MainForm.toolStripStatusLabel_network.Image = Globals.MainForm.imageList_network.Images[Globals.MainForm.imageList_network.Images.IndexOfKey("network_warning")];
                Globals.MainForm.toolStripStatusLabel_network.Text = "Connection problems";
                Globals.MainForm.toolStripStatusLabel_network.ToolTipText = "Cannot download images (0x02 MS)";
                checkNetOk = false;
            }

            // The buffers are decoded whatever happened above; an untouched, all-NUL buffer splits
            // into one field, so fewer than five '|' fields (for example "a|b|c", three) are
            // replaced by five placeholder dashes.
            Globals.ArmStatus = System.Text.Encoding.ASCII.GetString(MSresult);
            if (Globals.ArmStatus.Split('|').Length < 5)
            {
                Globals.ArmStatus = "-|-|-|-|-";
            }
            // Trim('\0') strips the NUL padding left in the buffer, so a buffer the native code
            // never wrote becomes an empty string.
            Globals.StatusStringNetwork1 = System.Text.Encoding.ASCII.GetString(s1).Trim('\0');
            Globals.StatusStringNetwork2 = System.Text.Encoding.ASCII.GetString(s2).Trim('\0');
            Globals.StatusStringNetwork3 = System.Text.Encoding.ASCII.GetString(s3).Trim('\0');
            #endregion

            // False both when the library reports no connection and when either catch block ran.
            return checkNetOk;
        }
        /// <summary>
        /// Public wrapper around the private extern, passing its arguments through unchanged.
        /// </summary>
        public static int InstallKey([MarshalAs(UnmanagedType.LPArray)] Char[] name, [MarshalAs(UnmanagedType.LPArray)] Char[] code, [MarshalAs(UnmanagedType.LPArray)] Char[] result)
        { return InstallKeyCall(name, code, result); }
        public void testbit()
        {
            StringDictionary tyt = new StringDictionary();
        }
    }
}
