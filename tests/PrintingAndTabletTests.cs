/*
 * Checks that MarginsF converts to and from Margins, that a DirectTabletSupport with no tablet
 * attached still forwards packets to its subscribers, and that a packet's text form lists its
 * fields.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using pelvavio.Base;
using pelvavio.Printing;
using Xunit;

public class PrintingAndTabletTests
{
    [Fact]
    public void MarginsConvertWithClampingAndEvenRounding()
    {
        // The arguments run left, right, top, bottom: -2.4 clamps to 0, 3.5 and 4.5 both round to
        // the even 4, and 0.6 rounds to 1.
        Margins m = (Margins)new MarginsF(-2.4, 3.5, 4.5, 0.6);
        Assert.Equal(new[] { 0, 4, 4, 1 }, new[] { m.Left, m.Right, m.Top, m.Bottom });

        MarginsF back = new Margins(1, 2, 3, 4);
        Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { back.Left, back.Right, back.Top, back.Bottom });
        // The text puts Top before Right, unlike the constructor's order.
        Assert.Equal("{Left=1.5, Top=3, Right=2, Bottom=4}", new MarginsF(1.5, 2, 3, 4).ToString());
    }

    [Fact]
    public void PacketsReachSubscribersWithoutAWintabDevice()
    {
        var tablet = new DirectTabletSupport();
        Assert.False(tablet.IsTabletSupported);
        Assert.False(tablet.Utilized);

        var packets = new List<PacketEventArgs> { new PacketEventArgs { pkX = 5, pkY = 6, pkNormalPressure = 300 } };
        var seen = new List<object>();
        tablet.PacketSender += (sender, arg) => { seen.Add(sender); seen.Add(arg); };
        // Handlers get the tablet as sender and the list as argument.
        tablet.OnPacket(packets);
        Assert.Equal(new object[] { tablet, packets }, seen);
    }

    [Fact]
    public void PacketPrintsItsFields()
    {
        var p = new PacketEventArgs { pkX = 1, pkY = 2, pkCursor = 3, pkButtons = 4, pkNormalPressure = 5, pkUp = true, pkAltitude = 6, pkAzimuth = 7, pkTwist = 8 };
        // The expected text uses "\n" line ends and one tab after "Cursor/Buttons".
        Assert.Equal("Packet x/y          : 1/2\n   Cursor/Buttons\t  : 3/4\n   Pressure         : 5\n   Up, Altitude     : True,6\n   Asthimuth, Twist : 7/8\n", p.ToString());
    }
}
