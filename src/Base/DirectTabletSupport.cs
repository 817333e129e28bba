using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace pelvavio.Base
{
    /*
     * Definition to store the output of a wacom tablet packet as seen through
     * pelvavio::Wintab
     * 
     * Fields are (nearly) indentical to those in pelvavio:Wt_Packet
     */
    public class PacketEventArgs
    {
        /// <summary>
        /// Position of devcie
        /// </summary>
        public int pkX, pkY;

        /// <summary>
        /// Pressure
        /// </summary>
        public int pkNormalPressure;

        /// <summary>
        /// The cursor type sits in the higher bits and is read by shifting right.
        /// </summary>
        public uint pkCursor; /* defines which cursor type, use >> shift by DVC_NUM_8 */
        public uint pkButtons; /* buttons currently held down */

        /// <summary>
        /// Is the wacom up (without contact with the tablet)
        /// </summary>
        public bool pkUp;

        public double pkAltitude;
        public double pkAzimuth;
        public double pkTwist;

        /// <summary>
        /// Nicely formatted, easy to parse
        /// </summary>
        public override string ToString()
        {
            return string.Format("Packet x/y          : {0}/{1}\n" +
                "   Cursor/Buttons\t  : {2}/{3}\n" +
                "   Pressure         : {4}\n" +
                "   Up, Altitude     : {5},{6}\n" +
                "   Asthimuth, Twist : {7}/{8}\n",
                pkX, pkY,
                pkCursor, pkButtons,
                pkNormalPressure,
                pkUp, pkAltitude,
                pkAzimuth, pkTwist);
        }
    }

    public partial class DirectTabletSupport
    {
        public delegate void PacketHandler(object sender, List<PacketEventArgs> arg);

        public event PacketHandler PacketSender;
        /// <summary>
        /// -1 means support has not been checked yet; shared by all instances.
        /// </summary>
        static int s_tabletSupported = -1;
        static IntPtr _hTab = new IntPtr();
        /// <summary>
        /// How many packets we want to hold in our queue.
        /// <p>
        /// min being 1 and max being 128.
        /// <p>
        /// Packet queue for wintab is left active after it is acquired until
        /// it is destroyed
        /// </summary>
        private static int _pktQueueSize;

        /// <summary>
        /// Read through Utilized; starts false until the tablet comes into proximity.
        /// </summary>
        bool _proximity = false;
        private IntPtr _lcMine;
        private unsafe void* _packetsBuffer;

        protected void raise_PacketSender(object sender, List<PacketEventArgs> arg)
        {
            // The delegate is copied first so a handler removed on another thread cannot turn it
            // null between the test and the call.
            PacketHandler packetSenderCopy = this.PacketSender;
            if (packetSenderCopy != null)
            {
                // Unlike OnPacket, the sender is whatever the caller passes.
                packetSenderCopy(sender, arg);
            }
        }

        public DirectTabletSupport()
        {
            // Check if the tablet is suppoted
            bool tablet_supported = this.IsTabletSupported;

        }

        public void OnPacket(List<PacketEventArgs> arg)
        {
            PacketHandler packetSender = PacketSender;
            if (packetSender != null)
            {
                // Handlers get the same list instance, so changes one handler makes are seen by
                // the next.
                packetSender(this, arg);
            }
        }

        /// <summary>
        /// if this class is actively receiving tablet input and currently has the tablet device in proximity.
        /// </summary>
        public bool Utilized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _proximity; }
        }

        [DllImport("Wintab32.dll")]
        static extern uint WTInfoA(uint wCategory, uint nIndex, IntPtr lpOutput);

        /// <summary>
        /// Probes Wintab once: true when Wintab32 loads and answers WTInfo(0, 0).
        /// </summary>
        public bool IsTabletSupported
        {
            get
            {
                if (s_tabletSupported == -1)
                {
                    try
                    {
                        s_tabletSupported = WTInfoA(0, 0, IntPtr.Zero) != 0 ? 1 : 0;
                    }
                    catch (Exception)
                    {
                        s_tabletSupported = 0;
                    }
                }
                return s_tabletSupported == 1;
            }
        }
    }
}
